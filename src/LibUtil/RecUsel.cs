/*
 * Holds one RecUsel's codes, names, tags, messages and alarm counters, shown as a UButton with a
 * 10×10 grey status panel. InitButton creates both controls, links the button back through cUsel
 * and sets ConfMode to 1 and ActiveTimeConf to 0. ReCalc moves both controls, and Dispose needs
 * InitButton to have run first. Neither control is added to a parent here.
 */
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace OPCClient.LibUtil 
{
    public class RecUsel
    {
        public int UselCode;
        public int Sel;
        public int ExCoord;
        public string UselName;
        public string FullName;
        public float rx, ry;

        public UButton BUsel;
        public Panel RPanel;

        public ArrayList MAItem;
        public RecPribor[] MPribor;

        public RecDom pDom;

        public ResMessage[] MAMess;
        public ResMessage CurMessage;
        public int CurMode;

        public int BError;
        public int BWarning;
        public int ConfMode, ActiveTimeConf;

        public int NQuery;

        public bool BWork;

        public void Dispose()
        {
            BUsel.Dispose();
            RPanel.Dispose();
        }

        public void InitButton(int rx, int ry)
        {
            ConfMode = 1;
            ActiveTimeConf = 0;
            BUsel = new UButton();
            BUsel.Left = rx;
            BUsel.Top = ry + 5;
            BUsel.Text = UselName;
            BUsel.cUsel = this;

            RPanel = new Panel();
            // The panel sits 25 px below the button's top and 35 px in from its left, so its 10 px
            // width ends at the 45 px button's right edge. ReCalc keeps these same offsets.
            RPanel.Top = ry + 30;
            RPanel.Left = rx + 35;
            RPanel.Width = 10;
            RPanel.Height = 10;
            RPanel.BackColor = Color.Gray;
            RPanel.BorderStyle = BorderStyle.FixedSingle;
        }

        public void ReCalc(ref int rx, ref int ry)
        {
            BUsel.Left = rx;
            BUsel.Top = ry + 5;
            RPanel.Top = ry + 30;
            RPanel.Left = rx + 35;
        }
    }
}
