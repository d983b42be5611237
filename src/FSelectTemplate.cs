/*
 * Lists the report templates found beside the program, lets the user pick one, and hands the
 * choice back through public fields that the caller reads after the form closes. PMode is 0 from
 * construction and becomes 1 only in BOk_Click, which both the button and a double-click on the
 * list run; closing by Cancel or the window leaves it 0 and nPos unset.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient
{
    /// <summary>
    /// Выбор шаблона отчета (*.fr3) из папки Reports программы.
    /// PMode: 0 - шаблон не выбран, 1 - выбран; nPos - номер выбранного шаблона в LVTemplates.
    /// </summary>
    public class FSelectTemplate : Form
    {
        public ListView LVTemplates;
        private Button BOk;
        private Button BCancel;
        public int nPos;
        public int PMode;

        private void InitializeComponent()
        {
            this.LVTemplates = new ListView();
            this.BOk = new Button();
            this.BCancel = new Button();
            this.SuspendLayout();
            // 
            // LVTemplates
            // 
            this.LVTemplates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LVTemplates.HideSelection = false;
            this.LVTemplates.Location = new Point(12, 12);
            this.LVTemplates.MultiSelect = false;
            this.LVTemplates.Name = "LVTemplates";
            this.LVTemplates.Size = new Size(360, 250);
            this.LVTemplates.TabIndex = 0;
            this.LVTemplates.View = View.List;
            this.LVTemplates.DoubleClick += new EventHandler(this.BOk_Click);
            // 
            // BOk
            // 
            this.BOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BOk.Location = new Point(216, 272);
            this.BOk.Name = "BOk";
            this.BOk.Size = new Size(75, 23);
            this.BOk.TabIndex = 1;
            this.BOk.Text = "Выбрать";
            this.BOk.Click += new EventHandler(this.BOk_Click);
            // 
            // BCancel
            // 
            this.BCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BCancel.DialogResult = DialogResult.Cancel;
            this.BCancel.Location = new Point(297, 272);
            this.BCancel.Name = "BCancel";
            this.BCancel.Size = new Size(75, 23);
            this.BCancel.TabIndex = 2;
            this.BCancel.Text = "Отмена";
            // 
            // FSelectTemplate
            // 
            this.AcceptButton = this.BOk;
            this.CancelButton = this.BCancel;
            this.ClientSize = new Size(384, 307);
            this.Controls.Add(this.LVTemplates);
            this.Controls.Add(this.BOk);
            this.Controls.Add(this.BCancel);
            this.MinimizeBox = false;
            this.Name = "FSelectTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Выбор шаблона отчета";
            this.ResumeLayout(false);
        }

        public FSelectTemplate()
        {
            InitializeComponent();
            PMode = 0;
            // Шаблоны берутся из папки Reports рядом с программой и показываются без расширения.
            string tpath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Reports";
            if (Directory.Exists(tpath))
            {
                string[] files = Directory.GetFiles(tpath, "*.fr3");
                Array.Sort(files);
                foreach (string f in files)
                {
                    LVTemplates.Items.Add(Path.GetFileNameWithoutExtension(f));
                }
            }
        }

        private void BOk_Click(object sender, EventArgs e)
        {
            // Без выбранного шаблона окно остается открытым.
            if (LVTemplates.SelectedIndices.Count > 0)
            {
                // Items were added in sorted file order, so nPos indexes that sorted array.
                nPos = LVTemplates.SelectedIndices[0];
                PMode = 1;
                this.Close();
            }
        }
    }
}
