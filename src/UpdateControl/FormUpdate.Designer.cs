using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient.UpdateControl
{
    partial class FormUpdate
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Button SBOk;
        private Button SbCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdate));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SBOk = new System.Windows.Forms.Button();
            this.SbCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(417, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Внимание !  На сайте производителя доступно обновление. программы";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(9, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Установить его ?";
            // 
            // SBOk
            // 
            this.SBOk.AllowDrop = true;
            this.SBOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SBOk.Image = ((System.Drawing.Image)(resources.GetObject("SBOk.Image")));
            this.SBOk.Location = new System.Drawing.Point(12, 105);
            this.SBOk.Name = "SBOk";
            this.SBOk.Size = new System.Drawing.Size(171, 33);
            this.SBOk.TabIndex = 2;
            this.SBOk.Text = "Да";
            this.SBOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SBOk.UseVisualStyleBackColor = true;
            this.SBOk.Click += new System.EventHandler(this.SBOk_Click);
            // 
            // SbCancel
            // 
            this.SbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SbCancel.Image = ((System.Drawing.Image)(resources.GetObject("SbCancel.Image")));
            this.SbCancel.Location = new System.Drawing.Point(224, 105);
            this.SbCancel.Name = "SbCancel";
            this.SbCancel.Size = new System.Drawing.Size(181, 33);
            this.SbCancel.TabIndex = 3;
            this.SbCancel.Text = "Нет";
            this.SbCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SbCancel.UseVisualStyleBackColor = true;
            this.SbCancel.Click += new System.EventHandler(this.SbCancel_Click);
            // 
            // FormUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 162);
            this.Controls.Add(this.SbCancel);
            this.Controls.Add(this.SBOk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Обновление программы";
            this.Load += new System.EventHandler(this.FormUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
