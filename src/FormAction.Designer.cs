namespace OPCClient
{
partial class FormAction
{
private System.ComponentModel.IContainer components = null;

/// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
{
    if (disposing && (components != null))
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}

#region Windows Form Designer generated code

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent() {
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPCClient.FormAction));
this.panel1 = new System.Windows.Forms.Panel();
this.BClear = new System.Windows.Forms.Button();
this.BRemove = new System.Windows.Forms.Button();
this.LVProjects = new System.Windows.Forms.ListView();
this.ColProject = new System.Windows.Forms.ColumnHeader();
this.imageList1 = new System.Windows.Forms.ImageList(this.components);
this.BClose = new System.Windows.Forms.Button();
this.BOpenProject = new System.Windows.Forms.Button();
this.BNewProject = new System.Windows.Forms.Button();
this.panel1.SuspendLayout();
this.SuspendLayout();
// 
// panel1
// 
this.panel1.Controls.Add(this.BClear);
this.panel1.Controls.Add(this.BRemove);
this.panel1.Controls.Add(this.LVProjects);
this.panel1.Controls.Add(this.BClose);
this.panel1.Controls.Add(this.BOpenProject);
this.panel1.Controls.Add(this.BNewProject);
this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel1.Location = new System.Drawing.Point(0, 0);
this.panel1.Name = "panel1";
this.panel1.Size = new System.Drawing.Size(408, 428);
this.panel1.TabIndex = 4;
// 
// BClear
// 
this.BClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.BClear.Image = ((System.Drawing.Image)(resources.GetObject("BClear.Image")));
this.BClear.Location = new System.Drawing.Point(267, 376);
this.BClear.Name = "BClear";
this.BClear.Size = new System.Drawing.Size(129, 40);
this.BClear.TabIndex = 9;
this.BClear.Text = "Очистить список";
this.BClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
this.BClear.UseVisualStyleBackColor = true;
this.BClear.Click += new System.EventHandler(this.BClear_Click);
// 
// BRemove
// 
this.BRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.BRemove.Image = ((System.Drawing.Image)(resources.GetObject("BRemove.Image")));
this.BRemove.Location = new System.Drawing.Point(267, 330);
this.BRemove.Name = "BRemove";
this.BRemove.Size = new System.Drawing.Size(129, 40);
this.BRemove.TabIndex = 8;
this.BRemove.Text = "Удалить проект из списка";
this.BRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
this.BRemove.UseVisualStyleBackColor = true;
this.BRemove.Click += new System.EventHandler(this.BRemove_Click);
// 
// LVProjects
// 
this.LVProjects.Activation = System.Windows.Forms.ItemActivation.OneClick;
this.LVProjects.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.LVProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
this.ColProject});
this.LVProjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
this.LVProjects.HotTracking = true;
this.LVProjects.HoverSelection = true;
this.LVProjects.ImeMode = System.Windows.Forms.ImeMode.Off;
this.LVProjects.Location = new System.Drawing.Point(12, 12);
this.LVProjects.MultiSelect = false;
this.LVProjects.Name = "LVProjects";
this.LVProjects.Size = new System.Drawing.Size(249, 404);
this.LVProjects.SmallImageList = this.imageList1;
this.LVProjects.TabIndex = 7;
this.LVProjects.UseCompatibleStateImageBehavior = false;
this.LVProjects.View = System.Windows.Forms.View.Details;
this.LVProjects.SelectedIndexChanged += new System.EventHandler(this.LVProjects_SelectedIndexChanged);
this.LVProjects.Click += new System.EventHandler(this.LVProjects_Click);
// 
// ColProject
// 
this.ColProject.Width = 167;
// 
// imageList1
// 
this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
this.imageList1.Images.SetKeyName(0, "ipod green.bmp");
// 
// BClose
// 
this.BClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.BClose.Image = global::OPCClient.Properties.Resources.cancel;
this.BClose.Location = new System.Drawing.Point(267, 123);
this.BClose.Name = "BClose";
this.BClose.Size = new System.Drawing.Size(129, 40);
this.BClose.TabIndex = 6;
this.BClose.Text = "Выйти из программы";
this.BClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
this.BClose.UseVisualStyleBackColor = true;
this.BClose.Click += new System.EventHandler(this.BClose_Click);
// 
// BOpenProject
// 
this.BOpenProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.BOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("BOpenProject.Image")));
this.BOpenProject.Location = new System.Drawing.Point(267, 66);
this.BOpenProject.Name = "BOpenProject";
this.BOpenProject.Size = new System.Drawing.Size(129, 39);
this.BOpenProject.TabIndex = 5;
this.BOpenProject.Text = "Открыть проект";
this.BOpenProject.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
this.BOpenProject.UseVisualStyleBackColor = true;
this.BOpenProject.Click += new System.EventHandler(this.BOpenProject_Click);
// 
// BNewProject
// 
this.BNewProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.BNewProject.Image = ((System.Drawing.Image)(resources.GetObject("BNewProject.Image")));
this.BNewProject.Location = new System.Drawing.Point(267, 12);
this.BNewProject.Name = "BNewProject";
this.BNewProject.Size = new System.Drawing.Size(129, 38);
this.BNewProject.TabIndex = 4;
this.BNewProject.Text = "Новый проект";
this.BNewProject.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
this.BNewProject.UseVisualStyleBackColor = true;
this.BNewProject.Click += new System.EventHandler(this.BNewProject_Click);
// 
// FormAction
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(408, 428);
this.Controls.Add(this.panel1);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
this.Name = "FormAction";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "Карат Экспресс 3. Выберите действие";
this.Load += new System.EventHandler(this.FormMnemo_Load);
this.panel1.ResumeLayout(false);
this.ResumeLayout(false);

}

#endregion

private System.Windows.Forms.Panel panel1;
private System.Windows.Forms.ListView LVProjects;
private System.Windows.Forms.Button BClose;
private System.Windows.Forms.Button BOpenProject;
private System.Windows.Forms.Button BNewProject;
private System.Windows.Forms.ColumnHeader ColProject;
private System.Windows.Forms.ImageList imageList1;
private System.Windows.Forms.Button BClear;
private System.Windows.Forms.Button BRemove;
}
}
