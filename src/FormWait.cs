/*
 * Shows a fixed-size, always-on-top 300x80 dialog with a centred wait message; it has no title-bar
 * buttons and no taskbar entry, so it stays up until the code that opened it closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OPCClient
{
    /// <summary>
    /// Окно "Подождите", показывается пока программа ждет окончания потоков или сохраняет проект.
    /// </summary>
    public class FormWait : Form
    {
        private Label label1;

        public FormWait()
        {
            this.label1 = new Label();
            // Dock Fill together with MiddleCenter centres the message across the whole client
            // area.
            this.label1.Dock = DockStyle.Fill;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Text = "Подождите, идет выполнение операции...";
            this.ClientSize = new Size(300, 80);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "Сообщение программы";
        }
    }
}
