using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient.Actions
{
    public partial class FormExport : Form
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private Button  BCancel;
        private Button BExport;
        private TreeView TVTree;
        private Label label1;
        private ImageList imageList1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExport));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.TVTree = new System.Windows.Forms.TreeView();
            this.BCancel = new System.Windows.Forms.Button();
            this.BExport = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(6, 6);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Info;
            this.splitContainer1.Panel1.Controls.Add(this.TVTree);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.BCancel);
            this.splitContainer1.Panel2.Controls.Add(this.BExport);
            this.splitContainer1.Size = new System.Drawing.Size(472, 548);
            this.splitContainer1.SplitterDistance = 501;
            this.splitContainer1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(472, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Отметьте нужные элементы и нажмите кнопку Экспорт";
            // 
            // TVTree
            // 
            this.TVTree.CheckBoxes = true;
            this.TVTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVTree.ImageIndex = 0;
            this.TVTree.ImageList = this.imageList1;
            this.TVTree.Location = new System.Drawing.Point(0, 18);
            this.TVTree.Name = "TVTree";
            this.TVTree.SelectedImageIndex = 0;
            this.TVTree.Size = new System.Drawing.Size(472, 483);
            this.TVTree.TabIndex = 1;
            // 
            // BCancel
            // 
            this.BCancel.Image = ((System.Drawing.Image)(resources.GetObject("BCancel.Image")));
            this.BCancel.Location = new System.Drawing.Point(248, 3);
            this.BCancel.Name = "BCancel";
            this.BCancel.Size = new System.Drawing.Size(221, 37);
            this.BCancel.TabIndex = 1;
            this.BCancel.Text = "Отмена";
            this.BCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BCancel.UseVisualStyleBackColor = true;
            this.BCancel.Click += new System.EventHandler(this.BCancel_Click);
            // 
            // BExport
            // 
            this.BExport.Image = ((System.Drawing.Image)(resources.GetObject("BExport.Image")));
            this.BExport.Location = new System.Drawing.Point(3, 3);
            this.BExport.Name = "BExport";
            this.BExport.Size = new System.Drawing.Size(239, 37);
            this.BExport.TabIndex = 0;
            this.BExport.Text = "Экспорт";
            this.BExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BExport.UseVisualStyleBackColor = true;
            this.BExport.Click += new System.EventHandler(this.BExport_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "zoom +.bmp");
            this.imageList1.Images.SetKeyName(1, "actions.bmp");
            this.imageList1.Images.SetKeyName(2, "add.bmp");
            this.imageList1.Images.SetKeyName(3, "add DB.bmp");
            this.imageList1.Images.SetKeyName(4, "add file.bmp");
            this.imageList1.Images.SetKeyName(5, "add folder.bmp");
            this.imageList1.Images.SetKeyName(6, "add note.bmp");
            this.imageList1.Images.SetKeyName(7, "add package.bmp");
            this.imageList1.Images.SetKeyName(8, "add user.bmp");
            this.imageList1.Images.SetKeyName(9, "add window.bmp");
            this.imageList1.Images.SetKeyName(10, "addd.bmp");
            this.imageList1.Images.SetKeyName(11, "alert.bmp");
            this.imageList1.Images.SetKeyName(12, "anthena.bmp");
            this.imageList1.Images.SetKeyName(13, "audio.bmp");
            this.imageList1.Images.SetKeyName(14, "audio off.bmp");
            this.imageList1.Images.SetKeyName(15, "back.bmp");
            this.imageList1.Images.SetKeyName(16, "back button.bmp");
            this.imageList1.Images.SetKeyName(17, "book.bmp");
            this.imageList1.Images.SetKeyName(18, "box.bmp");
            this.imageList1.Images.SetKeyName(19, "burn.bmp");
            this.imageList1.Images.SetKeyName(20, "bw.bmp");
            this.imageList1.Images.SetKeyName(21, "camera.bmp");
            this.imageList1.Images.SetKeyName(22, "camera image.bmp");
            this.imageList1.Images.SetKeyName(23, "cancel.bmp");
            this.imageList1.Images.SetKeyName(24, "car.bmp");
            this.imageList1.Images.SetKeyName(25, "car black.bmp");
            this.imageList1.Images.SetKeyName(26, "card machine.bmp");
            this.imageList1.Images.SetKeyName(27, "CD.bmp");
            this.imageList1.Images.SetKeyName(28, "CD add.bmp");
            this.imageList1.Images.SetKeyName(29, "CD box.bmp");
            this.imageList1.Images.SetKeyName(30, "CD Burn.bmp");
            this.imageList1.Images.SetKeyName(31, "CD remove.bmp");
            this.imageList1.Images.SetKeyName(32, "CDs.bmp");
            this.imageList1.Images.SetKeyName(33, "Credit Card.bmp");
            this.imageList1.Images.SetKeyName(34, "Credit Card OK.bmp");
            this.imageList1.Images.SetKeyName(35, "cut.bmp");
            this.imageList1.Images.SetKeyName(36, "DB.bmp");
            this.imageList1.Images.SetKeyName(37, "DB2.bmp");
            this.imageList1.Images.SetKeyName(38, "DB3.bmp");
            this.imageList1.Images.SetKeyName(39, "DB web.bmp");
            this.imageList1.Images.SetKeyName(40, "doc.bmp");
            this.imageList1.Images.SetKeyName(41, "down.bmp");
            this.imageList1.Images.SetKeyName(42, "down button.bmp");
            this.imageList1.Images.SetKeyName(43, "download package.bmp");
            this.imageList1.Images.SetKeyName(44, "email.bmp");
            this.imageList1.Images.SetKeyName(45, "file.bmp");
            this.imageList1.Images.SetKeyName(46, "file copy.bmp");
            this.imageList1.Images.SetKeyName(47, "file warning.bmp");
            this.imageList1.Images.SetKeyName(48, "filter.bmp");
            this.imageList1.Images.SetKeyName(49, "find.bmp");
            this.imageList1.Images.SetKeyName(50, "find file.bmp");
            this.imageList1.Images.SetKeyName(51, "firewall.bmp");
            this.imageList1.Images.SetKeyName(52, "flag blue.bmp");
            this.imageList1.Images.SetKeyName(53, "flag green.bmp");
            this.imageList1.Images.SetKeyName(54, "flag red.bmp");
            this.imageList1.Images.SetKeyName(55, "flag yellow.bmp");
            this.imageList1.Images.SetKeyName(56, "folder.bmp");
            this.imageList1.Images.SetKeyName(57, "folder doc.bmp");
            this.imageList1.Images.SetKeyName(58, "folder image.bmp");
            this.imageList1.Images.SetKeyName(59, "folder songs.bmp");
            this.imageList1.Images.SetKeyName(60, "folder video.bmp");
            this.imageList1.Images.SetKeyName(61, "forward.bmp");
            this.imageList1.Images.SetKeyName(62, "forward button.bmp");
            this.imageList1.Images.SetKeyName(63, "fw.bmp");
            this.imageList1.Images.SetKeyName(64, "get mail.bmp");
            this.imageList1.Images.SetKeyName(65, "globe.bmp");
            this.imageList1.Images.SetKeyName(66, "globe grey.bmp");
            this.imageList1.Images.SetKeyName(67, "HD blue.bmp");
            this.imageList1.Images.SetKeyName(68, "HD copy.bmp");
            this.imageList1.Images.SetKeyName(69, "HD copy blue.bmp");
            this.imageList1.Images.SetKeyName(70, "HD grey.bmp");
            this.imageList1.Images.SetKeyName(71, "HD save.bmp");
            this.imageList1.Images.SetKeyName(72, "HD save blue.bmp");
            this.imageList1.Images.SetKeyName(73, "help.bmp");
            this.imageList1.Images.SetKeyName(74, "imac.bmp");
            this.imageList1.Images.SetKeyName(75, "imac off.bmp");
            this.imageList1.Images.SetKeyName(76, "info.bmp");
            this.imageList1.Images.SetKeyName(77, "ipod blue.bmp");
            this.imageList1.Images.SetKeyName(78, "ipod blue on.bmp");
            this.imageList1.Images.SetKeyName(79, "ipod green.bmp");
            this.imageList1.Images.SetKeyName(80, "ipod green on.bmp");
            this.imageList1.Images.SetKeyName(81, "ipod grey.bmp");
            this.imageList1.Images.SetKeyName(82, "ipod grey on.bmp");
            this.imageList1.Images.SetKeyName(83, "ipod pink.bmp");
            this.imageList1.Images.SetKeyName(84, "ipod pink on.bmp");
            this.imageList1.Images.SetKeyName(85, "Key.bmp");
            this.imageList1.Images.SetKeyName(86, "mail replay.bmp");
            this.imageList1.Images.SetKeyName(87, "mail seal.bmp");
            this.imageList1.Images.SetKeyName(88, "misc.bmp");
            this.imageList1.Images.SetKeyName(89, "misc blue.bmp");
            this.imageList1.Images.SetKeyName(90, "misc green.bmp");
            this.imageList1.Images.SetKeyName(91, "misc red.bmp");
            this.imageList1.Images.SetKeyName(92, "misc yellow.bmp");
            this.imageList1.Images.SetKeyName(93, "note.bmp");
            this.imageList1.Images.SetKeyName(94, "package.bmp");
            this.imageList1.Images.SetKeyName(95, "packages.bmp");
            this.imageList1.Images.SetKeyName(96, "paint.bmp");
            this.imageList1.Images.SetKeyName(97, "paste.bmp");
            this.imageList1.Images.SetKeyName(98, "pause.bmp");
            this.imageList1.Images.SetKeyName(99, "pictures.bmp");
            this.imageList1.Images.SetKeyName(100, "play.bmp");
            this.imageList1.Images.SetKeyName(101, "play back.bmp");
            this.imageList1.Images.SetKeyName(102, "play stop.bmp");
            this.imageList1.Images.SetKeyName(103, "print.bmp");
            this.imageList1.Images.SetKeyName(104, "print preview.bmp");
            this.imageList1.Images.SetKeyName(105, "project.bmp");
            this.imageList1.Images.SetKeyName(106, "protect blue.bmp");
            this.imageList1.Images.SetKeyName(107, "protect green.bmp");
            this.imageList1.Images.SetKeyName(108, "protect red.bmp");
            this.imageList1.Images.SetKeyName(109, "protect yellow.bmp");
            this.imageList1.Images.SetKeyName(110, "read.bmp");
            this.imageList1.Images.SetKeyName(111, "rec.bmp");
            this.imageList1.Images.SetKeyName(112, "redo.bmp");
            this.imageList1.Images.SetKeyName(113, "remove.bmp");
            this.imageList1.Images.SetKeyName(114, "remove DB.bmp");
            this.imageList1.Images.SetKeyName(115, "remove file.bmp");
            this.imageList1.Images.SetKeyName(116, "remove folder.bmp");
            this.imageList1.Images.SetKeyName(117, "remove note.bmp");
            this.imageList1.Images.SetKeyName(118, "remove package.bmp");
            this.imageList1.Images.SetKeyName(119, "remove user.bmp");
            this.imageList1.Images.SetKeyName(120, "remove window.bmp");
            this.imageList1.Images.SetKeyName(121, "router.bmp");
            this.imageList1.Images.SetKeyName(122, "ruler.bmp");
            this.imageList1.Images.SetKeyName(123, "save.bmp");
            this.imageList1.Images.SetKeyName(124, "save a copy.bmp");
            this.imageList1.Images.SetKeyName(125, "save as.bmp");
            this.imageList1.Images.SetKeyName(126, "scanner.bmp");
            this.imageList1.Images.SetKeyName(127, "shop.bmp");
            this.imageList1.Images.SetKeyName(128, "shopping.bmp");
            this.imageList1.Images.SetKeyName(129, "start.bmp");
            this.imageList1.Images.SetKeyName(130, "stop.bmp");
            this.imageList1.Images.SetKeyName(131, "support offline.bmp");
            this.imageList1.Images.SetKeyName(132, "support online.bmp");
            this.imageList1.Images.SetKeyName(133, "sync.bmp");
            this.imageList1.Images.SetKeyName(134, "todo.bmp");
            this.imageList1.Images.SetKeyName(135, "tools.bmp");
            this.imageList1.Images.SetKeyName(136, "tools sign.bmp");
            this.imageList1.Images.SetKeyName(137, "trash.bmp");
            this.imageList1.Images.SetKeyName(138, "trash empty.bmp");
            this.imageList1.Images.SetKeyName(139, "trash full.bmp");
            this.imageList1.Images.SetKeyName(140, "truck.bmp");
            this.imageList1.Images.SetKeyName(141, "tutorial.bmp");
            this.imageList1.Images.SetKeyName(142, "undo.bmp");
            this.imageList1.Images.SetKeyName(143, "up.bmp");
            this.imageList1.Images.SetKeyName(144, "up button.bmp");
            this.imageList1.Images.SetKeyName(145, "upload package.bmp");
            this.imageList1.Images.SetKeyName(146, "user blue.bmp");
            this.imageList1.Images.SetKeyName(147, "user green.bmp");
            this.imageList1.Images.SetKeyName(148, "user red.bmp");
            this.imageList1.Images.SetKeyName(149, "users 1.bmp");
            this.imageList1.Images.SetKeyName(150, "users 2.bmp");
            this.imageList1.Images.SetKeyName(151, "video.bmp");
            this.imageList1.Images.SetKeyName(152, "warning package.bmp");
            this.imageList1.Images.SetKeyName(153, "web disk.bmp");
            this.imageList1.Images.SetKeyName(154, "web disk blue.bmp");
            this.imageList1.Images.SetKeyName(155, "web help.bmp");
            this.imageList1.Images.SetKeyName(156, "web search.bmp");
            this.imageList1.Images.SetKeyName(157, "window.bmp");
            this.imageList1.Images.SetKeyName(158, "zoom -.bmp");
            // 
            // FormExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 560);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormExport";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Экспорт данных";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
