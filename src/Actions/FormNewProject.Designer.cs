using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient.Actions
{
    partial class FormNewProject
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox TBProjNAme;
        private Button BCreate;
        private Button BCancel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.TBProjNAme = new System.Windows.Forms.TextBox();
            this.BCancel = new System.Windows.Forms.Button();
            this.BCreate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Название проекта";
            // 
            // TBProjNAme
            // 
            this.TBProjNAme.Location = new System.Drawing.Point(12, 40);
            this.TBProjNAme.Name = "TBProjNAme";
            this.TBProjNAme.Size = new System.Drawing.Size(348, 20);
            this.TBProjNAme.TabIndex = 1;
            this.TBProjNAme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBProjNAme_KeyPress);
            // 
            // BCancel
            // 
            this.BCancel.Image = global::OPCClient.Properties.Resources.cancel;
            this.BCancel.Location = new System.Drawing.Point(188, 116);
            this.BCancel.Name = "BCancel";
            this.BCancel.Size = new System.Drawing.Size(172, 27);
            this.BCancel.TabIndex = 3;
            this.BCancel.Text = "Отменить";
            this.BCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BCancel.UseVisualStyleBackColor = true;
            this.BCancel.Click += new System.EventHandler(this.BCancel_Click);
            // 
            // BCreate
            // 
            this.BCreate.Image = global::OPCClient.Properties.Resources.note;
            this.BCreate.Location = new System.Drawing.Point(12, 116);
            this.BCreate.Name = "BCreate";
            this.BCreate.Size = new System.Drawing.Size(170, 27);
            this.BCreate.TabIndex = 2;
            this.BCreate.Text = "Создать";
            this.BCreate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BCreate.UseVisualStyleBackColor = true;
            this.BCreate.Click += new System.EventHandler(this.BCreate_Click);
            // 
            // FormNewProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 162);
            this.Controls.Add(this.BCancel);
            this.Controls.Add(this.BCreate);
            this.Controls.Add(this.TBProjNAme);
            this.Controls.Add(this.label1);
            this.Name = "FormNewProject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Новый проект";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
