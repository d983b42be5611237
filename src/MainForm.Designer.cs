using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private MenuStrip MSMain;
        private ToolStripMenuItem TSMProject;
        private ToolStripMenuItem TSMNewProject;
        private ToolStripMenuItem TSMOpenProject;
        private ToolStripMenuItem TSMSaveProject;
        private ToolStripMenuItem TSMCloseProject;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem TSMExport;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem TSMExit;
        private ToolStripMenuItem TSMRead;
        private ToolStripMenuItem TSMStart;
        private ToolStripMenuItem TSMStop;
        private ToolStripMenuItem TSMReadOne;
        private ToolStripMenuItem TSMReadCurPrb;
        private ToolStripMenuItem TSMReadSelect;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem TSMRemoveNodes;
        private ToolStripMenuItem TSMService;
        private ToolStripMenuItem TSMParam;
        private ToolStripMenuItem TSMUpdate;
        private ToolStripMenuItem TSMUpdateOPC;
        private ToolStripMenuItem TSMSendError;
        private StatusStrip SSMain;
        private ToolStripStatusLabel TSLStatus;
        public ToolStripStatusLabel TSPLCount;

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
            this.MSMain = new System.Windows.Forms.MenuStrip();
            this.TSMProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMCloseProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMExit = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMRead = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMStart = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMStop = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMReadOne = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMReadCurPrb = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMReadSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMRemoveNodes = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMService = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMParam = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMUpdateOPC = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMSendError = new System.Windows.Forms.ToolStripMenuItem();
            this.SSMain = new System.Windows.Forms.StatusStrip();
            this.TSLStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSPLCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.MSMain.SuspendLayout();
            this.SSMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // MSMain
            // 
            this.MSMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMProject,
            this.TSMRead,
            this.TSMService});
            this.MSMain.Location = new System.Drawing.Point(0, 0);
            this.MSMain.Name = "MSMain";
            this.MSMain.Size = new System.Drawing.Size(1016, 24);
            this.MSMain.TabIndex = 0;
            this.MSMain.Text = "menuStrip1";
            // 
            // TSMProject
            // 
            this.TSMProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMNewProject,
            this.TSMOpenProject,
            this.TSMSaveProject,
            this.TSMCloseProject,
            this.toolStripSeparator1,
            this.TSMExport,
            this.toolStripSeparator2,
            this.TSMExit});
            this.TSMProject.Name = "TSMProject";
            this.TSMProject.Size = new System.Drawing.Size(59, 20);
            this.TSMProject.Text = "Проект";
            // 
            // TSMNewProject
            // 
            this.TSMNewProject.Name = "TSMNewProject";
            this.TSMNewProject.Size = new System.Drawing.Size(200, 22);
            this.TSMNewProject.Text = "Новый проект";
            this.TSMNewProject.Click += new System.EventHandler(this.TSMNewProject_Click);
            // 
            // TSMOpenProject
            // 
            this.TSMOpenProject.Name = "TSMOpenProject";
            this.TSMOpenProject.Size = new System.Drawing.Size(200, 22);
            this.TSMOpenProject.Text = "Открыть проект";
            this.TSMOpenProject.Click += new System.EventHandler(this.TSMOpenProject_Click);
            // 
            // TSMSaveProject
            // 
            this.TSMSaveProject.Name = "TSMSaveProject";
            this.TSMSaveProject.Size = new System.Drawing.Size(200, 22);
            this.TSMSaveProject.Text = "Сохранить проект";
            this.TSMSaveProject.Click += new System.EventHandler(this.TSMSaveProject_Click);
            // 
            // TSMCloseProject
            // 
            this.TSMCloseProject.Name = "TSMCloseProject";
            this.TSMCloseProject.Size = new System.Drawing.Size(200, 22);
            this.TSMCloseProject.Text = "Закрыть проект";
            this.TSMCloseProject.Click += new System.EventHandler(this.TSMCloseProject_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // TSMExport
            // 
            this.TSMExport.Name = "TSMExport";
            this.TSMExport.Size = new System.Drawing.Size(200, 22);
            this.TSMExport.Text = "Экспорт данных";
            this.TSMExport.Click += new System.EventHandler(this.TSMExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // TSMExit
            // 
            this.TSMExit.Name = "TSMExit";
            this.TSMExit.Size = new System.Drawing.Size(200, 22);
            this.TSMExit.Text = "Выйти из программы";
            this.TSMExit.Click += new System.EventHandler(this.TSMExit_Click);
            // 
            // TSMRead
            // 
            this.TSMRead.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMStart,
            this.TSMStop,
            this.TSMReadOne,
            this.TSMReadCurPrb,
            this.TSMReadSelect,
            this.toolStripSeparator3,
            this.TSMRemoveNodes});
            this.TSMRead.Name = "TSMRead";
            this.TSMRead.Size = new System.Drawing.Size(56, 20);
            this.TSMRead.Text = "Опрос";
            // 
            // TSMStart
            // 
            this.TSMStart.Name = "TSMStart";
            this.TSMStart.Size = new System.Drawing.Size(280, 22);
            this.TSMStart.Text = "Запустить опрос";
            this.TSMStart.Click += new System.EventHandler(this.TSMStart_Click);
            // 
            // TSMStop
            // 
            this.TSMStop.Name = "TSMStop";
            this.TSMStop.Size = new System.Drawing.Size(280, 22);
            this.TSMStop.Text = "Остановить опрос";
            this.TSMStop.Click += new System.EventHandler(this.TSMStop_Click);
            // 
            // TSMReadOne
            // 
            this.TSMReadOne.Name = "TSMReadOne";
            this.TSMReadOne.Size = new System.Drawing.Size(280, 22);
            this.TSMReadOne.Text = "Прочитать один раз";
            this.TSMReadOne.Click += new System.EventHandler(this.TSMReadOne_Click);
            // 
            // TSMReadCurPrb
            // 
            this.TSMReadCurPrb.Name = "TSMReadCurPrb";
            this.TSMReadCurPrb.Size = new System.Drawing.Size(280, 22);
            this.TSMReadCurPrb.Text = "Прочитать текущий прибор";
            this.TSMReadCurPrb.Click += new System.EventHandler(this.TSMReadCurPrb_Click);
            // 
            // TSMReadSelect
            // 
            this.TSMReadSelect.Name = "TSMReadSelect";
            this.TSMReadSelect.Size = new System.Drawing.Size(280, 22);
            this.TSMReadSelect.Text = "Прочитать отмеченные архивы";
            this.TSMReadSelect.Click += new System.EventHandler(this.TSMReadSelect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(277, 6);
            // 
            // TSMRemoveNodes
            // 
            this.TSMRemoveNodes.Name = "TSMRemoveNodes";
            this.TSMRemoveNodes.Size = new System.Drawing.Size(280, 22);
            this.TSMRemoveNodes.Text = "Удалить выделенные элементы";
            this.TSMRemoveNodes.Click += new System.EventHandler(this.TSMRemoveNodes_Click);
            // 
            // TSMService
            // 
            this.TSMService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMParam,
            this.TSMUpdate,
            this.TSMUpdateOPC,
            this.TSMSendError});
            this.TSMService.Name = "TSMService";
            this.TSMService.Size = new System.Drawing.Size(59, 20);
            this.TSMService.Text = "Сервис";
            // 
            // TSMParam
            // 
            this.TSMParam.Name = "TSMParam";
            this.TSMParam.Size = new System.Drawing.Size(300, 22);
            this.TSMParam.Text = "Параметры программы";
            this.TSMParam.Click += new System.EventHandler(this.TSMParam_Click);
            // 
            // TSMUpdate
            // 
            this.TSMUpdate.Name = "TSMUpdate";
            this.TSMUpdate.Size = new System.Drawing.Size(300, 22);
            this.TSMUpdate.Text = "Проверить обновление программы";
            this.TSMUpdate.Click += new System.EventHandler(this.TSMUpdate_Click);
            // 
            // TSMUpdateOPC
            // 
            this.TSMUpdateOPC.Name = "TSMUpdateOPC";
            this.TSMUpdateOPC.Size = new System.Drawing.Size(300, 22);
            this.TSMUpdateOPC.Text = "Проверить обновление OPC-сервера";
            this.TSMUpdateOPC.Click += new System.EventHandler(this.TSMUpdateOPC_Click);
            // 
            // TSMSendError
            // 
            this.TSMSendError.Name = "TSMSendError";
            this.TSMSendError.Size = new System.Drawing.Size(300, 22);
            this.TSMSendError.Text = "Сообщение об ошибке";
            this.TSMSendError.Click += new System.EventHandler(this.TSMSendError_Click);
            // 
            // SSMain
            // 
            this.SSMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSLStatus,
            this.TSPLCount});
            this.SSMain.Location = new System.Drawing.Point(0, 712);
            this.SSMain.Name = "SSMain";
            this.SSMain.Size = new System.Drawing.Size(1016, 22);
            this.SSMain.TabIndex = 1;
            this.SSMain.Text = "statusStrip1";
            // 
            // TSLStatus
            // 
            this.TSLStatus.Name = "TSLStatus";
            this.TSLStatus.Size = new System.Drawing.Size(300, 17);
            this.TSLStatus.AutoSize = false;
            this.TSLStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TSPLCount
            // 
            this.TSPLCount.Name = "TSPLCount";
            this.TSPLCount.Size = new System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.SSMain);
            this.Controls.Add(this.MSMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MSMain;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPCClient";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.MSMain.ResumeLayout(false);
            this.MSMain.PerformLayout();
            this.SSMain.ResumeLayout(false);
            this.SSMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
