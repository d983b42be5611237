/*
 * Drives the project window of a MainForm that is never shown on screen, to test report building,
 * template slots, the monthly statement, graphs and the two exports. Each test gets a fresh
 * project in its own temporary folder, with two archive devices applied and their readings written
 * through DataTableAdapter. Private click handlers are invoked by reflection, and modal dialogs
 * are answered from a timer in Answer. Results are checked by reading DBReport.mdb and the
 * exported files back with SQLite or XML. Dispose closes every form opened after setup, then
 * closes the project and disposes the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Mono.Data.Sqlite;
using OPCClient.DataSets;
using OPCClient.DataSets.DataSetBaseTableAdapters;
using OPCClient.LibUtil;
using Xunit;

namespace OPCClient.Tests
{
    // Reports, graphs and export of a project with archive devices of the HDA stand-in, their
    // readings stored through the data layer. The report database is DBReport.mdb beside the
    // program (setting DBReportConnectionString); the settings are shared with the other tests.
    [Collection("ParamDB")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Start day of the daily readings. The archive holds Day1 and the next two days, so a full
        /// period gives three rows and 72 hours.
        /// </summary>
        private static readonly DateTime Day1 = new DateTime(2026, 1, 10);
        /// <summary>
        /// Read opens this file with SqliteConnection, so the report database is a SQLite file
        /// despite its extension. The tests read back the tables the report code fills here.
        /// </summary>
        private static readonly string DBReport = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBReport.mdb");
        /// <summary>
        /// Unique for each test instance, so the projects, templates and export files of one test
        /// never collide with those of another.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "ReportTests." + Guid.NewGuid().ToString("N"));
        private readonly MainForm Main;
        private readonly ClProject Prj;
        private readonly FormOPCProject F;
        /// <summary>
        /// Forms already open when setup ends. Dispose and Opened ignore these and treat any other
        /// form as one the test created.
        /// </summary>
        private readonly List<Form> Known = new List<Form>();

        public ReportTests()
        {
            Directory.CreateDirectory(Dir);
            string sParamDB = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamDB.mdb");
            // ParamDB.mdb is created only when it is missing, so a list written by other tests in
            // the collection is kept.
            if (!File.Exists(sParamDB))
            {
                DBSchema.CreateDatabase(sParamDB, "ProjectList");
            }
            Main = new MainForm();
            // CreateProject returns 0 on success. The new project becomes CurProject, and its
            // project window is taken from CPForm.
            Assert.Equal(0, Main.CreateProject(1, "Отчеты", Path.Combine(Dir, "Отчеты.mdb")));
            Prj = Main.CurProject;
            F = Prj.CPForm;
            // An exception in a constructor leaves no instance to dispose. The forms and project
            // opened so far are therefore cleaned up here before the exception is rethrown.
            try { Build(); }
            catch { Dispose(); throw; }
        }

        private void Build()
        {
            // Шаблоны берутся из папки Reports рядом с программой, а под тестами программа - testhost
            string sReports = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Reports");
            Directory.CreateDirectory(sReports);
            foreach (string S in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports")))
            {
                File.Copy(S, Path.Combine(sReports, Path.GetFileName(S)), true);
            }
            // Приборы сервера архивов переносятся в проект, как "Применить" на его странице
            Select(Prj.TopNodeHDA);
            // The second tab of the archive-server page lists the server's devices in TVHDAItem.
            // Only the two named devices end up ticked; every other device is unticked.
            Tab("TCHDAServer", 1);
            foreach (TreeNode N in Find<TreeView>("TVHDAItem").Nodes[0].Nodes)
            {
                N.Checked = N.Text == "КАРАТ-307 №1" || N.Text == "Эльф №3";
            }
            // Applying adds the ticked devices to the tree under TopNodeHDA, where AddReading
            // later finds their tag nodes.
            Run("BApplyHDA_Click");
            Prj.WaitThreads(4);
            // Посуточные показания КАРАТ-307 №1 за 10-12 января, помесячные Эльф №3 за январь
            DataSetBase DS = new DataSetBase();
            // Daily values: T1 is 60, 62 and 64, Q is 1, 2 and 3, and running hours are 24 each
            // day. These give the averages and sums the report tests expect.
            for (int d = 0; d < 3; d++)
            {
                AddReading(DS, "КАРАТ-307 №1", "Посуточный архив", "T1", Day1.AddDays(d), 60 + 2 * d);
                AddReading(DS, "КАРАТ-307 №1", "Посуточный архив", "Q", Day1.AddDays(d), 1 + d);
                AddReading(DS, "КАРАТ-307 №1", "Посуточный архив", "Наработка", Day1.AddDays(d), 24);
            }
            AddReading(DS, "Эльф №3", "Помесячный архив", "Q", new DateTime(2026, 1, 1), 15.5);
            // Nothing reaches the database before this Update, which writes all rows added to
            // DS.Data in one call.
            new DataTableAdapter().Update(DS.Data);
            // Recorded last, so only windows opened by a test, such as report previews, are closed
            // in Dispose.
            foreach (Form Frm in Application.OpenForms) Known.Add(Frm);
        }

        public void Dispose()
        {
            // Copied to a list first, because closing a form removes it from Application.OpenForms
            // while the loop runs.
            foreach (Form Frm in new List<Form>(OpenForms()))
            {
                if (!Known.Contains(Frm)) Frm.Close();
            }
            Prj.ProjectChange = 0;
            Main.CloseProject();
            Main.Dispose();
        }

        #region Помощники
        private T Find<T>(string pName) where T : Control
        {
            // Searches F and all its nested controls and takes the first match. A missing name
            // throws IndexOutOfRangeException instead of returning null.
            return (T)F.Controls.Find(pName, true)[0];
        }

        private void Run(string pHandler, object pArgs = null)
        {
            // Calls a private instance handler of the project window with a null sender and the
            // given arguments, or EventArgs.Empty when none are given. A misspelled name makes
            // GetMethod return null, so Invoke throws NullReferenceException.
            typeof(FormOPCProject).GetMethod(pHandler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(F, new object[] { null, pArgs ?? EventArgs.Empty });
        }

        // Закладка; без окна на экране TabControl не сообщает о смене, тогда обработчик вызывается сам
        private void Tab(string pName, int pIndex, string pHandler = null)
        {
            TabControl TC = Find<TabControl>(pName);
            TC.SelectedIndex = pIndex;
            // The handler name defaults to the control name plus "_SelectedIndexChanged". Pass
            // pHandler where the handler is named differently, as for TCDAServer.
            if (!TC.IsHandleCreated) Run(pHandler ?? pName + "_SelectedIndexChanged");
        }

        private void Select(TreeNode pNode)
        {
            // Runs the same handler a click in the tree would, which fills the project window's
            // pages for that node.
            Run("treeView1_AfterSelect", new TreeViewEventArgs(pNode));
        }

        private TreeNode Node(string pDevice, string pBranch)
        {
            // Only the current-data branch sits under TopNodeDA; every archive branch is looked up
            // under TopNodeHDA. Main.CurProject is read on each call, so after Reopened the search
            // runs in the tree of the reopened project. Returns null when the device/branch pair
            // is absent, and callers that then read .Tag throw.
            foreach (TreeNode D in (pBranch == "Текущие данные" ? Main.CurProject.TopNodeDA : Main.CurProject.TopNodeHDA).Nodes)
                foreach (TreeNode B in D.Nodes)
                    if (D.Text == pDevice && B.Text == pBranch) return B;
            return null;
        }

        // День выбирается в поле даты, как это делает пользователь: время суток остается то, с
        // которым поле создано вместе с окном ("Конец" создается раньше "Начала")
        private void Pick(string pName, DateTime pDay)
        {
            DateTimePicker P = Find<DateTimePicker>(pName);
            P.Value = pDay.Add(P.Value.TimeOfDay);
        }

        // "Сохранить проект", проект закрывается и открывается снова; узел берется из открытого
        private TreeData Reopened(string pDevice, string pBranch)
        {
            Prj.SaveProject("");
            Assert.True(Main.CloseProject());
            Assert.Equal(0, Main.OpenProject(Prj.ProjectFileName));
            // Node searches Main.CurProject, so this TreeData comes from the project that
            // OpenProject just loaded, not from the tree held in Prj.
            return (TreeData)Node(pDevice, pBranch).Tag;
        }

        private void AddReading(DataSetBase pDS, string pDevice, string pBranch, string pTag, DateTime pTime, double pValue)
        {
            // Every tag node of the branch whose text matches gets a row. A tag that doesn't exist
            // adds no row and raises no error.
            foreach (TreeNode T in ((TreeData)Node(pDevice, pBranch).Tag).TechNodes)
            {
                if (T.Text != pTag) continue;
                DataRow R = pDS.Data.NewRow();
                // The tag node's DBCode is the ItemID that ties a reading to its parameter in the
                // Data table.
                R["ItemID"] = ((TreeData)T.Tag).DBCode;
                R["Time"] = pTime;
                R["LocalTime"] = pTime;
                R["Value"] = pValue;
                R["Quality"] = 192;
                R["Flags"] = 1;
                pDS.Data.Rows.Add(R);
            }
        }

        private static DataTable Read(string pFile, string pSql)
        {
            // Each call opens and closes its own connection, so the file is not held open between
            // checks or when a test deletes it.
            using (SqliteConnection C = new SqliteConnection("Data Source=" + pFile))
            {
                C.Open();
                DataTable T = new DataTable();
                new SqliteDataAdapter(pSql, C).Fill(T);
                return T;
            }
        }

        private static IEnumerable<Form> OpenForms()
        {
            // Application.OpenForms is a non-generic collection; this wraps it so it can be copied
            // into a List<Form>.
            foreach (Form Frm in Application.OpenForms) yield return Frm;
        }

        private Form Opened(string pText)
        {
            foreach (Form Frm in OpenForms())
                if (!Known.Contains(Frm) && Frm.Text == pText) return Frm;
            return null;
        }

        // Отвечает по очереди на окна, которые программа открывает через ShowDialog, пока идет pAction
        private static List<string> Answer(Action pAction, params Action<Form>[] pAnswers)
        {
            // Answers are used in queue order, one for each newly shown modal form.
            Queue<Action<Form>> Q = new Queue<Action<Form>>(pAnswers);
            List<Form> Done = new List<Form>();
            List<string> Texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and ShowDialog keeps pumping messages.
            // The tick therefore still runs while pAction is blocked inside a dialog.
            Timer T = new Timer { Interval = 200 };
            T.Tick += delegate
            {
                foreach (Form Frm in new List<Form>(OpenForms()))
                {
                    // Takes only visible modal forms that have not been answered yet, and takes
                    // nothing once the queue is empty, so extra dialogs stay open.
                    if (!Frm.Modal || !Frm.Visible || Done.Contains(Frm) || Q.Count == 0) continue;
                    Done.Add(Frm);
                    FieldInfo Msg = Frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Records the private msgbox_text field when the form has one, otherwise the
                    // form's title. For a file dialog followed by a message box, Texts[0] is the
                    // dialog title and Texts[1] is the message.
                    Texts.Add(Msg != null ? (string)Msg.GetValue(Frm) : Frm.Text);
                    Q.Dequeue()(Frm);
                }
            };
            T.Start();
            // The timer is disposed even if the action throws, so no later tick can answer dialogs
            // of another test.
            try { pAction(); } finally { T.Dispose(); }
            // Fails when the action showed fewer dialogs than the number of answers given.
            Assert.Empty(Q);
            return Texts;
        }

        // Файловый диалог: имя файла и кнопка "Open"/"Save"
        private static Action<Form> FileName(string pFile)
        {
            return Frm =>
            {
                // Writes the path into every editable combo box, which includes the file-name
                // field, then presses Open or Save. "&" is removed because mnemonic markers are
                // part of the button text.
                foreach (Control C in All(Frm))
                    if (C is ComboBox && ((ComboBox)C).DropDownStyle == ComboBoxStyle.DropDown) C.Text = pFile;
                foreach (Control C in All(Frm))
                    if (C is Button && (C.Text.Replace("&", "") == "Open" || C.Text.Replace("&", "") == "Save")) ((Button)C).PerformClick();
            };
        }

        /// <summary>
        /// Answer for a message box: closing it ends its ShowDialog call.
        /// </summary>
        private static readonly Action<Form> Close = Frm => Frm.Close();

        /// <summary>
        /// Depth-first: each control is yielded before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control pParent)
        {
            foreach (Control C in pParent.Controls)
            {
                yield return C;
                foreach (Control D in All(C)) yield return D;
            }
        }
        #endregion

        [Fact]
        public void PrintReport_ForDailyArchiveAndPeriod_FillsReportTablesFromReadings()
        {
            string sTemplate = Path.Combine(Dir, "Отчет.fr3");
            // Copied into the temporary folder so that the slot points at a file that exists.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Шаблон по умолчанию.fr3"), sTemplate);
            TreeNode NDay = Node("КАРАТ-307 №1", "Посуточный архив");
            Select(NDay);
            ((TreeData)NDay.Tag).SReport1 = sTemplate;
            Find<RadioButton>("RBReport1").Checked = true;
            Pick("DTPBeg", Day1);
            Pick("DTPEnd", Day1.AddDays(2));
            // The period from Day1 to Day1+2 covers all three daily readings.
            Run("BReport_Click");

            DataTable Data = Read(DBReport, "SELECT PDate, T1, Q FROM TableReport_Data ORDER BY PDate");
            Assert.Equal(3, Data.Rows.Count);
            // The last row is the third day, where T1 = 60 + 2·2 = 64.
            Assert.Equal(Day1.AddDays(2), Data.Rows[2]["PDate"]);
            Assert.Equal(64, Convert.ToDouble(Data.Rows[2]["T1"]), 3);
            // Итоги: температура усредняется, тепло и наработка суммируются, часы периода и данных
            DataRow Summ = Read(DBReport, "SELECT * FROM TableReport_Summ").Rows[0];
            // T1 is (60+62+64)/3 = 62, Q is 1+2+3 = 6 and running hours are 3·24 = 72. Three
            // requested days make 72 hours, and all three have data, so the running-hours error is
            // 0.
            Assert.Equal(62, Convert.ToDouble(Summ["T1_Fin"]), 3);
            Assert.Equal(6, Convert.ToDouble(Summ["Q_Fin"]), 3);
            Assert.Equal(72, Convert.ToDouble(Summ["Наработка_Fin"]), 3);
            Assert.Equal(72, Convert.ToDouble(Summ["ReqRange"]), 3);
            Assert.Equal(72, Convert.ToDouble(Summ["ExistRange"]), 3);
            Assert.Equal(0, Convert.ToDouble(Summ["Наработка_FinErr"]), 3);
            // Заголовок: прибор и средние за последние три записи
            DataRow Title = Read(DBReport, "SELECT * FROM TableReport_Title").Rows[0];
            Assert.Equal("КАРАТ-307 №1", Title["Pribor"]);
            // With exactly three records, the last-three averages equal the whole-period ones: 62
            // for T1 and 24 for running hours.
            Assert.Equal(62, Convert.ToDouble(Title["T1_Avg"]), 3);
            Assert.Equal(24, Convert.ToDouble(Title["Наработка_Avg"]), 3);
            // Помесячных показаний нет: наработка по интегратору не считается
            Assert.Equal(0, Convert.ToDouble(Title["TimeWork"]), 3);
            // One report build leaves exactly one row in PropRep.
            Assert.Equal(1, Read(DBReport, "SELECT ID FROM PropRep").Rows.Count);
            Assert.NotNull(Opened("Отчет"));
        }

        [Fact]
        public void PrintReport_ForCurrentData_PutsEachReadingInTheRowOfItsTime()
        {
            Select(Prj.TopNodeDA);
            // The data-server tab handler is named tabControl2_SelectedIndexChanged, so it is
            // passed in explicitly.
            Tab("TCDAServer", 1, "tabControl2_SelectedIndexChanged");
            foreach (TreeNode N in Find<TreeView>("TVDAItem").Nodes[0].Nodes)
            {
                N.Checked = N.Text == "КАРАТ-307 №1" || N.Text == "КАРАТ-М №2";
            }
            Run("BApply_Click");
            Prj.WaitThreads(4);
            DataSetBase DS = new DataSetBase();
            // T1 is polled at hours 10, 11 and 12 of Day1 with values 50, 51 and 52; each poll
            // time becomes its own report row.
            for (int h = 0; h < 3; h++)
            {
                AddReading(DS, "КАРАТ-307 №1", "Текущие данные", "T1", Day1.AddHours(10 + h), 50 + h);
            }
            // Q прочитан только в первом опросе
            AddReading(DS, "КАРАТ-307 №1", "Текущие данные", "Q", Day1.AddHours(10), 7);
            // У КАРАТ-М №2 есть "Код ошибки": его столбец - "Текущие данные_Код ошибки"
            AddReading(DS, "КАРАТ-М №2", "Текущие данные", "Код ошибки", Day1.AddHours(10), 3);
            new DataTableAdapter().Update(DS.Data);
            // Данные узла после данных другого прибора: столбцы его собственные
            Select(Node("Эльф №3", "Помесячный архив"));
            // The monthly archive is requested first, so the grid holds another device's columns
            // before the current-data request rebuilds them.
            Run("BReqData_Click");
            TreeNode NCur = Node("КАРАТ-307 №1", "Текущие данные");
            Select(NCur);
            Run("BReqData_Click");
            // The fifth grid column must be P1, a parameter of this device, which shows the
            // columns were rebuilt.
            Assert.Equal("P1", Find<DataGridView>("DGVDataBranch").Columns[4].HeaderText);
            ((TreeData)NCur.Tag).SReport1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Шаблон по умолчанию.fr3");
            Find<RadioButton>("RBReport1").Checked = true;
            Pick("DTPBeg", Day1);
            // With begin and end on the same day, all three polls of that day are still included.
            Pick("DTPEnd", Day1);
            Run("BReport_Click");

            DataTable Data = Read(DBReport, "SELECT PDate, PDateEnd, T1, Q FROM TableReport_Data ORDER BY PDate");
            Assert.Equal(3, Data.Rows.Count);
            Assert.Equal(Day1.AddHours(12), Data.Rows[2]["PDate"]);
            Assert.Equal(52, Convert.ToDouble(Data.Rows[2]["T1"]), 3);
            // Q exists only at hour 10, so the first row holds 7 and the later rows hold null
            // rather than zero.
            Assert.Equal(7, Convert.ToDouble(Data.Rows[0]["Q"]), 3);
            Assert.True(Convert.IsDBNull(Data.Rows[1]["Q"]));
            Assert.NotNull(Opened("Отчет"));

            TreeNode NErr = Node("КАРАТ-М №2", "Текущие данные");
            Select(NErr);
            ((TreeData)NErr.Tag).SReport1 = ((TreeData)NCur.Tag).SReport1;
            Find<RadioButton>("RBReport1").Checked = true;
            // The pickers still show Day1, and the second device's hour-10 reading lands in a
            // column named branch + "_" + tag.
            Run("BReport_Click");
            Data = Read(DBReport, "SELECT PDate, [Текущие данные_Код ошибки] FROM TableReport_Data");
            Assert.Equal(Day1.AddHours(10), Data.Rows[0]["PDate"]);
            Assert.Equal(3, Convert.ToDouble(Data.Rows[0][1]), 3);
        }

        [Fact]
        public void PrintReport_ForAnEmptyPeriod_LeavesTheDataTableEmpty()
        {
            TreeNode NDay = Node("КАРАТ-307 №1", "Посуточный архив");
            Select(NDay);
            ((TreeData)NDay.Tag).SReport1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Шаблон по умолчанию.fr3");
            Find<RadioButton>("RBReport1").Checked = true;
            // Set directly through Value, so the time of day is midnight, unlike with Pick.
            Find<DateTimePicker>("DTPBeg").Value = Day1.AddDays(-30);
            Find<DateTimePicker>("DTPEnd").Value = Day1.AddDays(-28);
            Run("BReport_Click");

            // No readings lie between 30 and 28 days before Day1, so the data table stays empty
            // and the summary sums are 0.
            Assert.Equal(0, Read(DBReport, "SELECT * FROM TableReport_Data").Rows.Count);
            DataRow Summ = Read(DBReport, "SELECT * FROM TableReport_Summ").Rows[0];
            Assert.Equal(0, Convert.ToDouble(Summ["Q_Fin"]), 3);
            // The requested range still counts three days, 72 hours, whether or not any data
            // exists.
            Assert.Equal(72, Convert.ToDouble(Summ["ReqRange"]), 3);
        }

        [Fact]
        public void PrintReport_WithNoTemplateInTheSlot_AsksForATemplateAndBuildsNothing()
        {
            TreeNode NDay = Node("КАРАТ-307 №1", "Посуточный архив");
            Select(NDay);
            // No template is assigned to slot 2 in this test.
            Find<RadioButton>("RBReport2").Checked = true;
            // The report database is deleted first so the check below shows the failed attempt
            // created no report tables.
            File.Delete(DBReport);
            List<string> Texts = Answer(() => Run("BReport_Click"), Close);

            Assert.Equal("Такого файла не существует. Присвойте этому отчету новый шаблон.", Texts[0]);
            // Checks for the table by name in sqlite_master rather than for the file.
            Assert.Equal(0, Read(DBReport, "SELECT name FROM sqlite_master WHERE name = 'TableReport_Data'").Rows.Count);
            Assert.Null(Opened("Отчет"));
        }

        [Fact]
        public void EditTemplate_BuildsTheReportTablesAndOpensTheTemplate()
        {
            TreeNode NDay = Node("КАРАТ-307 №1", "Посуточный архив");
            Select(NDay);
            ((TreeData)NDay.Tag).SReport1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Шаблон по умолчанию.fr3");
            Find<RadioButton>("RBReport1").Checked = true;
            Find<DateTimePicker>("DTPBeg").Value = Day1;
            Find<DateTimePicker>("DTPEnd").Value = Day1.AddDays(2);
            // Editing builds the same report tables as printing (three daily rows here) and opens
            // the template-editor window instead of a preview.
            Run("BEditReport_Click");

            Assert.Equal(3, Read(DBReport, "SELECT * FROM TableReport_Data").Rows.Count);
            Assert.NotNull(Opened("Шаблон отчета"));
        }

        [Fact]
        public void AssignTemplate_PutsTheChosenFileIntoTheCheckedSlot()
        {
            TreeNode NDay = Node("КАРАТ-307 №1", "Посуточный архив");
            Select(NDay);
            Find<RadioButton>("RBReport3").Checked = true;
            string sFile = Path.Combine(Dir, "Свой.fr3");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "MonthVed.fr3"), sFile);
            // A single file dialog, answered with the path of the copied template.
            Answer(() => Run("BApplyReport_Click"), FileName(sFile));

            Assert.Equal(sFile, ((TreeData)NDay.Tag).SReport3);
            Assert.Equal(sFile, Find<RadioButton>("RBReport3").Text);
            // The folder of the chosen file is remembered in InitRepPath.
            Assert.Equal(Dir, Prj.CProjectLib.InitRepPath);
        }

        [Fact]
        public void ChooseTemplateFromList_CopiesItToTheChosenFileForSlotOne()
        {
            // Проект с прибором уже сохранен: шаблон ставится в слот сохраненного узла
            Prj.SaveProject("");
            TreeNode NDay = Node("КАРАТ-307 №1", "Посуточный архив");
            Select(NDay);
            string sFile = Path.Combine(Dir, "Из списка.fr3");
            // The first dialog is the template list: the default template is selected and
            // accepted. The second dialog is the save dialog for the copy.
            Action<Form> PickDefault = Frm =>
            {
                FSelectTemplate Sel = (FSelectTemplate)Frm;
                Sel.LVTemplates.FindItemWithText("Шаблон по умолчанию").Selected = true;
                Sel.AcceptButton.PerformClick();
            };
            Answer(() => Run("BSelectTemplate_Click"), PickDefault, FileName(sFile));

            Assert.Equal(sFile, ((TreeData)NDay.Tag).SReport1);
            // The copy has the same text as the default template it was chosen from.
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Шаблон по умолчанию.fr3")), File.ReadAllText(sFile));
            // The slot value survives saving, closing and reopening the project.
            Assert.Equal(sFile, Reopened("КАРАТ-307 №1", "Посуточный архив").SReport1);
        }

        [Fact]
        public void CreateTemplateAutomatically_AddsAColumnPerParameter()
        {
            // Проект с прибором уже сохранен: шаблон ставится в слот сохраненного узла
            Prj.SaveProject("");
            TreeNode NDay = Node("КАРАТ-307 №1", "Посуточный архив");
            Select(NDay);
            Find<RadioButton>("RBReport2").Checked = true;
            string sFile = Path.Combine(Dir, "Авто.fr3");
            // A save dialog comes first, then a message box closed by Close; Texts[1] therefore
            // holds the message.
            List<string> Texts = Answer(() => Run("BStandTempl_Click"), FileName(sFile), Close);

            Assert.StartsWith("Автоматический шаблон создан", Texts[1]);
            Assert.Equal(sFile, ((TreeData)NDay.Tag).SReport2);
            XmlDocument Doc = new XmlDocument();
            Doc.Load(sFile);
            // 11 параметров прибора: заголовок, ячейка данных ADOTCard и итог на каждый
            XmlNodeList Data = Doc.SelectNodes("//*[@Name='MasterData1']/*[starts-with(@Name, 'DMemo')]");
            Assert.Equal(11, Data.Count);
            // The first data cell is bound to field T1 of dataset ADOTCard.
            Assert.Equal("T1", ((XmlElement)Data[0]).GetAttribute("DataField"));
            Assert.Equal("ADOTCard", ((XmlElement)Data[0]).GetAttribute("DataSetName"));
            Assert.Equal(11, Doc.SelectNodes("//*[@Name='PageHeader1']/*[starts-with(@Name, 'HMemo')]").Count);
            Assert.Equal(11, Doc.SelectNodes("//*[@Name='ReportSummary1']/*[starts-with(@Name, 'TotMemo')]").Count);
            Assert.Equal(sFile, Reopened("КАРАТ-307 №1", "Посуточный архив").SReport2);
        }

        [Fact]
        public void GroupReport_BuildsTheReportOfEachDeviceWithATemplate()
        {
            TreeNode NDay = Node("КАРАТ-307 №1", "Посуточный архив");
            ((TreeData)NDay.Tag).SReport1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Шаблон по умолчанию.fr3");
            Select(Prj.TopNodeHDA);
            Find<RadioButton>("RBCommReport1").Checked = true;
            Find<RadioButton>("RBCommArchDay").Checked = true;
            Pick("DTPCommBeg", Day1);
            Pick("DTPCommEnd", Day1.AddDays(2));
            // Group printing runs over the three days, with slot 1 and the daily archive selected.
            Run("BPrintReportCommHDA_Click");

            // LVBuildRep ends up empty after the run, and the report tables hold only the daily
            // device.
            Assert.Empty(Find<ListView>("LVBuildRep").Items);
            Assert.Equal("КАРАТ-307 №1", Read(DBReport, "SELECT Pribor FROM TableReport_Title").Rows[0][0]);
            Assert.Equal(3, Read(DBReport, "SELECT * FROM TableReport_Data").Rows.Count);
            Assert.NotNull(Opened("Отчет"));
        }

        [Fact]
        public void MonthlyStatement_CreatedByDefaultAndPrinted_HoldsTheMonthOfTheCheckedDevice()
        {
            Select(Prj.ProjectNode);
            // Без файла ведомости печать только сообщает об этом
            Prj.CProjectLib.MonthVedPath = "";
            // The third tab of the project page lists the devices for the monthly statement in
            // LVRepMonth, with the monthly-archive device first.
            Tab("TCProject", 2);
            ListView LV = Find<ListView>("LVRepMonth");
            Assert.Equal("Эльф №3", LV.Items[0].Text);
            LV.Items[0].Checked = true;
            Find<ComboBox>("CBVedYear").SelectedItem = "2026";
            // Index 0 is the first month of the chosen year, the month that holds the monthly
            // reading.
            Find<ComboBox>("CBVedMonth").SelectedIndex = 0;
            List<string> Texts = Answer(() => Run("BPrintVedom_Click"), Close);
            Assert.StartsWith("Указанный файл не найден", Texts[0]);

            string sFile = Path.Combine(Dir, "Ведомость.fr3");
            // Creating the statement asks for a file, writes it and stores its path in
            // MonthVedPath, so the next print finds it.
            Answer(() => Run("BCreateVedom_Click"), FileName(sFile));
            Assert.Equal(sFile, Prj.CProjectLib.MonthVedPath);
            Run("BPrintVedom_Click");

            DataRow Row = Read(DBReport, "SELECT * FROM TableReport_Data").Rows[0];
            Assert.Equal("Эльф №3", Row["PriborName"]);
            // The row holds the single monthly reading, 15.5, dated the first day of the month.
            // The title holds that month and the unit of Q.
            Assert.Equal(15.5, Convert.ToDouble(Row["Q"]), 3);
            Assert.Equal(new DateTime(2026, 1, 1), Row["pDateCur"]);
            DataRow Title = Read(DBReport, "SELECT * FROM TableReport_Title").Rows[0];
            Assert.Equal(new DateTime(2026, 1, 1), Title["PDate"]);
            Assert.Equal("Мвт*ч", Title["Q"]);
            Assert.NotNull(Opened("Отчет"));
        }

        // Показания за период по узлу ("Получить" на странице "Данные")
        private void RequestPeriod()
        {
            Select(Node("КАРАТ-307 №1", "Посуточный архив"));
            Find<DateTimePicker>("DTPReqDateEnd").Value = Day1.AddDays(2);
            Find<DateTimePicker>("DTPReqDateBeg").Value = Day1;
            Run("BReqData_Click");
        }

        [Fact]
        public void Graph_OfThePeriod_HasASeriesPerParameterAndScalesToTheTickedOne()
        {
            RequestPeriod();
            ListView LV = Find<ListView>("LVPlots");
            // There is one plot per parameter of the daily branch, 11 in all. The T1 points are
            // 60, 62 and 64 in time order.
            Assert.Equal(11, LV.Items.Count);
            RecPlot T1 = (RecPlot)Prj.ListPlots[0];
            Assert.Equal("T1", T1.Label);
            Assert.Equal(new[] { 60.0, 62.0, 64.0 }, T1.RecPoint.ToArray().Select(p => ((MyRecPoint)p).fy));

            // Ticking a plot scales the Y axis to that plot's values.
            LV.Items[0].Checked = true;
            // Ось значений: от 60 до 64 с запасом в 10% от 64
            NPlot.Windows.PlotSurface2D Plot = Find<NPlot.Windows.PlotSurface2D>("plotSurface2D1");
            // 10% of the maximum 64 is 6.4, so the axis runs from 60 − 6.4 = 53.6 to 64 + 6.4 =
            // 70.4.
            Assert.Equal(70.4, Plot.YAxis1.WorldMax, 3);
            Assert.Equal(53.6, Plot.YAxis1.WorldMin, 3);
        }

        [Fact]
        public void ExportToExcel_WritesTheShownTableAsASpreadsheet()
        {
            RequestPeriod();
            string sFile = Path.Combine(Dir, "Таблица.xls");
            // Exports the grid filled by RequestPeriod. The output is spreadsheet XML, so it is
            // read back with XmlDocument.
            Answer(() => Run("BExportExel_Click"), FileName(sFile));

            XmlDocument Doc = new XmlDocument();
            Doc.Load(sFile);
            XmlNamespaceManager NS = new XmlNamespaceManager(Doc.NameTable);
            NS.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            XmlNodeList Rows = Doc.SelectNodes("//ss:Row", NS);
            // Имя узла, заголовки и три дня
            Assert.Equal(5, Rows.Count);
            Assert.Equal("Посуточный архив", Rows[0].InnerText);
            // The second cell of each row is the T1 column: its header, and 64 on the last day.
            Assert.Equal("T1", Rows[1].ChildNodes[1].InnerText);
            Assert.Equal("64", Rows[4].ChildNodes[1].InnerText);
        }

        [Fact]
        public void ExportToSQLite_WritesTheReadingsOfTheTickedDevice()
        {
            // FormExport is created on its own rather than through the project window, and CBase
            // must be set before BuildTree.
            OPCClient.Actions.FormExport FExport = new OPCClient.Actions.FormExport();
            FExport.CBase = Prj.CBase;
            FExport.BuildTree(Prj.ProjectNode);
            TreeView TV = (TreeView)FExport.Controls.Find("TVTree", true)[0];
            string sFile = Path.Combine(Dir, "Выгрузка.db");
            // Each export opens a save dialog and then a message box with the count, which ends up
            // in Texts[1].
            Action Export = () => typeof(OPCClient.Actions.FormExport).GetMethod("BExport_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(FExport, new object[] { null, EventArgs.Empty });
            // Приборы только что перенесены "Применить": ничего не отмечено, ничего не выгружается
            Assert.Equal("Выгружено значений: 0", Answer(Export, FileName(Path.Combine(Dir, "Пусто.db")), Close)[1]);
            // Ticking this node makes the export hold 9 values: three tags over three days.
            TV.Nodes[0].Nodes[1].Nodes[0].Checked = true;
            List<string> Texts = Answer(Export, FileName(sFile), Close);
            FExport.Dispose();

            Assert.Equal("Выгружено значений: 9", Texts[1]);
            // Item names end with device.branch.tag. Ordered by item and time, the first row is T1
            // on Day1 with the value 60.
            DataTable Rows = Read(sFile, "SELECT Items.Name, Data.Time, Data.Value FROM Data JOIN Items ON Items.ID = Data.ItemID ORDER BY Items.ID, Data.Time");
            Assert.Equal(9, Rows.Rows.Count);
            Assert.EndsWith("КАРАТ-307 №1.Посуточный архив.T1", (string)Rows.Rows[0]["Name"]);
            Assert.Equal(Day1, Convert.ToDateTime(Rows.Rows[0]["Time"]));
            Assert.Equal(60, Convert.ToDouble(Rows.Rows[0]["Value"]), 3);
        }
    }
}
