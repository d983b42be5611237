// Stands in for the OLE DB service components' data-link dialog (namespace MSDASC): a plain
// window that edits the connection string of an ADODB.Connection.
using System.Windows.Forms;

namespace MSDASC
{
    public interface DataLinks
    {
        bool PromptEdit(ref object pADOConnection);
    }

    public class DataLinksClass : DataLinks
    {
        /// <summary>
        /// Shows the connection string for editing; on OK it is stored back and true is returned.
        /// </summary>
        public bool PromptEdit(ref object pADOConnection)
        {
            ADODB.Connection conn = (ADODB.Connection)pADOConnection;
            using (Form f = new Form())
            {
                TextBox tb = new TextBox();
                tb.Text = conn.ConnectionString;
                tb.SetBounds(10, 30, 460, 20);
                Label l = new Label();
                l.Text = "Строка подключения:";
                l.SetBounds(10, 8, 460, 20);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(310, 65, 75, 25);
                Button cancel = new Button();
                cancel.Text = "Отмена";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(395, 65, 75, 25);
                f.Text = "Свойства связи с данными";
                f.ClientSize = new System.Drawing.Size(480, 100);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterScreen;
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                f.Controls.AddRange(new Control[] { l, tb, ok, cancel });
                if (f.ShowDialog() != DialogResult.OK)
                    return false;
                conn.ConnectionString = tb.Text;
                return true;
            }
        }
    }
}
