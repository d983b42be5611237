/*
 * Main MDI window that holds the project library and owns the life of a single open project. At
 * startup the constructor builds ProjectLib with its server lists and node property templates.
 * Once the window is shown, it ensures the recent-projects database exists and runs the start
 * dialog, whose choice goes to DoAction. Creating and opening a project both close the current one
 * first (CloseProject can be cancelled) and then call SetProject, which embeds the project form,
 * points the network server at the project and enables commands. Project worker threads call the
 * status and button methods, which re-post themselves to the UI thread.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using OPCClient.LibUtil;
using OPCClient.Actions;
using OPCClient.UpdateControl;
using OPCClient.DataSets;
using OPCClient.DataSets.DataSetPriborTableAdapters;

namespace OPCClient
{
    /// <summary>
    /// Главное окно: команды программы, строка состояния и время жизни проекта.
    /// Окно проекта (FormOPCProject) открывается внутри него.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared with the project: ClosingMode carries the outcome of the close between this form
        /// and the project window.
        /// </summary>
        public ProjectLib CProjectLib;
        /// <summary>
        /// Null whenever no project is open; every menu command that uses it is disabled in that
        /// state.
        /// </summary>
        public ClProject CurProject;
        /// <summary>
        /// Created with the first project and kept afterwards; later projects only repoint it.
        /// </summary>
        private UTNetServer CNetServer;
        /// <summary>
        /// True only while CloseProject itself is closing the project form, so that
        /// CPForm_FormClosed does not begin a second close.
        /// </summary>
        private bool BCloseProject;

        private delegate void SetStatusTextCallBack(string pText);

        /// <summary>
        /// Папка последнего файла проекта, общая с библиотекой проекта
        /// </summary>
        public string InitPath
        {
            // Requires CProjectLib, which the constructor creates before anything can read this
            // property.
            get { return CProjectLib.InitPath; }
            set { CProjectLib.InitPath = value; }
        }

        public MainForm()
        {
            // The menu items must exist before SetButtons, and InitLib must run before InitPath is
            // used.
            InitializeComponent();
            InitLib();
            SetButtons();
        }

        #region Библиотека проекта
        /// <summary>
        /// Создает библиотеку проекта: списки OPC-серверов и шаблоны системных свойств узлов дерева
        /// </summary>
        private void InitLib()
        {
            CProjectLib = new ProjectLib();
            CProjectLib.CMainForm = this;
            CProjectLib.InitPath = "";
            CProjectLib.InitRepPath = "";
            CProjectLib.MonthVedPath = "";
            CProjectLib.MColWidth = new ColWidth();

            // Без службы списка серверов списки остаются пустыми
            try
            {
                // A failed lookup leaves empty arrays instead of null, so later code sees zero
                // servers.
                CProjectLib.GetListDAServers();
            }
            catch
            {
                CProjectLib.ServersDA = new string[0];
                CProjectLib.ServersDAGuid = new string[0];
            }
            try
            {
                CProjectLib.GetListHDAServers();
            }
            catch
            {
                CProjectLib.ServersHDA = new string[0];
                CProjectLib.ServersHDAGuid = new string[0];
            }

            // Коды свойств (ElemPropType в TTreeProp) и их типы: 3 - целое, 8 - строка.
            // TechType есть у всех узлов, кроме проекта: его дети всегда видимы.
            CProjectLib.PropProject = new SortedList();

            // PropProject is left empty, so the project node has no system properties.
            CProjectLib.PropDA = new SortedList();
            AddProp(CProjectLib.PropDA, 1, "ServerName", 8);
            AddProp(CProjectLib.PropDA, 2, "sGuid", 8);
            AddProp(CProjectLib.PropDA, 3, "FullPeriod", 3);
            AddProp(CProjectLib.PropDA, 4, "OPCHead", 8);
            AddProp(CProjectLib.PropDA, 5, "ProjHead", 8);
            AddProp(CProjectLib.PropDA, 9, "TechType", 3);

            CProjectLib.PropHDA = new SortedList();
            AddProp(CProjectLib.PropHDA, 1, "ServerName", 8);
            AddProp(CProjectLib.PropHDA, 2, "sGuid", 8);
            // Codes are only meaningful within one template: OPCHead is 4 in PropDA but 7 here.
            AddProp(CProjectLib.PropHDA, 3, "FirstIntervalHour", 3);
            AddProp(CProjectLib.PropHDA, 4, "FirstIntervalDay", 3);
            AddProp(CProjectLib.PropHDA, 5, "FirstIntervalMonth", 3);
            AddProp(CProjectLib.PropHDA, 6, "AdvisePeriod", 3);
            AddProp(CProjectLib.PropHDA, 7, "OPCHead", 8);
            AddProp(CProjectLib.PropHDA, 8, "ProjHead", 8);
            AddProp(CProjectLib.PropHDA, 9, "TechType", 3);

            CProjectLib.PropBranch = new SortedList();
            AddProp(CProjectLib.PropBranch, 1, "Report1", 8);
            AddProp(CProjectLib.PropBranch, 2, "DataCode", 3);
            AddProp(CProjectLib.PropBranch, 3, "Report2", 8);
            AddProp(CProjectLib.PropBranch, 4, "Report3", 8);
            AddProp(CProjectLib.PropBranch, 5, "TreeIndex", 3);
            AddProp(CProjectLib.PropBranch, 9, "TechType", 3);

            CProjectLib.PropItem = new SortedList();
            AddProp(CProjectLib.PropItem, 1, "VarType", 3);
            AddProp(CProjectLib.PropItem, 2, "DataCode", 3);
            AddProp(CProjectLib.PropItem, 9, "TechType", 3);
            AddProp(CProjectLib.PropItem, 10, "DBCode", 3);
        }

        /// <summary>
        /// The list is keyed by name, so adding a duplicate name to the same template throws.
        /// </summary>
        private static void AddProp(SortedList pList, int pCode, string pName, int pType)
        {
            RecProperty RecProp = new RecProperty();
            RecProp.PropCode = pCode;
            RecProp.PropName = pName;
            RecProp.PropType = pType;
            pList.Add(pName, RecProp);
        }
        #endregion

        #region Проект
        /// <summary>
        /// Выполняет выбор окна начала работы: 1 - новый проект, 2 - открыть (pSelProject пусто - выбрать файл), 3 - выход
        /// </summary>
        public void DoAction(int pMode, string pSelProject)
        {
            // Any other mode does nothing, which leaves the main window open with no project.
            if (pMode == 1)
            {
                NewProject();
            }
            else if (pMode == 2)
            {
                if (string.IsNullOrEmpty(pSelProject))
                {
                    OpenProject();
                }
                else
                {
                    OpenProject(pSelProject);
                }
            }
            else if (pMode == 3)
            {
                Close();
            }
        }

        /// <summary>
        /// Спрашивает имя нового проекта и файл его базы
        /// </summary>
        public void NewProject()
        {
            FormNewProject FNewProject = new FormNewProject();
            FNewProject.ShowDialog(this);
            string sFile = null;
            // The file dialog appears only when the new-project form returned 1; otherwise, or if
            // the dialog is cancelled, sFile stays null.
            if (FNewProject.Mode == 1)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = InitPath != "" ? InitPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog.Filter = "База проекта (*.mdb)|*.mdb";
                saveFileDialog.FileName = FNewProject.SName;
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    sFile = saveFileDialog.FileName;
                    // Remembers the folder so that the next file dialog opens there.
                    InitPath = Path.GetDirectoryName(sFile);
                }
            }
            CreateProject(FNewProject.Mode, FNewProject.SName, sFile);
        }

        /// <summary>
        /// Создает проект по ответу окна нового проекта (pMode 1 - "Создать") и выбранному файлу;
        /// отказ от любого из окон ничего не меняет. Возвращает 0, если проект создан.
        /// </summary>
        public int CreateProject(int pMode, string pName, string pFile)
        {
            // Both cancellations return before anything is closed, so the current project stays
            // open.
            if (pMode != 1 || pFile == null)
            {
                return (-1);
            }
            // The current project is closed first; if the user cancels its save prompt, no new
            // database is created.
            if (!CloseProject())
            {
                return (-1);
            }
            DBSchema.CreateDatabase(pFile, "Project");
            // The database file must exist before the project is built on it; the last argument is
            // 1 here and 2 when opening.
            SetProject(new ClProject(pName, CProjectLib, pFile, 1));
            // Выбран узел проекта, как после чтения проекта: команды берут узел из окна проекта
            CurProject.CPForm.SelProj();
            // В новой базе сразу сохраняются оба корня - текущие и архивные данные
            CurProject.SaveProject(pFile);
            // Recorded only after the project has been built and saved.
            AddRecentProject(pFile);
            return (0);
        }

        /// <summary>
        /// Открывает проект, выбранный в окне открытия файла
        /// </summary>
        public void OpenProject()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = InitPath != "" ? InitPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "База проекта (*.mdb)|*.mdb";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                InitPath = Path.GetDirectoryName(openFileDialog.FileName);
                OpenProject(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Открывает проект из файла. Возвращает 0, если проект открыт.
        /// </summary>
        public int OpenProject(string pFile)
        {
            if (!CloseProject())
            {
                return (-1);
            }
            // The project name comes from the file name without its extension, so Plant.mdb gives
            // Plant.
            SetProject(new ClProject(Path.GetFileNameWithoutExtension(pFile), CProjectLib, pFile, 2));
            // Read after SetProject, so the project form is already an MDI child when it is
            // filled.
            CurProject.ReadProject(pFile);
            AddRecentProject(pFile);
            return (0);
        }

        private void SetProject(ClProject pProject)
        {
            // CurProject is assigned first because everything below, and SetButtons, reads it.
            CurProject = pProject;
            CurProject.MyMainForm = this;
            CProjectLib.CProject = CurProject;
            CurProject.CPForm.MdiParent = this;
            CurProject.CPForm.WindowState = FormWindowState.Maximized;
            // Надпись LabelTop закрывает полосу закладок TCCom (закладку выбирает узел дерева);
            // Mono, пересоздавая окно для MDI, кладет TCCom поверх нее
            CurProject.CPForm.TCCom.SendToBack();
            // Subscribed once per project form, which lets a close from the form's own button
            // reach this window.
            CurProject.CPForm.FormClosed += new FormClosedEventHandler(CPForm_FormClosed);
            // Сервер для удаленных клиентов обслуживает открытый проект
            if (CNetServer == null)
            {
                CNetServer = new UTNetServer();
            }
            CNetServer.CurProject = CurProject;
            SetButtons();
        }

        /// <summary>
        /// Закрывает проект. Окно проекта спрашивает о сохранении; "Отмена" оставляет проект
        /// открытым и возвращает false.
        /// </summary>
        public bool CloseProject()
        {
            // With no project open there is nothing to close, and the caller may go ahead.
            if (CurProject == null)
            {
                return (true);
            }
            // The flag is raised before Close and reset in finally, so it cannot stay set even if
            // Close throws.
            BCloseProject = true;
            try
            {
                // Set to 1 before Close; after Close, the code treats 2 as the user's cancel.
                CProjectLib.ClosingMode = 1;
                CurProject.CPForm.Close();
            }
            finally
            {
                BCloseProject = false;
            }
            if (CProjectLib.ClosingMode == 2)
            {
                return (false);
            }
            // The server and library references are cleared before Dispose, so neither keeps
            // pointing at the closed project.
            ClProject pProject = CurProject;
            CurProject = null;
            CProjectLib.CProject = null;
            if (CNetServer != null)
            {
                CNetServer.CurProject = null;
            }
            pProject.Dispose();
            TSPLCount.Text = "";
            SetButtons();
            return (true);
        }

        // Окно проекта закрыто своей кнопкой - вслед за ним закрывается проект
        private void CPForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClProject pProject = CurProject;
            // Ignores closes that CloseProject started itself, as well as events from an earlier
            // project's form.
            if (!BCloseProject && pProject != null && sender == pProject.CPForm)
            {
                // CloseProject runs later on the message loop instead of inside the close event;
                // the check inside skips it if another project has replaced this one in the
                // meantime.
                BeginInvoke(new MethodInvoker(delegate
                {
                    if (CurProject == pProject) CloseProject();
                }));
            }
        }

        /// <summary>
        /// Последние проекты в порядке добавления (DBProjectList)
        /// </summary>
        public string[] GetRecentProjects()
        {
            // Reads the whole list from the database on every call.
            DataSetPribor CDSPribor = new DataSetPribor();
            new DBProjectListTA().Fill(CDSPribor.DBProjectList);
            string[] MSProjects = new string[CDSPribor.DBProjectList.Rows.Count];
            for (int i = 0; i < MSProjects.Length; i++)
            {
                MSProjects[i] = (string)CDSPribor.DBProjectList.Rows[i]["DBName"];
            }
            return MSProjects;
        }

        private void AddRecentProject(string pFile)
        {
            // IndexOf compares strings exactly, so only an identical path counts as already
            // listed.
            if (Array.IndexOf(GetRecentProjects(), pFile) < 0)
            {
                new DBProjectListTA().Insert(pFile);
            }
        }
        #endregion

        #region Для проекта
        /// <summary>
        /// Текст в строке состояния; вызывается и из рабочих потоков проекта
        /// </summary>
        public void SetStatusText(string pText)
        {
            // From another thread, the call re-posts itself to the UI thread and returns at once;
            // the text appears later.
            if (InvokeRequired)
            {
                BeginInvoke(new SetStatusTextCallBack(SetStatusText), new object[] { pText });
                return;
            }
            TSLStatus.Text = pText;
        }

        /// <summary>
        /// Идет чтение: команды чтения и смены проекта недоступны до остановки
        /// </summary>
        public void DisableButtons()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(DisableButtons));
                return;
            }
            // Export, parameters and the update commands keep whatever state they had.
            TSMNewProject.Enabled = false;
            TSMOpenProject.Enabled = false;
            TSMSaveProject.Enabled = false;
            TSMCloseProject.Enabled = false;
            TSMStart.Enabled = false;
            TSMReadOne.Enabled = false;
            TSMReadCurPrb.Enabled = false;
            TSMReadSelect.Enabled = false;
            TSMRemoveNodes.Enabled = false;
            // Stop stays the only way to end the reading.
            TSMStop.Enabled = true;
        }

        /// <summary>
        /// Однократное чтение закончено (вызывается из потока отключения OPC-сервера)
        /// </summary>
        public void SetStopOneRead()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(SetStopOneRead));
                return;
            }
            // Buttons return to the state that the presence of a project dictates.
            SetButtons();
        }

        /// <summary>
        /// Закрывает программу (после запуска установки обновления)
        /// </summary>
        public void SetClose()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(SetClose));
                return;
            }
            Close();
        }

        // Доступность команд: без проекта - только создание и открытие
        private void SetButtons()
        {
            // Always disables Stop, so it can only be used after DisableButtons.
            bool bProject = CurProject != null;
            TSMNewProject.Enabled = true;
            TSMOpenProject.Enabled = true;
            TSMSaveProject.Enabled = bProject;
            TSMCloseProject.Enabled = bProject;
            TSMExport.Enabled = bProject;
            TSMStart.Enabled = bProject;
            TSMStop.Enabled = false;
            TSMReadOne.Enabled = bProject;
            TSMReadCurPrb.Enabled = bProject;
            TSMReadSelect.Enabled = bProject;
            TSMRemoveNodes.Enabled = bProject;
            TSMUpdate.Enabled = bProject;
            TSMUpdateOPC.Enabled = bProject;
        }
        #endregion

        #region События формы
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // База списка последних проектов создается при первом запуске
            string SListFile = new System.Data.OleDb.OleDbConnection((string)Properties.Settings.Default["ParamDBConnectionString1"]).DataSource;
            if (!File.Exists(SListFile))
            {
                DBSchema.CreateDatabase(SListFile, "ProjectList");
            }
            FormAction FAction = new FormAction();
            FAction.MSProjects = GetRecentProjects();
            FAction.BuildsList();
            FAction.ShowDialog(this);
            // Runs after the start dialog closes, using the mode and project it chose.
            DoAction(FAction.PMode, FAction.SelProject);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Отказ от закрытия окна проекта отменяет и выход
            if (e.Cancel)
            {
                return;
            }
            // If the user cancels the project's save prompt, the program keeps running.
            if (!CloseProject())
            {
                e.Cancel = true;
            }
        }

        private void TSMNewProject_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void TSMOpenProject_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void TSMSaveProject_Click(object sender, EventArgs e)
        {
            CurProject.SaveProject("");
        }

        private void TSMCloseProject_Click(object sender, EventArgs e)
        {
            CloseProject();
        }

        private void TSMExport_Click(object sender, EventArgs e)
        {
            FormExport FExport = new FormExport();
            FExport.CBase = CurProject.CBase;
            FExport.BuildTree(CurProject.ProjectNode);
            FExport.ShowDialog(this);
        }

        private void TSMExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TSMStart_Click(object sender, EventArgs e)
        {
            // Commands are locked before Start; a nonzero result means reading did not begin, so
            // they are unlocked again.
            DisableButtons();
            if (CurProject.Start() != 0)
            {
                SetButtons();
            }
        }

        private void TSMStop_Click(object sender, EventArgs e)
        {
            // Stop runs synchronously, so the buttons can be reset straight away.
            CurProject.Stop();
            SetButtons();
        }

        private void TSMReadOne_Click(object sender, EventArgs e)
        {
            // Buttons stay locked here; SetStopOneRead unlocks them once the read is finished.
            DisableButtons();
            CurProject.ReadOne();
        }

        private void TSMReadCurPrb_Click(object sender, EventArgs e)
        {
            // Unlike the other read commands, this one does not lock the buttons.
            CurProject.ReadCurPrb();
        }

        private void TSMReadSelect_Click(object sender, EventArgs e)
        {
            // Nothing here unlocks the buttons again.
            DisableButtons();
            CurProject.ReadSelect();
        }

        private void TSMRemoveNodes_Click(object sender, EventArgs e)
        {
            CurProject.RemoveNodes();
            // The device count is recalculated because removal changes the tree.
            CurProject.CPForm.CalcCountPrb();
        }

        private void TSMParam_Click(object sender, EventArgs e)
        {
            OPCClient.Properties.Settings MyProps = OPCClient.Properties.Settings.Default;
            FormParam FParam = new FormParam();
            // Each setting is read by name and cast to int, so the stored type must be integer.
            FParam.nTCPPort = (int)MyProps["TCPPort"];
            FParam.iRedrawInterface = (int)MyProps["RedrawInterface"];
            FParam.LastRecRemove = (int)MyProps["LastRecRemove"];
            FParam.bWriteLog = (int)MyProps["WriteLog"];
            // InitBuild runs after the fields are assigned, so the form displays the current
            // values.
            FParam.InitBuild();
            FParam.ShowDialog(this);
            // Settings are written back and saved only when the form returns 1; any other result
            // discards the edits.
            if (FParam.PMode == 1)
            {
                MyProps["TCPPort"] = FParam.nTCPPort;
                MyProps["RedrawInterface"] = FParam.iRedrawInterface;
                MyProps["LastRecRemove"] = FParam.LastRecRemove;
                MyProps["WriteLog"] = FParam.bWriteLog;
                MyProps.Save();
            }
        }

        private void TSMUpdate_Click(object sender, EventArgs e)
        {
            ClassUpdate CUpdate = new ClassUpdate();
            // Each check receives the project that is currently open.
            CUpdate.CurProject = CurProject;
            CUpdate.CheckUpdate(this);
        }

        private void TSMUpdateOPC_Click(object sender, EventArgs e)
        {
            ClassUpdate CUpdate = new ClassUpdate();
            CUpdate.CurProject = CurProject;
            CUpdate.CheckUpdateOPC(this);
        }

        private void TSMSendError_Click(object sender, EventArgs e)
        {
            FormSendError FSendError = new FormSendError();
            FSendError.ShowDialog(this);
        }
        #endregion
    }
}
