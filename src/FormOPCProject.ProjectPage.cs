/*
 * Handles the project-related controls of the OPC project form. It covers tree searches started
 * with Enter, the choice of the graph/data time range through GraphDateBeg, GraphDateEnd and
 * EnterMode, export and monthly-report commands, and the DGVProjRead grid that shows which
 * archives of each instrument are marked for reading. When the project tab opens, the grid is
 * rebuilt: one row per archive (HDA) top node, then real-time (DA) top nodes merged into those
 * rows by OrigName. Each cell's Tag holds the TreeData of the matching archive child node. Check
 * boxes, cell edits and the bulk "select column" handlers write BSelRead 1 or 0 back into those
 * shared TreeData objects, so the grid is only a view of the flags. Cells with a null Tag are
 * painted gray and skipped by every bulk handler.
 */
using NPlot;         //Пакет для работы с графиками
using OPCClient.LibUtil;
using OPCClient.OPC_Lib;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace OPCClient
{
    //Класс имеет все данные, необходимые для работы с проектом приборов
    //Проект включает в себя данные как для работы с DA так и для HDA проектов
    /// <summary>
    /// Форма поддерживает работу с проектом OPC-сервера
    /// </summary>
    public partial class FormOPCProject : Form
    {
        /// <summary>
        /// Signature for a callback that takes one integer request status.
        /// </summary>
        private delegate void SetStatusRCallback(int CStatusReq);
        /// <summary>
        /// Signature for a callback that takes a tree node's TreeData together with a RetValue.
        /// </summary>
        private delegate void SetTextCallback(TreeData pData, RetValue pValue);


        /// <summary>
        /// Обработка поиска в дереве архивного узла
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TBSeekHDA_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search; other keys pass through to the text box unchanged.
            if (e.KeyCode == Keys.Enter)
            {
                // The search starts at the first root of the archive tree and uses the box text as
                // typed. An empty tree makes Nodes[0] throw before any search runs.
                FindPriborHDA(TBSeekHDA.Text, TVHDAItem.Nodes[0]);
            }
        }

        /// <summary>
        /// Поиск в оперативном дереве
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TBSeekDA_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Enter-only rule as the archive search box, applied to the real-time tree.
            if (e.KeyCode ==  Keys.Enter)
            {
                // Starts FindPriborDA from the first root of the real-time tree, so that tree must
                // have at least one node.
                FindPriborDA(TBSeekDA.Text, TVDAItem.Nodes[0]);
            }
        }


        /// <summary>
        /// По двойному клику перевести курсор на узел
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGVHDALastTime_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (RowIndex -1) is skipped.
            if (e.RowIndex >= 0)
            {
                // The first column holds the instrument name that is matched against tree node
                // text. A null cell value would throw on ToString.
                string st = DGVHDALastTime.Rows[e.RowIndex].Cells[0].Value.ToString();
                // Only the first archive project entry is searched, through the tree node it keeps
                // in pNode.
                OPC_ProjectHDA T = CurProject.CArrayHDA[0];
                TreeNode Node = T.pNode;
                // Only direct children are compared, not deeper levels. The first child with
                // exactly equal text wins and the loop stops. With no match, the main tree
                // selection stays as it was.
                for (int j = 0; j < Node.Nodes.Count; j++)
                {
                    if (Node.Nodes[j].Text == st)
                    {
                        // Setting SelectedNode in the main tree moves the cursor to the
                        // instrument, which raises that tree's selection handling.
                        TWTreeMain.SelectedNode = Node.Nodes[j];
                        break;
                    }
                }
            }
        }

        //Следующие обработчики связаны с установкой индикации 
        // последнего выбора в области интервала чтения данных
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Выбрать месяц
            GBOneDayM.ForeColor = Color.DarkRed;
            // The chosen group box is highlighted in dark red and the other two are reset to
            // black, so only one way of entering the range looks active at a time.
            GBPeriod.ForeColor = Color.Black;
            GBInterval.ForeColor = Color.Black;
            // EnterMode 1 is set by all three range handlers in this file, whichever way the range
            // was entered.
            EnterMode = 1;
            // The combo index is zero-based, so index 0 becomes month 1. For example, index 9
            // gives n = 10.
            int n = 1 + CBMonthSelect.SelectedIndex;
            // The year starts as the current year and may be moved back one year below.
            int year = DateTime.Today.Year;

            // A month not later than the current month is taken from this year. A later month has
            // not happened yet this year, so it is taken from the previous year. Example: if today
            // is in March and n is 10, then 10 > 3 and the range falls in October of last year.
            if (n <= DateTime.Today.Month)
            {
                // The range runs from midnight on the 1st to 23:59:00 on the last day. DaysInMonth
                // gives 29 for February in a leap year.
                GraphDateBeg = new DateTime(year, n, 1);
                // Unlike the period and single-day modes, which end at midnight of the next day,
                // this end stops at 23:59:00 of the last day.
                GraphDateEnd =
                    new DateTime(year, n, DateTime.DaysInMonth(year, n), 23, 59, 0);
            }
            else
            {
                // Moving back one year keeps the chosen month in the past. January always takes
                // the first branch, so this branch never needs a year rollover.
                year = year - 1;
                GraphDateBeg = new DateTime(year, n, 1);
                GraphDateEnd =
                    new DateTime(year, n, DateTime.DaysInMonth(year, n), 23, 59, 0);

            }
        }


        private void TBHoursDataBranch_TextChanged(object sender, EventArgs e)
        {
        }

        private void DTPReqDateBeg_ValueChanged(object sender, EventArgs e)
        {
            // Only the date parts are kept, so a time part left in the pickers does not shift the
            // range.
            GraphDateBeg = DTPReqDateBeg.Value.Date;
            // The end is midnight after the end picker's day, so that whole day is included.
            // Example: begin on the 5th and end on the 7th give the range from 00:00 of the 5th to
            // 00:00 of the 8th, which is three full days.
            GraphDateEnd = DTPReqDateEnd.Value.Date.AddDays(1);
            // Highlights the period box and resets the other two, the same pattern as the month
            // selector.
            GBPeriod.ForeColor = Color.DarkRed;
            GBInterval.ForeColor = Color.Black;
            GBOneDayM.ForeColor = Color.Black;
            EnterMode = 1;
        }

        private void dateTimePicker3_ValueChanged(object sender, EventArgs e)
        {
            // Both ends come from the single-day picker, so the range is exactly one day, from
            // midnight to the next midnight.
            GraphDateBeg = DTPOneDay.Value.Date;
            GraphDateEnd = DTPOneDay.Value.Date.AddDays(1);
            // Highlights the one-day/month box; the month selector shares this same box.
            GBOneDayM.ForeColor = Color.DarkRed;
            GBPeriod.ForeColor = Color.Black;
            GBInterval.ForeColor = Color.Black;

            EnterMode = 1;
        }
        private void DTPReqDateBeg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key character 13 is carriage return, which is what the Enter key produces.
            if (e.KeyChar == 13)
            {
                // Starts the data request as if its button had been pressed. The sender and event
                // arguments passed are null, so that handler must not rely on them.
                BReqData_Click(null, null);
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// По нажатию кнопки таблица данных экспортируется в Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BExportExel_Click(object sender, EventArgs e)
        {
            string IniPath1 = "";
            SaveFileDialog DialogFile = new SaveFileDialog();
            if (IniPath1 != "")
            {
                DialogFile.InitialDirectory = IniPath1;
            }
            else
            {
                // Opens the save dialog in the user's Personal (documents) folder.
                DialogFile.InitialDirectory
                     = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            // The filter restricts the choice to .xls files.
            DialogFile.Filter = "Лист Excel (*.xls)|*.xls";
            // Cancelling the dialog exports nothing.
            if (DialogFile.ShowDialog(this) == DialogResult.OK)
            {
                // The DGVDataBranch grid is written, together with MyNode, to the chosen file
                // name.
                var Ex = new ExportSQLLite();
                Ex.ExportDGVToExcel(MyNode, DGVDataBranch, DialogFile.FileName);
            }
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CBVedomElf_CheckedChanged(object sender, EventArgs e)
        {
            // The master check box state is copied to the matching list items. Items that do not
            // match keep their own check state.
            bool f = CBVedomElf.Checked;
            for (int j = 0; j < LVRepMonth.Items.Count; j++)
            {
                ListViewItem myListViewItem = LVRepMonth.Items[j];
                // The match is a case-insensitive substring test on the item text for "эльф", done
                // with culture-sensitive ToLower.
                if (myListViewItem.Text.ToLower().IndexOf("эльф") >= 0)
                {
                    myListViewItem.Checked = f;
                }
            }
        }
        private void CBVedomKompakt_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the previous handler, for items whose text contains "компакт".
            bool f = CBVedomKompakt.Checked;
            for (int j = 0; j < LVRepMonth.Items.Count; j++)
            {
                ListViewItem myListViewItem = LVRepMonth.Items[j];
                // Case-insensitive substring test for "компакт". An item containing both words is
                // affected by both master boxes.
                if (myListViewItem.Text.ToLower().IndexOf("компакт") >= 0)
                {
                    myListViewItem.Checked = f;
                }
            }
        }

        /// <summary>
        /// Срабатывае при изменении закладки проекта
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TCProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeNode Node;
            TreeNode NodeDA;
            TreeData PData;
            //Установка данных в закладку "Проект"
            if (TCProject.TabPages[TCProject.SelectedIndex] == PageProjRead)
            {
                // The grid is cleared and rebuilt on every visit to this tab. Check states survive
                // only through the BSelRead flags kept in the TreeData objects.
                int NP = CurProject.TopNodeHDA.Nodes.Count;
                int i;
                // CStyle starts at 1 and flips before each added row, so the first row is white,
                // the second gray, and so on. The value carries on into the real-time loop so rows
                // added there keep alternating.
                int CStyle = 1;
                DGVProjRead.Rows.Clear();

                //Цикл по архивным данным
                for (i = 0; i < NP; ++i)
                {
                    CStyle = 1 - CStyle;
                    Node = CurProject.TopNodeHDA.Nodes[i];
                    // Rows.Add returns the new row index, and that index is used for every cell
                    // written below.
                    int Nr = DGVProjRead.Rows.Add();
                    DGVProjRead.Rows[Nr].Cells["PriborName"].Value =
                        CurProject.TopNodeHDA.Nodes[i].Text;
                    PData = (TreeData)Node.Tag;
                    if (CStyle == 1)
                    {
                        DGVProjRead.Rows[Nr].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                    }
                    // The row Tag holds the instrument's own TreeData. The real-time loop below
                    // reads it to find rows by OrigName.
                    DGVProjRead.Rows[Nr].Tag = PData;
                    //**************************************
                    //"pOper" - Оперативные
                    string st1 = "pOper";
                    // FindMonthNode is asked for the archive child labelled "оперативный". A null
                    // result means the instrument has no such archive.
                    NodeDA = CurProject.FindMonthNode(Node, "оперативный");
                    if (NodeDA != null)
                    {
                        // The cell Tag links the check box to that archive's TreeData. Edits and
                        // bulk handlers read this Tag to update the flag.
                        DGVProjRead.Rows[Nr].Cells[st1].Tag = NodeDA.Tag;
                        PData = (TreeData)NodeDA.Tag;
                        // Zero shows as unchecked. Any non-zero flag shows as checked and is
                        // rewritten to exactly 1.
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        // A null Tag makes the cell paint gray and keeps every selection handler
                        // off it.
                        DGVProjRead.Rows[Nr].Cells["pOper"].Tag = null;
                    }
                    //"pHour" - Часовые
                    st1 = "pHour";
                    // Same pattern for the hourly archive column, labelled "почасовой архив".
                    NodeDA = CurProject.FindMonthNode(Node, "почасовой архив");
                    if (NodeDA != null)
                    {
                        DGVProjRead.Rows[Nr].Cells["pHour"].Tag = NodeDA.Tag;
                        PData = (TreeData)NodeDA.Tag;
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        DGVProjRead.Rows[Nr].Cells["pHour"].Tag = null;
                    }
                    //"pDay" - Посуточные
                    st1 = "pDay";
                    // Same pattern for the daily archive column, labelled "посуточный архив".
                    NodeDA = CurProject.FindMonthNode(Node, "посуточный архив");
                    if (NodeDA != null)
                    {
                        DGVProjRead.Rows[Nr].Cells["pDay"].Tag = NodeDA.Tag;
                        PData = (TreeData)NodeDA.Tag;
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        DGVProjRead.Rows[Nr].Cells["pDay"].Tag = null;
                    }
                    //"pMonth" - Помесячные
                    st1 = "pMonth";
                    // Same pattern for the monthly archive column, labelled "помесячный архив".
                    NodeDA = CurProject.FindMonthNode(Node, "помесячный архив");
                    if (NodeDA != null)
                    {
                        DGVProjRead.Rows[Nr].Cells["pMonth"].Tag = NodeDA.Tag;
                        PData = (TreeData)NodeDA.Tag;
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        DGVProjRead.Rows[Nr].Cells["pMonth"].Tag = null;
                    }
                    //"ColIntegr" - Интегратор
                    st1 = "ColIntegr";
                    // Same pattern for the integrator column, labelled "интегратор".
                    NodeDA = CurProject.FindMonthNode(Node, "интегратор");
                    if (NodeDA != null)
                    {
                        DGVProjRead.Rows[Nr].Cells["ColIntegr"].Tag = NodeDA.Tag;
                        PData = (TreeData)NodeDA.Tag;
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        DGVProjRead.Rows[Nr].Cells["ColIntegr"].Tag = null;
                    }
                    //Hourerr - Часовые аварийные
                    st1 = "pError";
                    // Same pattern for the hourly emergency archive, labelled "почасовой
                    // аварийный". The value written first is replaced by the BSelRead check just
                    // below.
                    NodeDA = CurProject.FindMonthNode(Node, "почасовой аварийный");
                    if (NodeDA != null)
                    {
                        DGVProjRead.Rows[Nr].Cells["pError"].Value = true;
                        DGVProjRead.Rows[Nr].Cells["pError"].Tag = NodeDA.Tag;
                        PData = (TreeData)NodeDA.Tag;
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        DGVProjRead.Rows[Nr].Cells["pError"].Tag = null;
                    }
                    //HDaily - Посуточные аварийные
                    st1 = "ColErrDay";
                    // Same pattern for the daily emergency archive, labelled "посуточный
                    // аварийный".
                    NodeDA = CurProject.FindMonthNode(Node, "посуточный аварийный");
                    if (NodeDA != null)
                    {
                        DGVProjRead.Rows[Nr].Cells["ColErrDay"].Value = true;
                        DGVProjRead.Rows[Nr].Cells["ColErrDay"].Tag = NodeDA.Tag;
                        PData = (TreeData)NodeDA.Tag;
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        DGVProjRead.Rows[Nr].Cells["ColErrDay"].Tag = null;
                    }
                    //Messages - Журнал сообщений
                    st1 = "ColMess";
                    // Same pattern for the message journal, labelled "журнал сообщений".
                    NodeDA = CurProject.FindMonthNode(Node, "журнал сообщений");
                    if (NodeDA != null)
                    {
                        DGVProjRead.Rows[Nr].Cells["ColMess"].Value = true;
                        DGVProjRead.Rows[Nr].Cells["ColMess"].Tag = NodeDA.Tag;
                        PData = (TreeData)NodeDA.Tag;
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        DGVProjRead.Rows[Nr].Cells["ColMess"].Tag = null;
                    }

                }//Конец цикла по архивным данным


                //Цикл по данным реального времени
                NP = CurProject.TopNodeDA.Nodes.Count;
                // Each real-time top node is merged into an existing row with the same OrigName,
                // or gets a new row of its own.
                for (i = 0; i < NP; ++i)
                {
                    NodeDA = CurProject.TopNodeDA.Nodes[i];
                    TreeData DBranch = (TreeData)NodeDA.Tag;
                    TreeData DBranch1;
                    //Признак того, что такой прибор не найден в массиве архивных
                    int NetNode = 0;
                    int l;
                    int Nr = 0;
                    // The row count is read again for each node, so rows added by earlier
                    // real-time nodes can also be matched.
                    int cc = DGVProjRead.Rows.Count;
                    //Цикл по линиям таблицы оповещения - поиск строки с именем NodeDA
                    for (l = 0; l < cc; l++)
                    {
                        // Every row gets a Tag before this point, so the cast reads the TreeData
                        // of either an archive or a real-time instrument.
                        DBranch1 = (TreeData)DGVProjRead.Rows[l].Tag;
                        // Names are compared as strings through ToString, which is an exact,
                        // case-sensitive match.
                        if (DBranch1.OrigName.ToString() == DBranch.OrigName.ToString())
                        {
                            Nr = l;
                            NetNode = 1;
                            break;
                        }
                    }
                    //Если от приборы нет в массиве архивных, то создаем его
                    if (NetNode == 0)
                    {
                        // A new row continues the colour alternation kept from the archive loop.
                        CStyle = 1 - CStyle;
                        Nr = DGVProjRead.Rows.Add();
                        DGVProjRead.Rows[Nr].Cells["PriborName"].Value =
                            CurProject.TopNodeDA.Nodes[i].Text;
                        if (CStyle == 1)
                        {
                            DGVProjRead.Rows[Nr].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                        }
                    }
                    PData = (TreeData)NodeDA.Tag;
                    // The row Tag is replaced by the real-time TreeData, even for a matched
                    // archive row. Later matches still work because matched rows share the same
                    // OrigName.
                    DGVProjRead.Rows[Nr].Tag = PData;

                    //"pCur" - Текущие мнгновенные
                    DGVProjRead.Rows[Nr].Cells["pCur"].Value = false;
                    string st1 = "pCur";
                    // The child labelled "мгновенные" is tried first, and "текущие" is used only
                    // when that is missing.
                    Node = CurProject.FindMonthNode(NodeDA, "мгновенные");
                    if (Node == null)
                    {
                        Node = CurProject.FindMonthNode(NodeDA, "текущие");
                    }
                    if (Node != null)
                    {
                        DGVProjRead.Rows[Nr].Cells["pCur"].Tag = Node.Tag;
                        PData = (TreeData)Node.Tag;
                        // Same flag rule as the archive columns: zero shows unchecked, non-zero
                        // shows checked and is rewritten to 1.
                        if (PData.BSelRead == 0)
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = false;
                        }
                        else
                        {
                            DGVProjRead.Rows[Nr].Cells[st1].Value = true;
                            PData.BSelRead = 1;
                        }
                    }
                    else
                    {
                        // Without either child, the null Tag grays out the current-values cell for
                        // this instrument.
                        DGVProjRead.Rows[Nr].Cells["pCur"].Tag = null;
                    }
                }
                //Конец цикла по узлам DA
                //Конец установки данных в закладку "Проект"
            }
            //Установка выпадающего списка ведомостей
            else if (TCProject.TabPages[TCProject.SelectedIndex] == PageVed)
            {
                //Выбираем только Эльфы и Компакты
                int NP = CurProject.TopNodeHDA.Nodes.Count;
                // The report list is rebuilt on every visit, first from archive instruments and
                // then from real-time ones.
                LVRepMonth.Items.Clear();
                int i;
                for (i = 0; i < NP; i++)
                {
                    Node = CurProject.TopNodeHDA.Nodes[i];
                    // Only instruments whose lower-cased name contains "эльф" or "компакт" are
                    // listed.
                    if (Node.Text.ToLower().IndexOf("эльф") >= 0 ||
                        Node.Text.ToLower().IndexOf("компакт") >= 0)
                    {
                        ListViewItem Vit = new ListViewItem(Node.Text);
                        // Each list item's Tag holds the instrument node's TreeData.
                        Vit.Tag = Node.Tag;
                        LVRepMonth.Items.Add(Vit);
                    }
                }

                //Пробегаем по DA списку
                NP = CurProject.TopNodeDA.Nodes.Count;
                for (i = 0; i < NP; i++)
                {
                    Node = CurProject.TopNodeDA.Nodes[i];
                    if (Node.Text.ToLower().IndexOf("эльф") >= 0 ||
                        Node.Text.ToLower().IndexOf("компакт") >= 0)
                    {
                        //Выполняем поиск этого прибора в LVRepMonth
                        int NL = LVRepMonth.Items.Count;
                        int IsFind = 0;
                        for (int k = 0; k < NL; k++)
                        {
                            ListViewItem myListViewItem = LVRepMonth.Items[k];
                            // Duplicates are found by exact, case-sensitive text, unlike the
                            // case-insensitive name filter above.
                            if (myListViewItem.Text == Node.Text)
                            {
                                IsFind = 1;
                                break;
                            }
                        }
                        if (IsFind == 0)
                        {
                            ListViewItem Vit = new ListViewItem(Node.Text);
                            Vit.Tag = Node.Tag;
                            LVRepMonth.Items.Add(Vit);
                        }
                    }
                }
            }
        }

        private void DGVProjRead_Resize(object sender, EventArgs e)
        {
            // The first column takes whatever width the fixed 459 pixels for the other columns
            // leave, but no less than its minimum width when the grid is narrower than that.
            DGVProjRead.Columns[0].Width = Math.Max(DGVProjRead.Columns[0].MinimumWidth, DGVProjRead.Width - 459);
        }

        private void DGVProjRead_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void DGVProjRead_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

        }

        private void CBAllPribor_CheckedChanged(object sender, EventArgs e)
        {
            //Отметить все приборы
            int j;
            int k;
            int CRow = DGVProjRead.Rows.Count;
            // Columns 1 to 9 of every row are set to the master state. Cells without a Tag are
            // skipped.
            bool BSelect = CBAllPribor.Checked;
            for (j = 0; j < CRow; j++)
            {
                for (k = 1; k <= 9; k++)
                {
                    if (DGVProjRead.Rows[j].Cells[k].Tag != null)
                    {
                        DGVProjRead.Rows[j].Cells[k].Value = BSelect;
                        TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[k].Tag;
                        // BSelRead is set to exactly 1 or 0 so that it matches the check box
                        // shown.
                        if (BSelect)
                        {
                            pData.BSelRead = 1;
                        }
                        else
                        {
                            pData.BSelRead = 0;
                        }
                    }
                }
            }

            // Setting Checked in code raises CheckedChanged but not Click. Only per-column
            // handlers attached to CheckedChanged run again and repeat their column.
            CbCurrPrb.Checked = BSelect;
            CBHourPrb.Checked = BSelect;
            CBDayPrb.Checked = BSelect;
            CBMonthPrb.Checked = BSelect;
            CBOperPrb.Checked = BSelect;
            CBErrPrb.Checked = BSelect;
            CBJournalRead.Checked = BSelect;
        }

        /// <summary>
        /// Отметить все параметры типа минута
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbCurrPrb_CheckedChanged(object sender, EventArgs e)
        {
            int j;
            //Отметить все текущие параметры С НАЧАЛОМ отработки
            int CRow = DGVProjRead.Rows.Count;
            bool BSelect = CbCurrPrb.Checked;
            for (j = 0; j < CRow; j++)
            {
                // Column 1 is addressed by position, so reordering grid columns would change which
                // archive this box controls.
                if (DGVProjRead.Rows[j].Cells[1].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[1].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[1].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else
                    {
                        pData.BSelRead = 0;
                    }
                }
            }
        }

        private void BPrintVedom_Click(object sender, EventArgs e)
        {
            // Builds the monthly report through the project object.
            CurProject.DoReportMonth();
        }

        private void BSetVedom_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.InitialDirectory
                = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            OpenFileDialog1.Filter = "Отчет FastReport  (*.fr3)|*.fr3";
            // A non-empty InitRepPath replaces the Personal folder as the starting directory.
            if (CurProject.CProjectLib.InitRepPath != "")
            {
                OpenFileDialog1.InitialDirectory = CurProject.CProjectLib.InitRepPath;
            }
            // Only a confirmed choice changes MonthVedPath. Cancelling keeps the previous
            // template.
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = OpenFileDialog1.FileName;
                CurProject.CProjectLib.MonthVedPath = FileName;
            }
        }

        //Разрабатываем текущую ведомость за месяц
        private void BeditVedom_Click(object sender, EventArgs e)
        {
            // Loads the template stored in MonthVedPath and opens it in the report designer.
            FastReport.TfrxReportClass Rpt = new FastReport.TfrxReportClass();
            Rpt.LoadReportFromFile(CurProject.CProjectLib.MonthVedPath);
            Rpt.DesignReport();
        }

        //Создать новый отчет за месяц
        private void BCreateVedom_Click(object sender, EventArgs e)
        {
            string FullFile = "MonthVed";
            // The source template MonthVed.fr3 is read from a Reports folder next to the
            // executable.
            string Build = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Reports";
            FullFile = Build + "\\" + FullFile + ".fr3";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory
                = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "Отчет Пример Експресс 3 (*.fr3)|*.fr3";
            saveFileDialog.Title = "Выберите имя ведомости за месяц";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = saveFileDialog.FileName;
                // File.Copy overwrites an existing target because its third argument is true. It
                // throws if the source template is missing.
                System.IO.File.Copy(FullFile, FileName, true);
                // The label and MonthVedPath both point to the new copy, so later design and print
                // actions use it.
                LMonthVed.Text = FileName;
                CurProject.CProjectLib.MonthVedPath = FileName;
            }
            // The project is marked as changed whether or not the dialog was confirmed.
            CurProject.ProjectChange = 1;
        }


        //Подсчет количества приборво в проекте
        public void CalcCountPrb()
        {
            int i;
            // The count starts with all archive instruments. Real-time instruments are added only
            // when their OrigName matches no archive top node.
            int NumArh = CurProject.TopNodeHDA.Nodes.Count;
            int k;
            int Nda = NumArh;

            //Цикл по текущим - зенесение в общий список не найденного
            int NP = CurProject.TopNodeDA.Nodes.Count;
            for (i = 0; i < NP; i++)
            {
                TreeData Data1;
                TreeData Data2;
                int IsFind = 0;
                // Each real-time instrument's TreeData is compared only against archive nodes, not
                // against other real-time nodes.
                Data1 = (TreeData)
                    CurProject.TopNodeDA.Nodes[i].Tag;
                //Цикл сравнения
                for (k = 0; k < Nda; k++)
                {
                    Data2 = (TreeData)CurProject.TopNodeHDA.Nodes[k].Tag;
                    //Если совпадают - то выше
                    if (Data1.OrigName == Data2.OrigName)
                    {
                        IsFind = 1;
                        break;
                    }
                }
                //Если не найден - то в общий список
                if (IsFind == 0)
                {
                    // Example: 3 archive nodes and 4 real-time nodes, 2 of which match, give 3 + 2
                    // = 5.
                    NumArh++;
                }
            }

            // The result is shown in the main form's status bar label.
            CurProject.CProjectLib.CMainForm.TSPLCount.Text = "Количество приборов в проекте: "
                 + NumArh.ToString();
        }

        private void BHDARefresh_Click(object sender, EventArgs e)
        {
            // Recomputes the last archive timestamps through BuildLastTimeHDA.
            BuildLastTimeHDA();
        }

        private void DGVProjRead_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //Ограничения на выбор поля статуса
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex > 0)
                {
                    // A cell with no archive TreeData is filled with solid gray.
                    if (DGVProjRead.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null)
                    {
                        Brush gridBrush = Brushes.Gray;
                        e.PaintBackground(e.CellBounds, false);
                        e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                        // Handled = true stops the default painting, so no check box is drawn in
                        // the gray cell.
                        e.Handled = true;
                    }
                }
            }
        }

        private void DGVProjRead_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void DGVProjRead_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only selection columns are handled; column 0 holds the instrument name.
            if (e.ColumnIndex > 0)
            {
                if (DGVProjRead.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                {
                    object V;
                    bool Val;
                    TreeData pData;
                    pData = (TreeData)
                        DGVProjRead.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
                    // A null value leaves the flag unchanged. A non-null value must be a bool for
                    // the cast to succeed.
                    V = DGVProjRead.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (V != null)
                    {
                        Val = (bool)V;
                        if (Val)
                        {
                            // The edited check state is written back as 1 or 0 into the linked
                            // TreeData.
                            pData.BSelRead = 1;
                        }
                        else
                        {
                            pData.BSelRead = 0;
                        }
                    }
                }
            }
        }

        private void DGVProjRead_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void DGVProjRead_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ending the edit on mouse release commits a check box click at once, so CellEndEdit
            // updates BSelRead without the user leaving the cell.
            DGVProjRead.EndEdit();
        }

        /// <summary>
        /// Отметить все параметры типа Часы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CBHourPrb_Click(object sender, EventArgs e)
        {
            int j;
            //Отметить все текущие параметры С НАЧАЛОМ отработки
            int CRow = DGVProjRead.Rows.Count;
            // Column 3 is addressed by position. The handler runs on Click, so it does not run
            // when the select-all box sets Checked in code.
            bool BSelect = CBHourPrb.Checked;
            for (j = 0; j < CRow; j++)
            {
                if (DGVProjRead.Rows[j].Cells[3].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[3].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[3].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else
                    {
                        pData.BSelRead = 0;
                    }
                }
            }
        }

        private void CBDayPrb_Click(object sender, EventArgs e)
        {
            int j;
            //Отметить все текущие параметры С НАЧАЛОМ отработки
            int CRow = DGVProjRead.Rows.Count;
            // Column 4 is addressed by position, with the same click-only behavior.
            bool BSelect = CBDayPrb.Checked;
            for (j = 0; j < CRow; j++)
            {
                if (DGVProjRead.Rows[j].Cells[4].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[4].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[4].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else
                    {
                        pData.BSelRead = 0;
                    }
                }
            }
        }

        private void CBMonthPrb_Click(object sender, EventArgs e)
        {
        //Отметить все текущие параметры С НАЧАЛОМ отработки
        int j;
            //Отметить все текущие параметры С НАЧАЛОМ отработки
            int CRow = DGVProjRead.Rows.Count;
            // This box drives two columns, 5 and 6, each checked for its own Tag.
            bool BSelect = CBMonthPrb.Checked;
            for (j = 0; j < CRow; j++)
            {
                if (DGVProjRead.Rows[j].Cells[5].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[5].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[5].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else
                    {
                        pData.BSelRead = 0;
                    }
                }
                if (DGVProjRead.Rows[j].Cells[6].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[6].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[6].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else
                    {
                        pData.BSelRead = 0;
                    }
                }
            }
        }

        private void CBerrPrb_Click(object sender, EventArgs e)
        {
            //Отметить все текущие параметры С НАЧАЛОМ отработки
            int j;
            //Отметить все текущие параметры С НАЧАЛОМ отработки
            int CRow = DGVProjRead.Rows.Count;
            // This box drives two columns, 7 and 8, each checked for its own Tag.
            bool BSelect = CBErrPrb.Checked;
            for (j = 0; j < CRow; j++)
            {
                if (DGVProjRead.Rows[j].Cells[7].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[7].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[7].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else
                    {
                        pData.BSelRead = 0;
                    }
                }
                if (DGVProjRead.Rows[j].Cells[8].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[8].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[8].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else 
                    {
                        pData.BSelRead = 0;
                    }
                }
            }
        }

        private void CBOperPrb_Click(object sender, EventArgs e)
        {
            //Отметить все оперативные параметры
            int j;
            int CRow = DGVProjRead.Rows.Count;
            // Column 2 is addressed by position and updated for every row that has a linked
            // archive.
            bool BSelect = CBOperPrb.Checked;
            for (j = 0; j < CRow; j++)
            {
                if (DGVProjRead.Rows[j].Cells[2].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[2].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[2].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else
                    {
                        pData.BSelRead = 0;
                    }
                }
            }
        }

        



        /// <summary>
        /// Устанавливает проектный приборов
        /// </summary>
        public void SelProj()
        {
            // Selects the first root of the main tree. An empty tree makes Nodes[0] throw.
            TWTreeMain.SelectedNode = TWTreeMain.Nodes[0];
        }


        /// <summary>
        /// Вычисляет последние даты для текущих ресурсов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BCalcLastDate_Click(object sender, EventArgs e)
        {            
            // NCheckDate is 1 only while the build runs. It is not reset if the build throws.
            NCheckDate = 1;
            // An archive type of 10 takes the per-instrument path; any other type takes the
            // archive path.
            if (MyData.TypeArh == 10)
            {
                BuildLastTimePrb();
            } else {
                BuildLastTimeArh();
            }
            NCheckDate = 0;

        }

        private void TCDataBase_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        //Чтение всех значений устройств в качестве начального клика
        private void BReadBlank_Click(object sender, EventArgs e)
        {
            // Asks the project to read all device values as the initial read.
            CurProject.ReadNullBlank();
        }

        private void CBErrPrb_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CBJournalRead_CheckedChanged(object sender, EventArgs e)
        {
            int j;
            //Отметить все текущие параметры С НАЧАЛОМ отработки
            int CRow = DGVProjRead.Rows.Count;
            // Column 9 is addressed by position. This handler runs on CheckedChanged, so the
            // select-all box triggers it again.
            bool BSelect = CBJournalRead.Checked;
            for (j = 0; j < CRow; j++)
            {
                // Only rows with a linked archive in column 9 are changed; gray cells are left
                // alone.
                if (DGVProjRead.Rows[j].Cells[9].Tag != null)
                {
                    DGVProjRead.Rows[j].Cells[9].Value = BSelect;
                    TreeData pData = (TreeData)DGVProjRead.Rows[j].Cells[9].Tag;
                    if (BSelect)
                    {
                        pData.BSelRead = 1;
                    }
                    else
                    {
                        pData.BSelRead = 0;
                    }
                }
            }
        }

        private void DGVDataBranch_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }
    }
}
