/*
 * Holds one RecDom entry: its code, name, RecUsel children and a small caption label. InitControl
 * creates LDom and must run before ReCalc or Dispose. ReCalc also needs LDom to be already placed
 * in a parent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient.LibUtil 
{
    public class RecDom
    {
        public int       DCode;
        public string    DName;

        public RecUsel[] MUsel;

        public RadioButton BDom;

        public RecRayon pRayon;

        public Label  LDom;

        public bool BWork;


        public void Dispose()
        {
            // Every RecUsel is disposed first, so each must have had InitButton run.
            for (int i = MUsel.Length, ii = 0; ii < i; ii++)
            {
                MUsel[ii].Dispose();
            }
            LDom.Dispose();
        }

        public void InitControl(int rx, int ry)
        {
            LDom = new Label();
            LDom.Text = DName;
            LDom.Font = new Font(LDom.Font.FontFamily, 7, LDom.Font.Style);
            LDom.TextAlign = ContentAlignment.MiddleCenter;
            LDom.BackColor = SystemColors.Control;
            LDom.Left = rx;
            LDom.Top = ry + 5;
            LDom.Width = 35;
            LDom.Height = 33;
            LDom.BringToFront();
        }

        public void ReCalc(ref int rx, ref int ry)
        {
            // The label wraps to x 20 on a new row 40 px lower once rx is within 100 px of the
            // parent's right edge. For example, with a parent width of 600, rx 520 becomes 20 and
            // ry grows by 40. The ref values carry the new position back to the caller.
            if (rx > LDom.Parent.Width - 100)
            {
                rx = 20;
                ry += 40;
            }

            LDom.Left = rx;
            LDom.Top = ry + 5;
            
        }
    }
}
