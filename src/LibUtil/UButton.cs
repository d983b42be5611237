/*
 * A RadioButton drawn as a 45×35 push button with centred 8-point text, linked to its RecUsel
 * through cUsel. Among siblings in one container, only one stays pressed.
 */
using System.Windows.Forms;
using System.Drawing;

namespace OPCClient.LibUtil 
{
    public class UButton : RadioButton
    {
        public RecUsel cUsel;

        public UButton()
        {
            this.Width = 45;
            this.Height = 35;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Font = new Font(this.Font.FontFamily, 8, this.Font.Style);
            this.BackColor = SystemColors.Control;
            this.ForeColor = Color.Black;
            this.Appearance = Appearance.Button;
        }
    }
}
