/*
 * Exports project data in two independent ways. ExexExport asks for a file name and calls
 * ExportToFile. ExportToFile recreates the SQLite file, creates its four tables and sets up the
 * shared dataset and adapters. Inside one transaction, ExportToFile then calls ExportNode, which
 * walks the tree recursively: for each ticked tag it loads the stored readings into the shared
 * tables and copies them row by row through Exec. ExportDGVToExcel builds an Excel XML sheet from
 * a grid as text and does not use any of that state.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using OPCClient.DataSets;

namespace OPCClient.LibUtil
{
    /// <summary>
    /// Выгрузка данных проекта: в файл SQLite (отмеченные узлы дерева) и в лист Excel (таблица данных узла)
    /// </summary>
    public class ExportSQLLite
    {
        /// <summary>
        /// When this is set, its Data adapter is reused; when it is null, ExportToFile creates a
        /// new one.
        /// </summary>
        public AccessBase CBase;

        // Чтение показаний проекта при выгрузке
        private DataSetBase CDS;
        /// <summary>
        /// ExportToFile reassigns these on every call, and ExportNode depends on that having
        /// happened first.
        /// </summary>
        private DataSets.DataSetBaseTableAdapters.DataTableAdapter CDataTA;
        private DataSets.DataSetBaseTableAdapters.DDataTableAdapter CDDataTA;
        private DataSets.DataSetBaseTableAdapters.TextDataTableAdapter CTextTA;

        /// <summary>
        /// Writes the stored readings of every tag of the ticked nodes under pNode (a ticked branch
        /// with all its tags, the hidden ones included) to an SQLite database file the user chooses:
        /// Data, DData, TextData and the tags themselves (Items).
        /// </summary>
        public void ExexExport(TreeNode pNode)
        {
            SaveFileDialog DialogFile = new SaveFileDialog();
            DialogFile.Filter = "База SQLite (*.db)|*.db";
            if (DialogFile.ShowDialog() != DialogResult.OK) return;
            int Count = ExportToFile(pNode, DialogFile.FileName);
            MessageBox.Show("Выгружено значений: " + Count.ToString(), "Экспорт");
        }

        public int ExportToFile(TreeNode pNode, string FileName)
        {
            // The old file is removed so that the CREATE TABLE statements below do not meet tables
            // that already exist.
            if (File.Exists(FileName)) File.Delete(FileName);
            CDS = new DataSetBase();
            CDataTA = (CBase != null) ? CBase.CDataTA : new DataSets.DataSetBaseTableAdapters.DataTableAdapter();
            CDDataTA = new DataSets.DataSetBaseTableAdapters.DDataTableAdapter();
            CTextTA = new DataSets.DataSetBaseTableAdapters.TextDataTableAdapter();
            int Count = 0;
            using (SqliteConnection Conn = new SqliteConnection("Data Source=" + FileName))
            {
                Conn.Open();
                // ID takes the tag's DBCode, so two exported nodes with the same DBCode break the
                // primary key and the export fails.
                Exec(Conn, "CREATE TABLE Items (ID INTEGER PRIMARY KEY, Name TEXT)", null);
                foreach (string Table in new string[] { "Data", "DData", "TextData" })
                {
                    // Value has no declared type, so SQLite keeps each reading with its own type
                    // (integer, real or text).
                    Exec(Conn, "CREATE TABLE " + Table + " (ItemID INTEGER, Time DATETIME, LocalTime DATETIME, Value, Quality INTEGER)", null);
                }
                // Every insert belongs to one transaction that commits only after the whole tree
                // is done; an exception disposes it uncommitted and discards the inserted rows,
                // but the empty tables stay in the file.
                using (SqliteTransaction Tr = Conn.BeginTransaction())
                {
                    // The walk starts with false, so the root's own tick decides whether the
                    // export begins at the root.
                    Count = ExportNode(Conn, pNode, false);
                    Tr.Commit();
                }
            }
            return Count;
        }

        private int ExportNode(SqliteConnection Conn, TreeNode pNode, bool pAll)
        {
            int Count = 0;
            TreeData pData = pNode.Tag as TreeData;
            // Once a node is ticked, true passes to all of its descendants. For example, with a
            // branch ticked and its child unticked, the child's tags are still exported.
            pAll = pAll || pNode.Checked;
            // Only nodes that carry TreeData with a positive DBCode have readings to write; any
            // other node is only passed through.
            if (pAll && pData != null && pData.DBCode > 0)
            {
                int Code = pData.DBCode;
                Exec(Conn, "INSERT INTO Items (ID, Name) VALUES (?, ?)", new object[] { Code, pData.ProjHead + "." + pData.FullName });
                CDataTA.FillByItem(CDS.Data, Code);
                CDDataTA.FillByItemID(CDS.DData, Code);
                // MinValue to MaxValue covers every stored time.
                CTextTA.FillByItemTime(CDS.TextData, Code, DateTime.MinValue, DateTime.MaxValue);
                // Each DataTable's TableName is used as the SQLite target, so it has to match one
                // of the tables created above.
                foreach (DataTable Table in new DataTable[] { CDS.Data, CDS.DData, CDS.TextData })
                {
                    foreach (System.Data.DataRow Row in Table.Rows)
                    {
                        Exec(Conn, "INSERT INTO " + Table.TableName + " (ItemID, Time, LocalTime, Value, Quality) VALUES (?, ?, ?, ?, ?)",
                            new object[] { Code, Row["Time"], Row["LocalTime"], Row["Value"], Row["Quality"] });
                        // The count covers rows from all three tables, and the dialog reports this
                        // total.
                        Count++;
                    }
                }
            }
            // Теги архива - скрытые узлы (TechNodes), как в остальном проекте
            System.Collections.IList CList = (pData == null || pData.TechType == 1) ? (System.Collections.IList)pNode.Nodes : pData.TechNodes;
            foreach (TreeNode Child in CList)
            {
                Count += ExportNode(Conn, Child, pAll);
            }
            return Count;
        }

        /// <summary>
        /// Runs one statement. The Values are bound in order to the positional ? placeholders, and
        /// null means there are no parameters.
        /// </summary>
        private static void Exec(SqliteConnection Conn, string Sql, object[] Values)
        {
            using (SqliteCommand Cmd = new SqliteCommand(Sql, Conn))
            {
                if (Values != null)
                {
                    foreach (object Value in Values)
                    {
                        Cmd.Parameters.Add(new SqliteParameter { Value = Value });
                    }
                }
                Cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the rows shown in pGrid to FileName as an Excel XML workbook (opens in Excel and
        /// other spreadsheet programs), the node's name in the first row, the column headers in the second.
        /// </summary>
        public void ExportDGVToExcel(TreeNode pNode, DataGridView pGrid, string FileName)
        {
            // Every cell is written with type String, so numbers and dates arrive as the text the
            // grid displays.
            StringBuilder Sb = new StringBuilder();
            Sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            Sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            Sb.Append("<Worksheet ss:Name=\"Data\"><Table>\r\n");
            // With a null node, the first row holds a single empty cell.
            AddRow(Sb, new string[] { pNode != null ? pNode.Text : "" });
            int ColCount = pGrid.Columns.Count;
            string[] Cells = new string[ColCount];
            for (int j = 0; j < ColCount; j++) Cells[j] = pGrid.Columns[j].HeaderText;
            AddRow(Sb, Cells);
            foreach (DataGridViewRow Row in pGrid.Rows)
            {
                // Skips the blank placeholder row that the grid shows when it allows new rows.
                if (Row.IsNewRow) continue;
                Cells = new string[ColCount];
                for (int j = 0; j < ColCount; j++) Cells[j] = Convert.ToString(Row.Cells[j].FormattedValue);
                AddRow(Sb, Cells);
            }
            Sb.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
            // Encoding.UTF8 writes a byte-order mark ahead of the XML declaration.
            File.WriteAllText(FileName, Sb.ToString(), Encoding.UTF8);
        }

        private static void AddRow(StringBuilder Sb, string[] Cells)
        {
            Sb.Append("<Row>");
            foreach (string Cell in Cells)
            {
                // Escape replaces markup characters so cell text cannot break the XML, and a null
                // cell becomes an empty one.
                Sb.Append("<Cell><Data ss:Type=\"String\">").Append(System.Security.SecurityElement.Escape(Cell ?? "")).Append("</Data></Cell>");
            }
            Sb.Append("</Row>\r\n");
        }
    }
}
