/*
 * Asks for a project name; after the form closes, Mode is 1 with the typed text in SName if Create
 * was used, and 0 otherwise.
 */
using System;
using System.Windows.Forms;

namespace OPCClient.Actions
{
    public partial class FormNewProject : Form
    {
        public string SName;
        /// <summary>
        /// Stays 0 when the window is closed by any means other than Create.
        /// </summary>
        public int Mode;
        public FormNewProject()
        {
            InitializeComponent();
            Mode = 0;
        }

        private void BCreate_Click(object sender, EventArgs e)
        {
            Mode = 1;
            SName = TBProjNAme.Text;
            Close();
        }

        private void TBProjNAme_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so pressing it in the name box acts as a Create click.
            if (e.KeyChar == (char)13)
            {
                BCreate_Click(BCreate, e);

            }
        }

        private void BCancel_Click(object sender, EventArgs e)
        {
            Mode = 0;
            Close();
        }
    }
}
