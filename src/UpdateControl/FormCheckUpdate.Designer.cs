using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient.UpdateControl
{
    partial class FormCheckUpdate
    {
        private System.ComponentModel.IContainer components;
        private Timer TimerUpd;
        private ProgressBar PBUpd;
        private Label LUpdateText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TimerUpd = new System.Windows.Forms.Timer(this.components);
            this.PBUpd = new System.Windows.Forms.ProgressBar();
            this.LUpdateText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TimerUpd
            // 
            this.TimerUpd.Interval = 500;
            this.TimerUpd.Tick += new System.EventHandler(this.TtimerUpd_Tick);
            // 
            // PBUpd
            // 
            this.PBUpd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.PBUpd.Location = new System.Drawing.Point(12, 52);
            this.PBUpd.Name = "PBUpd";
            this.PBUpd.Size = new System.Drawing.Size(437, 23);
            this.PBUpd.TabIndex = 0;
            this.PBUpd.Value = 10;
            // 
            // LUpdateText
            // 
            this.LUpdateText.Dock = System.Windows.Forms.DockStyle.Top;
            this.LUpdateText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LUpdateText.Location = new System.Drawing.Point(0, 0);
            this.LUpdateText.Name = "LUpdateText";
            this.LUpdateText.Size = new System.Drawing.Size(461, 49);
            this.LUpdateText.TabIndex = 1;
            this.LUpdateText.Text = "Проверка наличия новой версии на сайте";
            this.LUpdateText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormCheckUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(461, 104);
            this.Controls.Add(this.LUpdateText);
            this.Controls.Add(this.PBUpd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCheckUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormCheckUpdate";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
