/*
 * Holds the project window's state and the methods the project and OPC server classes call on it,
 * plus handlers that show the tab matching the node picked in the tree. Each project node keeps
 * its TreeData in Tag, and the data points back through pNode. For a server node the configuration
 * tab reads the server's device tree into its own TreeView; Apply keeps only its checked part,
 * moves it under the server node, fills each moved node from its parent and queues the old
 * branches in MDelNode. Status updates and read values from server threads are posted to the UI
 * thread.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Interop.OPCDAHDA;
using OPCClient.LibUtil;
using OPCClient.OPC_Lib;

namespace OPCClient
{
    /// <summary>
    /// Окно проекта: поля, конструктор и методы, которыми пользуются ClProject и OPC_Lib
    /// </summary>
    public partial class FormOPCProject : Form
    {
        public FormOPCProject()
        {
            // The controls exist before the COM object is made, and the object is created
            // late-bound by its ProgID through the Visual Basic CreateObject helper; if the class
            // cannot be created the constructor throws and no window is built.
            InitializeComponent();
            // Конфигурационный сервер OPCDAHDA; ClProject берет его отсюда сразу после создания формы
            MyConfig = (IUTConfigServer)Microsoft.VisualBasic.Interaction.CreateObject("OPCDAHDA.UTConfigServer", "");
        }

        protected override void Dispose(bool disposing)
        {
            // components collects the designer-made non-control parts such as the timers; the
            // controls themselves are released by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Проект, которому принадлежит окно (задает ClProject)
        /// </summary>
        public ClProject CurProject;
        /// <summary>
        /// Конфигурационный сервер приборов
        /// </summary>
        public IUTConfigServer MyConfig;
        /// <summary>
        /// Главное окно программы (для InitPath)
        /// </summary>
        private MainForm CMainForm;

        /// <summary>
        /// Выбранный узел дерева проекта и его данные
        /// </summary>
        public TreeNode MyNode;
        /// <summary>
        /// treeView1_AfterSelect sets both CurData and MyData to the Tag of the selected node, so
        /// after a selection they refer to the same TreeData.
        /// </summary>
        public TreeData CurData;
        public TreeData MyData;

        /// <summary>
        /// Время последнего ответа сервера; BIntRet = 1 - состояние чтения нужно обновить
        /// </summary>
        public DateTime DateRet;
        public int BIntRet;

        /// <summary>
        /// Год первой строки списка годов ведомости
        /// </summary>
        public int BaseYearVed = 2009;

        private FastReport.TfrxReportClass FRep;
        /// <summary>
        /// Способ задания периода данных ветви: 1 - дата, месяц или интервал дат, 2 - число в TBHoursDataBranch
        /// </summary>
        private int EnterMode;
        private int KeyK;
        private int NCheckDate;
        private int PrbDataCode;
        /// <summary>
        /// Следующий код нового свойства; -1 - код еще не получен из базы
        /// </summary>
        private int PropNewCode = -1;
        private string PrbNameTu;
        private ArrayList ListTypeconnected;
        private DateTime GraphDateBeg;
        private DateTime GraphDateEnd;

        /// <summary>
        /// Архивы прибора в порядке колонок таблиц последних записей
        /// </summary>
        private static readonly string[] SArhLast = { "почасовой архив", "посуточный архив", "помесячный архив", "почасовой аварийный", "посуточный аварийный" };

        #region Методы для проекта
        /// <summary>
        /// Список DA-серверов компьютера (Компьютер - Данные)
        /// </summary>
        public void SetListServersDA(string[] pServers, string[] pGuids)
        {
            AddServers(pServers, pGuids, "DA");
        }

        /// <summary>
        /// Список HDA-серверов компьютера (Компьютер - Данные)
        /// </summary>
        public void SetListServersHDA(string[] pServers, string[] pGuids)
        {
            AddServers(pServers, pGuids, "HDA");
        }

        /// <summary>
        /// Appends one row per server with its name, GUID and kind in the first three columns;
        /// pGuids must be at least as long as pServers, or the indexing throws. Rows are added to
        /// whatever the grid already holds, so calling the DA setter and then the HDA setter lists
        /// both kinds in one table, DA first.
        /// </summary>
        private void AddServers(string[] pServers, string[] pGuids, string pType)
        {
            // Списки не заполнены, если главное окно их не запрашивало
            if (pServers == null) return;
            for (int i = 0; i < pServers.Length; i++)
            {
                int Nr = dataGridView3.Rows.Add();
                dataGridView3.Rows[Nr].Cells[0].Value = pServers[i];
                dataGridView3.Rows[Nr].Cells[1].Value = pGuids[i];
                dataGridView3.Rows[Nr].Cells[2].Value = pType;
            }
        }

        // Начало и конец загрузки дерева проекта
        public void BegUpd()
        {
            // BegUpd and EndUpd must be called in pairs: BeginUpdate stops the tree from
            // repainting until the matching EndUpdate, so loading many nodes costs one redraw
            // instead of one per node.
            TWTreeMain.BeginUpdate();
        }

        public void EndUpd()
        {
            TWTreeMain.EndUpdate();
        }

        /// <summary>
        /// Вызывается, когда строки соединения указывают на базу проекта
        /// </summary>
        public void BaseInit()
        {
            // Resetting to -1 makes the next new property code come from the newly attached base
            // rather than continue the previous sequence; the property type table is reloaded for
            // the same reason.
            PropNewCode = -1;
            refPropertyTypeTableAdapter.Fill(dataSetPribor.refPropertyType);
        }

        /// <summary>
        /// Добавляет корневой узел дерева проекта
        /// </summary>
        public TreeNode AddNode(TreeData pData)
        {
            // The link runs both ways: Tag lets handlers cast the node back to TreeData, and pNode
            // lets code holding the data find its node.
            TreeNode NewNode = new TreeNode(pData.Name);
            NewNode.Tag = pData;
            pData.pNode = NewNode;
            TWTreeMain.Nodes.Add(NewNode);
            return NewNode;
        }

        /// <summary>
        /// Добавляет подчиненный узел с именем pName
        /// </summary>
        public TreeNode AddSimpNode(TreeNode pNode, string pName)
        {
            // The new node gets no Tag, so GetStatusReq returns 0 for it and treeView1_AfterSelect
            // stops right after setting CurData to null.
            return pNode.Nodes.Add(pName);
        }

        /// <summary>
        /// Удаляет выбранный узел из дерева и возвращает его данные
        /// </summary>
        public void RemoveNode(out TreeData pData)
        {
            // Works on MyNode, the last node selected in the tree, so a selection must have
            // happened first; the caller receives the data of the node just taken out.
            pData = (TreeData)MyNode.Tag;
            MyNode.Remove();
        }

        /// <summary>
        /// Состояние чтения узла по его листьям: 1, если хоть один лист читается,
        /// иначе последнее ненулевое состояние
        /// </summary>
        public int GetStatusReq(TreeNode pNode)
        {
            // A node without Tag counts as status 0. Worked example: leaves reporting 2, 6 and 0
            // give 6, the last non-zero value met; leaves 2, 1 and 6 give 1 at the second leaf
            // without visiting the third.
            if (pNode == null || pNode.Tag == null) return 0;
            TreeData PData = (TreeData)pNode.Tag;
            // Children come from the visible Nodes when TechType is 1, otherwise from the
            // TechNodes list, which is walked the same way although it does not appear in the
            // tree; a node with no children reports its own StReq.
            IList CList = (PData.TechType == 1) ? (IList)pNode.Nodes : PData.TechNodes;
            if (CList == null || CList.Count == 0) return PData.StReq;
            int Status = 0;
            foreach (TreeNode CNode in CList)
            {
                int CStatus = GetStatusReq(CNode);
                if (CStatus == 1) return 1;
                if (CStatus != 0) Status = CStatus;
            }
            return Status;
        }

        /// <summary>
        /// Показывает состояние чтения; вызывается и из потоков OPC-серверов
        /// </summary>
        public void SetStatusLabel(int CStatusReq)
        {
            // BeginInvoke posts the call to the UI thread and returns at once, so a server thread
            // never waits for the form; the reposted call finds InvokeRequired false and falls
            // through to the label update.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetStatusRCallback(SetStatusLabel), new object[] { CStatusReq });
                return;
            }
            string SStatus;
            // Several codes share one text: 2 and 31 read as data read, 5, 7 and 32 as finished
            // with no data. Any unlisted code shows its number, so 9 gives "Состояние 9".
            switch (CStatusReq)
            {
                case 0: SStatus = "Нет запросов"; break;
                case 1: SStatus = "Идет чтение"; break;
                case 2:
                case 31: SStatus = "Данные считаны"; break;
                case 3: SStatus = "Ожидание данных по подписке"; break;
                case 4: SStatus = "Считывание завершено - нет сохраненных данных за данный период"; break;
                case 5:
                case 7:
                case 32: SStatus = "Считывание завершено - нет данных"; break;
                case 6: SStatus = "Чтение остановлено"; break;
                case 8: SStatus = "Ошибка запроса"; break;
                default: SStatus = "Состояние " + CStatusReq.ToString(); break;
            }
            // The same text goes to the general status label and to the branch page's label, so
            // whichever page is showing stays current.
            LStatus.Text = SStatus;
            LBranchStatusReq.Text = SStatus;
            // Полоса движется, пока идет чтение
            PBRead.Visible = (CStatusReq == 1);
            // Bar and timer are switched together, so any status other than 1 both hides the bar
            // and stops its ticks.
            ProgressTimer.Enabled = (CStatusReq == 1);
        }

        /// <summary>
        /// Добавляет считанное значение в таблицу Компьютер - Данные
        /// </summary>
        public void DGVAdd(string pName, string pValue)
        {
            // Same marshalling as SetStatusLabel, using an Action delegate. Only the first two
            // columns are filled, so these rows leave the kind column empty, unlike the server
            // rows written by AddServers.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string, string>(DGVAdd), new object[] { pName, pValue });
                return;
            }
            int Nr = dataGridView3.Rows.Add();
            dataGridView3.Rows[Nr].Cells[0].Value = pName;
            dataGridView3.Rows[Nr].Cells[1].Value = pValue;
        }

        /// <summary>
        /// Дата последней записи архива или "НЕТ"
        /// </summary>
        private string GetLastTimeText(TreeNode pArhNode)
        {
            // A missing archive node and an archive whose last time comes back as
            // DateTime.MinValue both show "НЕТ"; LastTimeStatus is not looked at, and the last
            // argument is always passed as 0.
            if (pArhNode == null) return "НЕТ";
            DateTime LastTime;
            int LastTimeStatus;
            CurProject.GetLastTimeArh(pArhNode, out LastTime, out LastTimeStatus, 0);
            if (LastTime == DateTime.MinValue) return "НЕТ";
            // ToString uses the current culture's date and time format.
            return LastTime.ToString();
        }

        // Последние записи архивов выбранного прибора
        private void BuildLastTimePrb()
        {
            // The grid always ends with exactly one row; column i shows the archive named
            // SArhLast[i], so the grid's column order must match that array.
            DGVLastDataTime.Rows.Clear();
            int Nr = DGVLastDataTime.Rows.Add();
            for (int i = 0; i < SArhLast.Length; i++)
            {
                // FindMonthNode looks the archive up under the selected device by its name; a null
                // result becomes "НЕТ" through GetLastTimeText.
                DGVLastDataTime.Rows[Nr].Cells[i].Value = GetLastTimeText(CurProject.FindMonthNode(MyNode, SArhLast[i]));
            }
        }

        // Последняя запись выбранного архива
        private void BuildLastTimeArh()
        {
            // MyNode itself is the archive here, since the selection handler calls this only for
            // branches with TypeArh from 1 to 5.
            LLastTime.Text = GetLastTimeText(MyNode);
        }

        // Последние записи архивов всех приборов HDA-сервера
        private void BuildLastTimeHDA()
        {
            // One row per child of MyNode, which has to be the HDA server node. Column 0 holds the
            // device name, so archive columns are shifted by one against SArhLast: SArhLast[2],
            // the monthly archive, lands in column 3.
            DGVHDALastTime.Rows.Clear();
            foreach (TreeNode PNode in MyNode.Nodes)
            {
                int Nr = DGVHDALastTime.Rows.Add();
                DGVHDALastTime.Rows[Nr].Cells[0].Value = PNode.Text;
                for (int i = 0; i < SArhLast.Length; i++)
                {
                    DGVHDALastTime.Rows[Nr].Cells[i + 1].Value = GetLastTimeText(CurProject.FindMonthNode(PNode, SArhLast[i]));
                }
            }
        }
        #endregion

        #region Обработчики формы
        private void FormOPCProject_Load(object sender, EventArgs e)
        {
            // CMainForm is taken from the project's library only when CurProject was assigned
            // before the form loaded; otherwise it stays null.
            if (CurProject != null) CMainForm = CurProject.CProjectLib.CMainForm;
            // Индекс года ведомости отсчитывается от BaseYearVed; список доводится до текущего года
            for (int y = BaseYearVed + CBVedYear.Items.Count; y <= DateTime.Today.Year; y++)
            {
                // Worked example: if the designer list already holds 3 years, the loop starts at
                // BaseYearVed + 3, so each year appears once provided those items are consecutive
                // years from BaseYearVed.
                CBVedYear.Items.Add(y.ToString());
            }
            // Index equals years since BaseYearVed, so a current year of BaseYearVed + 5 selects
            // index 5, which the loop above guarantees exists; the month index is 0 for January.
            CBVedYear.SelectedIndex = DateTime.Today.Year - BaseYearVed;
            CBVedMonth.SelectedIndex = DateTime.Today.Month - 1;
        }

        // Выбор узла дерева проекта: вкладка по типу узла и ее данные
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // MyNode, CurData and MyData are set before the null check, so after picking a node
            // without Tag they hold that node and null, and handlers that test CurData then see
            // nothing selected.
            MyNode = e.Node;
            CurData = (TreeData)MyNode.Tag;
            MyData = CurData;
            if (CurData == null) return;
            // Each Type value from 1 to 6 picks one page of TCCom; any other value leaves the
            // current page showing and only updates the selection fields.
            if (CurData.Type == 1)
            {
                TBProjectName.Text = CurProject.ProjectName;
                TCCom.SelectedTab = PageProject;
            }
            else if (CurData.Type == 2)
            {
                TBCompName.Text = MyNode.Text;
                TCCom.SelectedTab = PageComp;
            }
            else if (CurData.Type == 3)
            {
                TBDAServerName.Text = MyNode.Text;
                // CArrayDA is indexed by the node's MyIndex, so MyIndex must match the server's
                // position in that array; CArrayHDA is used the same way below.
                TBDAFullPeriod.Text = CurProject.CArrayDA[CurData.MyIndex].FullPeriod.ToString();
                // Список приборов сервера читается заново при открытии его закладки
                TVDAItem.Nodes.Clear();
                // The browse list is emptied and the first tab selected, so a later switch to the
                // configuration tab raises SelectedIndexChanged and reads the list anew for this
                // server.
                TCDAServer.SelectedIndex = 0;
                TCCom.SelectedTab = PageServerDA;
            }
            else if (CurData.Type == 4)
            {
                TBHDAServerName.Text = MyNode.Text;
                // The four fields shown come from the live server object, not from the node's
                // stored properties; BApplyHDAProp_Click writes them back to both.
                OPC_ProjectHDA MyOPC = CurProject.CArrayHDA[CurData.MyIndex];
                TBHDAAdvisePeriod.Text = MyOPC.AdvisePeriod.ToString();
                TBHDAFirstHour.Text = MyOPC.FirstIntervalHour.ToString();
                TBHDAFirstDay.Text = MyOPC.FirstIntervalDay.ToString();
                TBHDAFirstMonth.Text = MyOPC.FirstIntervalMonth.ToString();
                TVHDAItem.Nodes.Clear();
                TCHDAServer.SelectedIndex = 0;
                TCCom.SelectedTab = PageServerHDA;
            }
            else if (CurData.Type == 5)
            {
                // Закладка открывается до заполнения таблиц: под Mono показ закладки заново строит строки таблиц
                TCCom.SelectedTab = PageBranch;
                TBBranchName.Text = MyNode.Text;
                // A null or empty report name shows "Не назначен" on its radio button instead of a
                // blank caption.
                RBReport1.Text = (CurData.SReport1 != null && CurData.SReport1 != "") ? CurData.SReport1 : "Не назначен";
                RBReport2.Text = (CurData.SReport2 != null && CurData.SReport2 != "") ? CurData.SReport2 : "Не назначен";
                RBReport3.Text = (CurData.SReport3 != null && CurData.SReport3 != "") ? CurData.SReport3 : "Не назначен";
                // Единица интервала та же, что в GetPeriodtext
                if (CurData.TypeArh == 3 || CurData.TypeArh == 8)
                    LShowPeriod.Text = "дней";
                else if (CurData.TypeArh == 4 || CurData.TypeArh == 5)
                    LShowPeriod.Text = "месяцев";
                else
                    LShowPeriod.Text = "часов";
                // Status is recomputed from the leaves on every selection rather than cached, so
                // it reflects states written since the node was last shown.
                SetStatusLabel(GetStatusReq(MyNode));
                PrbDataCode = CurData.DataCode;
                if (CurData.TypeArh == 10)
                {
                    // TypeArh 10 marks a device branch: its schedule rows are loaded by
                    // PrbDataCode, then MyUpdate and BuildLastTimePrb refresh the page; archive
                    // branches with TypeArh 1 to 5 only show their own last record time.
                    tPriborRaspTableAdapter1.FillBy(dataSetPribor.TPriborRasp, PrbDataCode);
                    MyUpdate();
                    BuildLastTimePrb();
                }
                else if (CurData.TypeArh >= 1 && CurData.TypeArh < 6)
                {
                    BuildLastTimeArh();
                }
            }
            else if (CurData.Type == 6)
            {
                TBTagName.Text = MyNode.Text;
                // VarType is shown through its ToString, whatever type it has.
                LTagType.Text = CurData.VarType.ToString();
                SetStatusLabel(GetStatusReq(MyNode));
                TCCom.SelectedTab = PageTag;
            }
            // Под Mono закладка при смене страницы забирает фокус: узел, выбранный пользователем,
            // возвращает его дереву, и Ctrl+Up/Down двигает прибор
            if (e.Action != TreeViewAction.Unknown) TWTreeMain.Focus();
        }

        private void treeView1_Click(object sender, EventArgs e)
        {
        }

        private void splitContainer9_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        // Закладки DA-сервера: список приборов читается с сервера
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Type check keeps the read from running when the tab changes while a non-DA node
            // is selected.
            if (TCDAServer.SelectedTab == PageConfig && CurData != null && CurData.Type == 3)
            {
                OPC_ProjectDA MyOPC = CurProject.CArrayDA[CurData.MyIndex];
                TVDAItem.Nodes.Clear();
                // AfterCheck is detached while GetTree fills the tree, so nodes it creates checked
                // do not run TVDAItem_AfterCheck, and is attached again once the tree is built.
                TVDAItem.AfterCheck -= new TreeViewEventHandler(TVDAItem_AfterCheck);
                MyOPC.Connect();
                MyOPC.GetTree(TVDAItem);
                TVDAItem.AfterCheck += new TreeViewEventHandler(TVDAItem_AfterCheck);
                // The connection stays open only when QList has entries; with an empty QList it
                // served only this browse and is closed.
                if (MyOPC.QList.Count == 0)
                {
                    MyOPC.Disconnect();
                }
            }
        }

        // Закладки HDA-сервера: список приборов читается с сервера
        private void TCHDAServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the DA handler, TVHDAItem is not emptied here; the selection handler empties
            // it when the server node is chosen.
            if (TCHDAServer.SelectedTab == PageConfigHDA && CurData != null && CurData.Type == 4)
            {
                OPC_ProjectHDA MyOPC = CurProject.CArrayHDA[CurData.MyIndex];
                // Same detach and reattach around GetTree as on the DA side, so the fill does not
                // run TVHDAItem_AfterCheck.
                TVHDAItem.AfterCheck -= new TreeViewEventHandler(TVHDAItem_AfterCheck);
                MyOPC.Connect();
                MyOPC.GetTree(TVHDAItem);
                TVHDAItem.AfterCheck += new TreeViewEventHandler(TVHDAItem_AfterCheck);
                if (MyOPC.QList.Count == 0)
                {
                    MyOPC.Disconnect();
                }
            }
        }

        // "Применить" DA: отмеченные теги переносятся в проект и регистрируются в базе
        private void BApply_Click(object sender, EventArgs e)
        {
            // Список приборов не прочитан с сервера - переносить нечего
            if (TVDAItem.Nodes.Count == 0 || TVDAItem.Nodes[0].Nodes.Count == 0 || CurData == null || CurData.Type != 3) return;
            // Order matters: WaitThreads runs before any node moves, ApplyTree empties TVDAItem,
            // the re-selection reads it again from the server, CalcCountPrb runs on the new
            // branches, and only then DAApply runs.
            CurProject.WaitThreads(4);
            ApplyTree(TVDAItem, MyNode);
            // Страница снова показывает список сервера, как при открытии закладки
            tabControl2_SelectedIndexChanged(TCDAServer, e);
            CalcCountPrb();
            CurProject.DAApply();
        }

        // "Применить" HDA: отмеченные архивы переносятся в проект и регистрируются в базе
        private void BApplyHDA_Click(object sender, EventArgs e)
        {
            // Same guard as the DA apply: an empty browse tree or a root without children means
            // nothing was read, and the selected node must be an HDA server (Type 4).
            if (TVHDAItem.Nodes.Count == 0 || TVHDAItem.Nodes[0].Nodes.Count == 0 || CurData == null || CurData.Type != 4) return;
            CurProject.WaitThreads(4);
            ApplyTree(TVHDAItem, MyNode);
            TCHDAServer_SelectedIndexChanged(TCHDAServer, e);
            CalcCountPrb();
            // HDAApply читает атрибуты тегов, для этого нужно соединение с сервером
            CurProject.CArrayHDA[CurData.MyIndex].Connect();
            CurProject.HDAApply();
        }

        // "Применить" на закладке "Общие" сервера: период опроса DA (с) в сервер и в свойства узла,
        // которые сохраняются с проектом
        private void BApplyDAComm_Click(object sender, EventArgs e)
        {
            // GetInts shows the format message and returns null on bad input, so nothing changes
            // then; on success the node name, the live server object and the stored property are
            // updated together and both change flags are set.
            int[] Vals = GetInts(TBDAFullPeriod);
            if (Vals == null) return;
            // The node text takes the edited server name as is; only the period box is checked.
            MyNode.Text = TBDAServerName.Text;
            CurProject.CArrayDA[CurData.MyIndex].FullPeriod = Vals[0];
            CurData.SetPropInt("FullPeriod", Vals[0]);
            CurData.bChange = 1;
            CurProject.ProjectChange = 1;
        }

        // То же для HDA: период подписки (мин) и глубина первого чтения архивов (дней)
        private void BApplyHDAProp_Click(object sender, EventArgs e)
        {
            // All four boxes are parsed before anything is assigned, so one bad value leaves every
            // setting of the server as it was.
            int[] Vals = GetInts(TBHDAAdvisePeriod, TBHDAFirstHour, TBHDAFirstDay, TBHDAFirstMonth);
            if (Vals == null) return;
            MyNode.Text = TBHDAServerName.Text;
            OPC_ProjectHDA MyOPC = CurProject.CArrayHDA[CurData.MyIndex];
            MyOPC.AdvisePeriod = Vals[0];
            MyOPC.FirstIntervalHour = Vals[1];
            MyOPC.FirstIntervalDay = Vals[2];
            MyOPC.FirstIntervalMonth = Vals[3];
            CurData.SetPropInt("AdvisePeriod", Vals[0]);
            CurData.SetPropInt("FirstIntervalHour", Vals[1]);
            CurData.SetPropInt("FirstIntervalDay", Vals[2]);
            CurData.SetPropInt("FirstIntervalMonth", Vals[3]);
            CurData.bChange = 1;
            CurProject.ProjectChange = 1;
        }

        // Целые числа из полей; если хоть одно не целое - "Неправильный формат" (как в FormParam) и null
        private int[] GetInts(params TextBox[] pBoxes)
        {
            try
            {
                // Convert.ToInt32 throws on text that is not an integer, on an empty box and
                // beyond the int range; any exception becomes the message, so "12" passes while
                // "12.5" or "" fail. ConvertAll keeps the order of pBoxes, which callers rely on
                // when reading Vals by index.
                return Array.ConvertAll(pBoxes, t => Convert.ToInt32(t.Text));
            }
            catch
            {
                MessageBox.Show("Неправильный формат");
                return null;
            }
        }
        #endregion

        #region Перенос отмеченных узлов сервера в проект
        /// <summary>
        /// Заменяет ветви сервера pServerNode отмеченными узлами дерева сервера pTV.
        /// Прежние ветви удаляются из базы при сохранении проекта, показания остаются.
        /// </summary>
        private void ApplyTree(TreeView pTV, TreeNode pServerNode)
        {
            // Root is the top node of the browse tree and its children are the device branches;
            // KeepChecked gets Root.Checked, so a checked root keeps every branch.
            TreeNode Root = pTV.Nodes[0];
            KeepChecked(Root, Root.Checked);
            foreach (TreeNode OldNode in pServerNode.Nodes)
            {
                // The old branches are queued before Clear, which drops the tree's only references
                // to them.
                CurProject.MDelNode.Add(OldNode);
            }
            pServerNode.Nodes.Clear();
            // Each first child is detached and reattached under the project node until Root is
            // empty; a TreeNode can belong to only one tree, so Remove has to come before Add.
            while (Root.Nodes.Count > 0)
            {
                TreeNode CNode = Root.Nodes[0];
                CNode.Remove();
                pServerNode.Nodes.Add(CNode);
                // Level 1 marks direct children of the server node, which GetTypeArhNode turns
                // into device branches when their TypeArh is still 0.
                SetApplyData(CNode, (TreeData)pServerNode.Tag, 1);
            }
            // The browse tree is left empty, so the Apply handlers return at their guard until the
            // tab reads the server again.
            pTV.Nodes.Clear();
            CurProject.ProjectChange = 1;
        }

        /// <summary>
        /// Оставляет в ветви только отмеченные узлы; скрытые узлы (TechNodes) идут вместе
        /// с отмеченным родителем. Возвращает false, если в ветви ничего не отмечено.
        /// </summary>
        private bool KeepChecked(TreeNode pNode, bool pAll)
        {
            // A node is kept when it or an ancestor is checked, or when any descendant is kept.
            // Example: an unchecked device whose hourly archive is checked stays and holds only
            // that archive.
            TreeData PData = (TreeData)pNode.Tag;
            bool bKeep = pAll;
            if (PData.TechType == 1)
            {
                // The loop runs backwards so removing a child does not shift the indexes still to
                // be visited. Nodes whose TechType is not 1 are not descended, so their hidden
                // TechNodes travel with them untouched.
                for (int i = pNode.Nodes.Count - 1; i >= 0; i--)
                {
                    TreeNode CNode = pNode.Nodes[i];
                    if (KeepChecked(CNode, pAll || CNode.Checked))
                        bKeep = true;
                    else
                        CNode.Remove();
                }
            }
            return bKeep;
        }

        /// <summary>
        /// Данные перенесенного узла: родитель, заголовки и полное имя, как при чтении проекта
        /// </summary>
        private void SetApplyData(TreeNode pNode, TreeData pPData, int pLevel)
        {
            TreeData CData = (TreeData)pNode.Tag;
            // Check marks left from browsing are cleared on every moved node.
            pNode.Checked = false;
            CData.pNode = pNode;
            CData.PParent = pPData;
            CData.OrigName = pNode.Text;
            // TypeReq and both heads are copied from the parent, so the server's values flow down
            // every level.
            CData.TypeReq = pPData.TypeReq;
            CData.ProjHead = pPData.ProjHead;
            CData.OPCHead = pPData.OPCHead;
            // Names are joined with dots: parent FullName "A.B" and node "C" give "A.B.C", and a
            // parent without FullName gives just "C".
            CData.FullName = (pPData.FullName != null) ? pPData.FullName + "." + pNode.Text : pNode.Text;
            if (CData.Type == 5)
            {
                pNode.ImageIndex = 77; pNode.SelectedImageIndex = 83;
                // An existing TypeArh is kept; 0 means it still has to be derived from the name
                // and level.
                if (CData.TypeArh == 0) CData.TypeArh = GetTypeArhNode(pNode.Text, pLevel);
                // DataCode -1 marks a branch without a code; it takes MaxDataCode and the counter
                // advances, so codes are distinct and follow visit order: with MaxDataCode 40, a
                // device and its two archives get 40, 41 and 42, parent first.
                if (CData.DataCode == -1)
                {
                    CData.DataCode = CurProject.MaxDataCode;
                    CurProject.MaxDataCode++;
                }
            }
            else
            {
                // Non-branch nodes keep one icon for both states and inherit their branch's
                // TypeArh.
                pNode.ImageIndex = 61; pNode.SelectedImageIndex = 61;
                // Тег берет тип архива своей ветви: по нему выбирается начальный интервал чтения
                CData.TypeArh = pPData.TypeArh;
            }
            // The child list is chosen as in GetStatusReq, so hidden TechNodes get parent, names
            // and codes as well, one level deeper each time.
            IList CList = (CData.TechType == 1) ? (IList)pNode.Nodes : CData.TechNodes;
            foreach (TreeNode CNode in CList)
            {
                SetApplyData(CNode, CData, pLevel + 1);
            }
        }

        /// <summary>
        /// Тип архива новой ветви: 10 - прибор, 11 - пользовательские данные,
        /// 2, 3, 4 - почасовой, посуточный, помесячный архив
        /// </summary>
        private int GetTypeArhNode(string pName, int pLevel)
        {
            // Level 1 wins over the name. Deeper names are lowered and matched by substring in the
            // order listed, so a name holding both "пользовательские" and "почасовой" gives 11;
            // anything else gives 0, which SetApplyData stores as is.
            if (pLevel == 1) return 10;
            string s = pName.ToLower();
            if (s.IndexOf("пользовательские") >= 0) return 11;
            if (s.IndexOf("почасовой") >= 0) return 2;
            if (s.IndexOf("посуточный") >= 0) return 3;
            if (s.IndexOf("помесячный") >= 0) return 4;
            return 0;
        }
        #endregion

        #region Поля элементов формы
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// The project tree; every node added through AddNode carries a TreeData in Tag.
        /// </summary>
        internal HTA_NET.TreeViewExt TWTreeMain;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeView TWTreeMain1;
        private System.Windows.Forms.Label LabelTop;
        internal System.Windows.Forms.TabControl TCCom;
        private System.Windows.Forms.TabPage PageBase;
        private System.Windows.Forms.TabControl TCDataBase;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage PageQuery;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TBDAPeriod;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage TPParam;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TabPage PageTag;
        private System.Windows.Forms.TabControl TCTag;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label LStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LTagType;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button BApplyTag;
        private System.Windows.Forms.TextBox TBTagName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage PageTagDAData;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.Button BTagUpdateAll;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button BTagUpdate;
        private System.Windows.Forms.TextBox TBHours;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DataGridView DGVDataTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.TabPage PageComp;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button BApplyCompProp;
        private System.Windows.Forms.TextBox TBCompName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage9;
        /// <summary>
        /// Both the server list and read values go here: AddServers fills three columns, DGVAdd
        /// two.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.TabPage PageServerDA;
        private System.Windows.Forms.TabControl TCDAServer;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button BApplyDAComm;
        private System.Windows.Forms.TextBox TBDAServerName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TBDAFullPeriod;
        private System.Windows.Forms.Label LDAFullPeriod;
        private System.Windows.Forms.TabPage PageConfig;
        private System.Windows.Forms.SplitContainer splitContainer3;
        /// <summary>
        /// Holds the device tree read from the DA server; ApplyTree moves its checked nodes into
        /// the project tree and leaves it empty.
        /// </summary>
        private System.Windows.Forms.TreeView TVDAItem;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox TBSeekDA;
        private System.Windows.Forms.Button BSeekPrbDA;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button BDAEditPribor;
        private System.Windows.Forms.Button BDADelPribor;
        private System.Windows.Forms.Button BDAAddPribor;
        internal System.Windows.Forms.Button BApplyDA;
        private System.Windows.Forms.TabPage PageServerHDA;
        private System.Windows.Forms.TabControl TCHDAServer;
        private System.Windows.Forms.TabPage PageProp;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button BHDARefresh;
        private System.Windows.Forms.Button BApplyHDAProp;
        private System.Windows.Forms.TextBox TBHDAServerName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TBHDAAdvisePeriod;
        private System.Windows.Forms.Label LHDAAdvisePeriod;
        private System.Windows.Forms.TextBox TBHDAFirstHour;
        private System.Windows.Forms.Label LHDAFirstHour;
        private System.Windows.Forms.TextBox TBHDAFirstDay;
        private System.Windows.Forms.Label LHDAFirstDay;
        private System.Windows.Forms.TextBox TBHDAFirstMonth;
        private System.Windows.Forms.Label LHDAFirstMonth;
        /// <summary>
        /// Column 0 holds the device name, then one column per SArhLast entry in the same order.
        /// </summary>
        private System.Windows.Forms.DataGridView DGVHDALastTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAvarHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn CloAvarDay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage PageConfigHDA;
        private System.Windows.Forms.SplitContainer splitContainer5;
        /// <summary>
        /// HDA counterpart of TVDAItem, emptied the same way by ApplyTree.
        /// </summary>
        private System.Windows.Forms.TreeView TVHDAItem;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox TBSeekHDA;
        private System.Windows.Forms.Button BSeekPrbHDA;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Button BHDAEditPribor;
        private System.Windows.Forms.Button BHDADelPribor;
        private System.Windows.Forms.Button BAddPribor;
        internal System.Windows.Forms.Button BApplyHDA;
        private System.Windows.Forms.TabPage PageReport;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ListView LVBuildRep;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.DateTimePicker DTPCommEnd;
        private System.Windows.Forms.DateTimePicker DTPCommBeg;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton RBCommArchMonth;
        private System.Windows.Forms.RadioButton RBCommArchDay;
        private System.Windows.Forms.RadioButton RBCommArchHour;
        private System.Windows.Forms.RadioButton RBCommArchOper;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton RBCommReport3;
        private System.Windows.Forms.RadioButton RBCommReport2;
        private System.Windows.Forms.RadioButton RBCommReport1;
        private System.Windows.Forms.Button BPrintReportCommHDA;
        private System.Windows.Forms.Label label32;
        internal System.Windows.Forms.TabPage PageProject;
        private System.Windows.Forms.TabControl TCProject;
        private System.Windows.Forms.TabPage PageProjProp;
        private System.Windows.Forms.Button BApplyProjectProp;
        private System.Windows.Forms.TextBox TBProjectName;
        private System.Windows.Forms.Label LProjectName;
        private System.Windows.Forms.TabPage PageProjRead;
        private System.Windows.Forms.SplitContainer splitContainer14;
        private System.Windows.Forms.DataGridView DGVProjRead;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriborName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pCur;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pOper;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pHour;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pDay;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pMonth;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColIntegr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn pError;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColErrDay;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColMess;
        private System.Windows.Forms.CheckBox CBJournalRead;
        private System.Windows.Forms.CheckBox CBOperPrb;
        private System.Windows.Forms.CheckBox CbCurrPrb;
        private System.Windows.Forms.CheckBox CBHourPrb;
        private System.Windows.Forms.CheckBox CBErrPrb;
        private System.Windows.Forms.CheckBox CBMonthPrb;
        private System.Windows.Forms.CheckBox CBDayPrb;
        private System.Windows.Forms.CheckBox CBAllPribor;
        private System.Windows.Forms.TabPage PageVed;
        private System.Windows.Forms.SplitContainer splitContainer15;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.ListView LVRepMonth;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox CBVedomKompakt;
        private System.Windows.Forms.CheckBox CBVedomElf;
        internal System.Windows.Forms.Label LMonthVed;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton radioButton1;
        internal System.Windows.Forms.RadioButton RBMonthC;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        internal System.Windows.Forms.ComboBox CBVedMonth;
        /// <summary>
        /// Item i stands for year BaseYearVed + i; FormOPCProject_Load extends the list to the
        /// current year.
        /// </summary>
        internal System.Windows.Forms.ComboBox CBVedYear;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TabPage PageBranch;
        private System.Windows.Forms.TabControl TCBranch;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.Button BCalcLastDate;
        private System.Windows.Forms.Label LLastTime;
        /// <summary>
        /// Always one row, with one column per SArhLast entry in order, filled by BuildLastTimePrb.
        /// </summary>
        private System.Windows.Forms.DataGridView DGVLastDataTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.Label LLastDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox PBoxInfo;
        /// <summary>
        /// Visible only while the status is 1, together with ProgressTimer.
        /// </summary>
        private System.Windows.Forms.ProgressBar PBRead;
        private System.Windows.Forms.Label LBranchStatusReq;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox TBBranchName;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DataGridView tPriborRaspDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private CalendarColumn dataGridViewTextBoxColumn33;
        private CalendarColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.BindingSource tPriborRaspBindingSource8;
        private OPCClient.DataSets.DataSetPribor dataSetPribor;
        private System.Windows.Forms.BindingNavigator BNPriborRasp;
        private System.Windows.Forms.ToolStripButton TSBAdd;
        private System.Windows.Forms.ToolStripButton TSBDelRasp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.BindingNavigator refPropertyTypeBindingNavigator;
        private System.Windows.Forms.BindingSource refPropertyTypeBindingSource;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton TSBPropertySave;
        private System.Windows.Forms.DataGridView DGVProp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewUTPropertyColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVPropCodeSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.BindingSource refPropertyBindingSource;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.SplitContainer splitContainer10;
        private System.Windows.Forms.Button BReadBlank;
        private System.Windows.Forms.GroupBox GBInterval;
        private System.Windows.Forms.TextBox TBHoursDataBranch;
        private System.Windows.Forms.Label LShowPeriod;
        private System.Windows.Forms.GroupBox GBOneDayM;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.DateTimePicker DTPOneDay;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.ComboBox CBMonthSelect;
        private System.Windows.Forms.GroupBox GBPeriod;
        private System.Windows.Forms.DateTimePicker DTPReqDateBeg;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker DTPReqDateEnd;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button ExportK20;
        private System.Windows.Forms.Button BExportExel;
        private System.Windows.Forms.Button BReqData;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TabControl TCDataGraph;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView DGVDataBranch;
        private System.Windows.Forms.GroupBox GBLegend;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.ListView LVPlots;
        private NPlot.Windows.PlotSurface2D plotSurface2D1;
        private System.Windows.Forms.TabPage PageBransRep;
        private System.Windows.Forms.GroupBox GBReport;
        private System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.RadioButton RBFillCurr;
        internal System.Windows.Forms.RadioButton RBFillAveOne;
        private System.Windows.Forms.RadioButton RBNotFill;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label LReport3;
        private System.Windows.Forms.Label LReport1;
        private System.Windows.Forms.Label LReport2;
        private System.Windows.Forms.RadioButton RBReport3;
        private System.Windows.Forms.RadioButton RBReport2;
        private System.Windows.Forms.RadioButton RBReport1;
        private System.Windows.Forms.Button BStandTempl;
        private System.Windows.Forms.Button BSelectTemplate;
        private System.Windows.Forms.Button BPrintCur;
        private System.Windows.Forms.Button BEditReport;
        private System.Windows.Forms.Button BApplyReport;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker DTPEnd;
        private System.Windows.Forms.DateTimePicker DTPBeg;
        private System.Windows.Forms.Button BRepBranch;
        private System.Windows.Forms.Timer ProgressTimer;
        internal System.Windows.Forms.Timer TimerStatus;
        private CalendarColumn calendarColumn1;
        private CalendarColumn calendarColumn2;
        private DataGridViewUTPropertyColumn dataGridViewUTPropertyColumn1;
        private System.Windows.Forms.BindingSource dDataBindingSource1;
        private OPCClient.DataSets.DataSetBase dataSetBase;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.BindingSource dDataBindingSource;
        private System.Windows.Forms.BindingSource tPriborRaspBindingSource;
        private OPCClient.DataSets.DataSetBaseTableAdapters.DataTableAdapter dataTableAdapter;
        private System.Windows.Forms.BindingSource dTPriborDataBindingSource;
        private OPCClient.DataSets.DataSetBaseTableAdapters.TableAdapterManager tableAdapterManager1;
        private System.Windows.Forms.BindingSource refPropertyTypeBindingSource1;
        private OPCClient.DataSets.DataSetPriborTableAdapters.refPropertyTableAdapter refPropertyTableAdapter;
        private OPCClient.DataSets.DataSetPriborTableAdapters.TableAdapterManager tableAdapterManager;
        /// <summary>
        /// Reloaded by BaseInit each time the connection strings point at the project base.
        /// </summary>
        private OPCClient.DataSets.DataSetPriborTableAdapters.refPropertyTypeTableAdapter refPropertyTypeTableAdapter;
        /// <summary>
        /// Filled per device by PrbDataCode when a device branch is selected.
        /// </summary>
        private OPCClient.DataSets.DataSetPriborTableAdapters.TPriborRaspTableAdapter tPriborRaspTableAdapter1;
        private OPCClient.DataSets.DataSetBaseTableAdapters.DDataTableAdapter dDataTableAdapter;
        private System.Windows.Forms.BindingSource bindingSource1;
        private CalendarColumn calendarColumn3;
        private CalendarColumn calendarColumn4;
        private DataGridViewUTPropertyColumn dataGridViewUTPropertyColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private CalendarColumn calendarColumn5;
        private CalendarColumn calendarColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewUTPropertyColumn dataGridViewUTPropertyColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private OPCClient.DataSets.DataSetBaseTableAdapters.refPropertyTypeTableAdapter refPropertyTypeTableAdapter1;
        #endregion
    }
}
