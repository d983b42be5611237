/*
 * Shows a borderless dialog that lists the archive nodes of a tree as checkboxes, pre-ticked from
 * a data row. On OK it collects the ticks into a RaspArhM. Callers run InitBuild after
 * construction and before showing the form, then read PMode and CurRaspArh once it closes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using UTLogic.TreeLogic;

namespace OPCClient.Actions
{
	public class FormArhRasp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the created checkboxes; each Tag carries its TreeData node, which BOk_Click reads
		/// back.
		/// </summary>
		private ArrayList ArhRaspList;
		public RaspArhM CurRaspArh;
		public int PMode;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button BOk;
		private System.Windows.Forms.Button BCancel;
		private HTA_NET.HTAPanel PanelMain;
		private System.Windows.Forms.Label label1;

		public FormArhRasp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


		}

		public void InitBuild(TreeData pData, DataRow pRow)
		{
			ArhRaspList = new ArrayList();
			ArhRasp k;

			// расред. структуры архивов

			TreeData pd = (TreeData)pData.Items[0];
			// If the first child has TypeArh 11, its children are the archives; otherwise pData's
			// own children are used, so Items needs at least one entry.
			if (pd.TypeArh!=11) pd = pData;

			for (int i=0;i<pd.Items.Count;i++)
			{
				TreeData pData1 = (TreeData)pd.Items[i];
				// Nodes whose lowercased name contains the timer word get no checkbox.
				if (pData1.Name.ToLower().IndexOf("таймер")<0)
				{
					// The initial state comes from the bool column named Arh plus the type number,
					// e.g. TypeArh 3 reads column Arh3.
					bool bCh = (bool)pRow["Arh"+pData1.TypeArh.ToString()];
					CheckBox ch = new CheckBox();
					ch.Parent = this.PanelMain;
					ch.Left = 20;
					// Position uses the child index, so a skipped node leaves an empty 18-pixel
					// slot.
					ch.Top = i*18 + 20;
					ch.Width = 200;
					ch.Text = pData1.Name;
					ch.Checked =bCh;
					ch.Visible = true;
					ch.Tag = pData1;
					ch.BackColor = Color.Transparent;

					ArhRaspList.Add(ch);
					k = new ArhRasp();
					k.pData = pData1;
					k.bReq = true;
				}
			}

			this.PMode = 0;
		}

		private void BOk_Click(object sender, System.EventArgs e)
		{
			this.CurRaspArh = new RaspArhM();

			for (int i=0;i<this.ArhRaspList.Count;i++)
			{
				CheckBox ch = (CheckBox)ArhRaspList[i];
				TreeData pData = (TreeData)ch.Tag;

				// Each checkbox passes its archive type and ticked state into the result.
				this.CurRaspArh.SetArhM(pData.TypeArh,ch.Checked);
			}
			
			this.Close();
			this.PMode = 1;
		}

		private void BCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormArhRasp));
			this.BOk = new System.Windows.Forms.Button();
			this.BCancel = new System.Windows.Forms.Button();
			this.PanelMain = new HTA_NET.HTAPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.PanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// BOk
			// 
			this.BOk.Location = new System.Drawing.Point(12, 177);
			this.BOk.Name = "BOk";
			this.BOk.Size = new System.Drawing.Size(105, 32);
			this.BOk.TabIndex = 4;
			this.BOk.Text = "Ок";
			this.BOk.UseVisualStyleBackColor = true;
			this.BOk.Click += new System.EventHandler(this.BOk_Click);
			// 
			// BCancel
			// 
			this.BCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BCancel.Location = new System.Drawing.Point(132, 177);
			this.BCancel.Name = "BCancel";
			this.BCancel.Size = new System.Drawing.Size(114, 32);
			this.BCancel.TabIndex = 5;
			this.BCancel.Text = "Отмена";
			this.BCancel.UseVisualStyleBackColor = true;
			this.BCancel.Click += new System.EventHandler(this.BCancel_Click);
			// 
			// PanelMain
			// 
			this.PanelMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelMain.BackgroundImage")));
			this.PanelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PanelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelMain.Controls.Add(this.label1);
			this.PanelMain.Controls.Add(this.BOk);
			this.PanelMain.Controls.Add(this.BCancel);
			this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMain.Location = new System.Drawing.Point(0, 0);
			this.PanelMain.Name = "PanelMain";
			this.PanelMain.PageEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(195)))), ((int)(((byte)(220)))));
			this.PanelMain.PageStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.PanelMain.Size = new System.Drawing.Size(260, 220);
			this.PanelMain.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(11, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(155, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Выберите архивы для чтения";
			// 
			// FormArhRasp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BCancel;
			this.ClientSize = new System.Drawing.Size(260, 220);
			this.Controls.Add(this.PanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormArhRasp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FormArhRasp";
			this.PanelMain.ResumeLayout(false);
			this.PanelMain.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class ArhRasp
	{
		public TreeData pData;
		public bool bReq;
	}
}
