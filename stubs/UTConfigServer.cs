// Stands in for the OPCDAHDA program's configuration server (coclass of Interop.OPCDAHDA
// IUTConfigServer, ProgID OPCDAHDA.UTConfigServer): it adds and renames meters through a plain
// dialog and deletes them, in the list the DA and HDA server stand-ins serve, and tells its
// version. Starting and ending the server's polling and hiding its tray icon need nothing here.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Interop.OPCDAHDA;

namespace OPCDAHDA
{
    [ComVisible(true)]
    [ProgId("OPCDAHDA.UTConfigServer")]
    [Guid("B158641B-142F-4459-9708-63DA5916BEA6")]
    public class UTConfigServer : IUTConfigServer
    {
        public void fAddPribor(out int pErrors)
        {
            string name = PriborDialog("Добавить прибор", Pribors.Kinds[0], (Pribors.Names.Count + 1).ToString());
            // Отказ или прибор с таким именем уже есть - ошибка 1
            pErrors = 1;
            lock (Pribors.Names)
                if (name != null && !Pribors.Names.Contains(name))
                {
                    Pribors.Names.Add(name);
                    pErrors = 0;
                }
        }

        public void fEditPribor(string PriborName)
        {
            int i;
            lock (Pribors.Names) i = Pribors.Names.IndexOf(PriborName);
            if (i < 0) return;
            string kind = Pribors.KindOf(PriborName);
            string name = PriborDialog("Настройки прибора", kind, PriborName.Substring(kind.Length).Trim().TrimStart('№').Trim());
            lock (Pribors.Names)
                if (name != null && !Pribors.Names.Contains(name)) Pribors.Names[i] = name;
        }

        public void fDelPribor(string PriborName)
        {
            lock (Pribors.Names) Pribors.Names.Remove(PriborName);
        }

        // Приборы заменителя отвечают всегда: потока опроса, который нужно запускать и
        // останавливать, и значка в трее у него нет
        public void ServerHandle()
        {
        }

        public void FTerminateThread()
        {
        }

        public void FHideIconTrey()
        {
        }

        public void GetVer(out string Version)
        {
            Version = "1.0.0.0";
        }

        // Окно прибора: тип и заводской номер; null - отказ. Точка в имени недопустима (разделитель имён элементов)
        private static string PriborDialog(string pCaption, string pKind, string pNumber)
        {
            using (Form f = new Form())
            {
                f.Text = pCaption;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ClientSize = new System.Drawing.Size(300, 110);
                f.MinimizeBox = f.MaximizeBox = false;
                f.TopMost = true;
                ComboBox cb = new ComboBox { Name = "CBKind", DropDownStyle = ComboBoxStyle.DropDownList, Left = 10, Top = 10, Width = 280 };
                cb.Items.AddRange(Pribors.Kinds);
                cb.SelectedItem = Array.IndexOf(Pribors.Kinds, pKind) >= 0 ? pKind : Pribors.Kinds[0];
                TextBox tb = new TextBox { Name = "TBNumber", Left = 10, Top = 40, Width = 280, Text = pNumber };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 130, Top = 75, Width = 75 };
                Button cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Left = 215, Top = 75, Width = 75 };
                f.Controls.AddRange(new Control[] { cb, tb, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog() != DialogResult.OK || tb.Text.Trim() == "") return null;
                return cb.SelectedItem + " №" + tb.Text.Trim().Replace(".", "");
            }
        }
    }
}
