/*
 * Edits program settings held in public int fields: the server TCP port, interface auto-refresh,
 * channel logging and how the newest record is removed. The caller sets the fields, calls
 * InitBuild to show them, and after the dialog closes reads them back when PMode is 1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OPCClient.Actions
{
	/// <summary>
	/// Summary description for FormParam.
	/// </summary>
	public class FormParam : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox CBWriteLog;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox TBTCPPort;
		private System.Windows.Forms.Button BApply;
		private System.Windows.Forms.Button BCancel;
		private System.Windows.Forms.RadioButton RBDelComp;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton RBNoDel;
		private System.Windows.Forms.RadioButton RBDelLAst;
		private System.Windows.Forms.CheckBox cbRedrawInterface;		
		public int nTCPPort;
		public int iRedrawInterface;		
		public int PMode;  // 0 - кнопка ок не нажата, 1 - нажата
		/// <summary>
		/// 0, 1 or 2 select time comparison, dropping the newest record, or no removal; any other
		/// value leaves all three radio buttons clear.
		/// </summary>
		public int LastRecRemove;
		/// <summary>
		/// Stored inverted: 0 means logging is on, any other value means off.
		/// </summary>
		public int bWriteLog;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CBWriteLog = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.TBTCPPort = new System.Windows.Forms.TextBox();
			this.BApply = new System.Windows.Forms.Button();
			this.BCancel = new System.Windows.Forms.Button();
			this.RBDelComp = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RBNoDel = new System.Windows.Forms.RadioButton();
			this.RBDelLAst = new System.Windows.Forms.RadioButton();
			this.cbRedrawInterface = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CBWriteLog
			// 
			this.CBWriteLog.AutoSize = true;
			this.CBWriteLog.Location = new System.Drawing.Point(35, 12);
			this.CBWriteLog.Name = "CBWriteLog";
			this.CBWriteLog.Size = new System.Drawing.Size(115, 17);
			this.CBWriteLog.TabIndex = 0;
			this.CBWriteLog.Text = "Вести лог канала";
			this.CBWriteLog.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(32, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "TCP порт сервера";
			// 
			// TBTCPPort
			// 
			this.TBTCPPort.Location = new System.Drawing.Point(137, 61);
			this.TBTCPPort.Name = "TBTCPPort";
			this.TBTCPPort.Size = new System.Drawing.Size(136, 20);
			this.TBTCPPort.TabIndex = 2;
			// 
			// BApply
			// 
			this.BApply.Location = new System.Drawing.Point(12, 231);
			this.BApply.Name = "BApply";
			this.BApply.Size = new System.Drawing.Size(176, 32);
			this.BApply.TabIndex = 3;
			this.BApply.Text = "ОК";
			this.BApply.UseVisualStyleBackColor = true;
			this.BApply.Click += new System.EventHandler(this.BApply_Click);
			// 
			// BCancel
			// 
			this.BCancel.Location = new System.Drawing.Point(306, 231);
			this.BCancel.Name = "BCancel";
			this.BCancel.Size = new System.Drawing.Size(176, 32);
			this.BCancel.TabIndex = 4;
			this.BCancel.Text = "Отмена";
			this.BCancel.UseVisualStyleBackColor = true;
			this.BCancel.Click += new System.EventHandler(this.BCancel_Click);
			// 
			// RBDelComp
			// 
			this.RBDelComp.Location = new System.Drawing.Point(11, 13);
			this.RBDelComp.Name = "RBDelComp";
			this.RBDelComp.Size = new System.Drawing.Size(430, 38);
			this.RBDelComp.TabIndex = 5;
			this.RBDelComp.TabStop = true;
			this.RBDelComp.Text = "Сравнение времени в компьютере / приборе (часы должны быть синхронизипрваны и быт" +
			"ь в одном часовом поясе)";
			this.RBDelComp.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RBNoDel);
			this.groupBox1.Controls.Add(this.RBDelLAst);
			this.groupBox1.Controls.Add(this.RBDelComp);
			this.groupBox1.Location = new System.Drawing.Point(35, 101);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(447, 121);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Удалять нарабатываемую запись \"Эльфа\", используя:";
			// 
			// RBNoDel
			// 
			this.RBNoDel.AutoSize = true;
			this.RBNoDel.Location = new System.Drawing.Point(11, 76);
			this.RBNoDel.Name = "RBNoDel";
			this.RBNoDel.Size = new System.Drawing.Size(82, 17);
			this.RBNoDel.TabIndex = 7;
			this.RBNoDel.TabStop = true;
			this.RBNoDel.Text = "Не удалять";
			this.RBNoDel.UseVisualStyleBackColor = true;
			// 
			// RBDelLAst
			// 
			this.RBDelLAst.AutoSize = true;
			this.RBDelLAst.Location = new System.Drawing.Point(11, 53);
			this.RBDelLAst.Name = "RBDelLAst";
			this.RBDelLAst.Size = new System.Drawing.Size(207, 17);
			this.RBDelLAst.TabIndex = 6;
			this.RBDelLAst.TabStop = true;
			this.RBDelLAst.Text = "Отбрасывание самой новой записи";
			this.RBDelLAst.UseVisualStyleBackColor = true;
			// 
			// cbRedrawInterface
			// 
			this.cbRedrawInterface.AutoSize = true;
			this.cbRedrawInterface.Location = new System.Drawing.Point(35, 35);
			this.cbRedrawInterface.Name = "cbRedrawInterface";
			this.cbRedrawInterface.Size = new System.Drawing.Size(174, 17);
			this.cbRedrawInterface.TabIndex = 7;
			this.cbRedrawInterface.Text = "Автообновление интерфейса";
			this.cbRedrawInterface.UseVisualStyleBackColor = true;
			// 
			// FormParam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(516, 281);
			this.Controls.Add(this.cbRedrawInterface);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.BCancel);
			this.Controls.Add(this.BApply);
			this.Controls.Add(this.TBTCPPort);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CBWriteLog);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormParam";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Параметры программы";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public FormParam()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			PMode = 0;
		}
		
		public void InitBuild()
		{
			TBTCPPort.Text=nTCPPort.ToString();
			cbRedrawInterface.Checked = Convert.ToBoolean(iRedrawInterface);
			if (LastRecRemove==0)
			{RBDelComp.Checked=true;}
			else if (LastRecRemove==1)
			{RBDelLAst.Checked=true;}
			else if (LastRecRemove==2)
			{RBNoDel.Checked=true;}
			if (bWriteLog == 0)
			{CBWriteLog.Checked=true;}
			else {CBWriteLog.Checked=false;}
		}

		private void BApply_Click(object sender, System.EventArgs e)
		{
			// PMode becomes 1 before parsing, so it stays 1 even when the port text is rejected.
			PMode=1;	
			try
			{
				// If the text is not an integer, the message is shown, none of the following
				// fields change, and the form still closes.
				nTCPPort = Convert.ToInt32(TBTCPPort.Text);
				iRedrawInterface = Convert.ToInt32(cbRedrawInterface.Checked);
				if (RBDelComp.Checked== true)
				{LastRecRemove=0;}
				else if (RBDelLAst.Checked== true)
				{LastRecRemove=1;}
				else if (RBNoDel.Checked == true)
				{LastRecRemove=2;}
				// Ticked gives 0 and unticked 1, matching the inverted reading in InitBuild.
				bWriteLog = Convert.ToInt32(!CBWriteLog.Checked);
			}
			catch
			{
				MessageBox.Show("Неправильный формат");
			}
			
			this.Close();	
		}

		private void BCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
