using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace OPCClient.Actions
{
	/// <summary>
	/// Форма отправки сообщения об ошибке
	/// </summary>
	public class FormSendError : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label ErrTitle;
		public System.Windows.Forms.RichTextBox TBErrDetail;
		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public FormSendError()
		{
			// Инициализация компонентов
			InitializeComponent();
		}
		#region " member data"
        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private ToolTip TTButtonSend;
        private Button BCopy;
        private Button Bno;
        private Button BSend;
        private Label label1;

		#endregion
		#region " Windows Form Designer generated code "

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BCopy = new System.Windows.Forms.Button();
            this.Bno = new System.Windows.Forms.Button();
            this.BSend = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ErrTitle = new System.Windows.Forms.Label();
            this.TBErrDetail = new System.Windows.Forms.RichTextBox();
            this.TTButtonSend = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BCopy);
            this.panel1.Controls.Add(this.Bno);
            this.panel1.Controls.Add(this.BSend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 322);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 51);
            this.panel1.TabIndex = 0;
            // 
            // BCopy
            // 
            this.BCopy.Location = new System.Drawing.Point(427, 16);
            this.BCopy.Name = "BCopy";
            this.BCopy.Size = new System.Drawing.Size(200, 26);
            this.BCopy.TabIndex = 2;
            this.BCopy.Text = "Скопировать в буфер";
            this.BCopy.UseVisualStyleBackColor = true;
            this.BCopy.Click += new System.EventHandler(this.BCopy_Click);
            // 
            // Bno
            // 
            this.Bno.Location = new System.Drawing.Point(221, 16);
            this.Bno.Name = "Bno";
            this.Bno.Size = new System.Drawing.Size(200, 26);
            this.Bno.TabIndex = 1;
            this.Bno.Text = "Не отправлять";
            this.Bno.UseVisualStyleBackColor = true;
            this.Bno.Click += new System.EventHandler(this.Bno_Click);
            // 
            // BSend
            // 
            this.BSend.Location = new System.Drawing.Point(15, 16);
            this.BSend.Name = "BSend";
            this.BSend.Size = new System.Drawing.Size(200, 26);
            this.BSend.TabIndex = 0;
            this.BSend.Text = "Отправить";
            this.TTButtonSend.SetToolTip(this.BSend, "Отправить сообщение производителю.\r\nВ письмо добавьте информацию о действиях, пр" +
                    "ведших к возникновению данной ошибки.\r\n");
            this.BSend.UseVisualStyleBackColor = true;
            this.BSend.Click += new System.EventHandler(this.BSend_Click);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.ErrTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 41);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(642, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Отправьте данное сообщение в службу техподдержки компании Альфа-Прибор";
            // 
            // ErrTitle
            // 
            this.ErrTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.ErrTitle.Location = new System.Drawing.Point(0, 0);
            this.ErrTitle.Name = "ErrTitle";
            this.ErrTitle.Size = new System.Drawing.Size(642, 21);
            this.ErrTitle.TabIndex = 0;
            this.ErrTitle.Text = "Произошла ошибка";
            // 
            // TBErrDetail
            // 
            this.TBErrDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBErrDetail.Location = new System.Drawing.Point(0, 41);
            this.TBErrDetail.Name = "TBErrDetail";
            this.TBErrDetail.Size = new System.Drawing.Size(642, 281);
            this.TBErrDetail.TabIndex = 2;
            this.TBErrDetail.Text = "";
            // 
            // FormSendError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 373);
            this.Controls.Add(this.TBErrDetail);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FormSendError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сообщение об ошибке";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        // отправка сообщения об ошибке
        private void BSend_Click(object sender, EventArgs e)
        {
            // Without a mail client the dialog stays open after the warning, so the report can
            // still be copied and sent by hand.
            SendMess();
            if (bSent)
            {
                Close();
            }
        }

        // письмо передано почтовой программе
        private bool bSent;


        // ф-ция отправки сообщения
        public void SendMess()
        {
            // если нужно сделать через инвок
            if (InvokeRequired)
            {
                // Runs again on the thread that owns the form, because the text box and MessageBox
                // need that thread. Invoke waits for it to finish.
                Invoke(new DSendMess(SendMess)); 
                return;
            }
            // Any exception from starting the mailto URL ends here and is reported as a missing
            // default mail client. The body is URL-encoded, so line breaks, '&', '#', '%' and '?'
            // of the report reach the mail client as they are.
            try
            {
                // готовим строку
                string Str = TBErrDetail.Text;
                // если больше допустимого - обрезаем
                if (Str.Length > 1970)
                {
                    Str = Str.Substring(0, 1970);
                }
                // With the 63-character mailto prefix, the whole URL stays at most 2033 characters
                // once encoded.
                while (Uri.EscapeDataString(Str).Length > 1970)
                {
                    Str = Str.Substring(0, Str.Length - 1);
                }
                // запускаем программу формирования письма
                System.Diagnostics.Process.Start("mailto:support@vendor.example?subject=Сообщение об ошибке&body=" + Uri.EscapeDataString(Str));
                bSent = true;
            }
            catch
            {
                // уведомляем пользователя
                MessageBox.Show(this, "Не найден почтовый клиент по умолчанию. Отправьте сообщение вручную.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        private delegate void DCopyMess();
        private delegate void DSendMess(); 

        // не отправлять сообщение
        private void Bno_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BCopy_Click(object sender, EventArgs e)
        {
            CopyMess(); 
        }


        /// <summary>
        /// Clipboard access needs the form's STA thread, so calls from other threads are marshalled
        /// there. An empty report copies nothing (Clipboard.SetText refuses empty text).
        /// </summary>
        public void CopyMess()
        {
            // если нужно сделать через инвок
            if (InvokeRequired)
            {
                Invoke(new DCopyMess(CopyMess));
                return; 
            }

            if (TBErrDetail.Text.Length > 0)
            {
                Clipboard.SetText(TBErrDetail.Text);
            }
        }

    }
}
