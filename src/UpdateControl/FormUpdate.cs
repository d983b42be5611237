/*
 * Asks whether to install an available update; bResMode is 1 after Yes, and 0 after No or any
 * other close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient.UpdateControl
{
    public partial class FormUpdate : Form
    {
        public  int bResMode;
        public FormUpdate()
        {
            InitializeComponent();
        }

        private void FormUpdate_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(182, 180, 175);
            // Reset on each Load, so a reshown form starts from No.
            bResMode = 0;
        }

        private void SbCancel_Click(object sender, EventArgs e)
        {
            bResMode = 0;
            Close();
        }

        private void SBOk_Click(object sender, EventArgs e)
        {
            bResMode = 1;
            Close();
        }
    }
}
