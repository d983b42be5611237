/*
 * Shows a borderless, topmost progress window for update checking and downloading. DownLoadCheck
 * starts a looping marquee, and DownLoadUpdate switches to a block bar driven by SetPos, which may
 * be called from any thread. The 500 ms timer updates the bar on each tick according to DMode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient.UpdateControl
{
    public partial class FormCheckUpdate : Form
    {
        public FormCheckUpdate()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(182, 180, 175);
        }

        private void TtimerUpd_Tick(object sender, EventArgs e)
        {
            if (DMode == 0)
            {
                // In check mode the value climbs by 10 and wraps to 0 once above Maximum minus 5:
                // with Maximum 100, 90 becomes 100, then 0.
                PBUpd.Value = PBUpd.Value + 10;
                if (PBUpd.Value > PBUpd.Maximum - 5)
                {
                    PBUpd.Value = 0;
                }
            }
            else
            {
                PBUpd.Value = PercValue;
            }

            Application.DoEvents();
        }

        private int DMode;
        private int PercValue;

        public void DownLoadCheck()
        {
            LUpdateText.Text = "Проверка наличия новой версии на сайте";
            PBUpd.Maximum  = 100;
            PBUpd.Style = ProgressBarStyle.Marquee;
            TimerUpd.Enabled = true;
        }

        public void DownLoadUpdate()
        {
            LUpdateText.Text = "Идет загрузка обновления с сайта";
            PBUpd.Style = ProgressBarStyle.Blocks;   
            DMode = 1;
            TimerUpd.Enabled = true;
        }
        delegate void SetPosRCallback(int  nPos);

        public void SetPos(int nPos)
        {
            // Calls from another thread are marshalled to the UI thread; the next tick copies
            // PercValue into the bar.
            if (this.PBUpd.InvokeRequired)
            {
                SetPosRCallback d = new SetPosRCallback(SetPos);
                this.Invoke(d, new object[] {nPos});
            }
            else
            {
                PercValue= nPos;
            }
        }

    }
}
