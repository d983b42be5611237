/*
 * Runs the OPC client end to end against the test DA and HDA servers. Each test builds an OpcRig,
 * which opens the main window, dismisses its start dialog and creates a fresh project; the test
 * then adds meters, reads, polls, schedules or edits, and checks the trees, tag pages and the
 * project's SQLite file. OpcRig reaches private controls and handlers of FormOPCProject by
 * reflection and pumps the message loop itself, because reads finish in the background. Modal
 * dialogs are caught by a timer and recorded, so most tests end by asserting that none appeared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OPCClient.DataSets;
using OPCClient.LibUtil;
using OPCClient.OPC_Lib;
using Mono.Data.Sqlite;
using Xunit;

namespace OPCClient.Tests
{
    /// <summary>
    /// Main window with a new project over the OPC server stand-ins. Modal dialogs are answered
    /// from a timer: by the next answer queued in Answers, or closed.
    /// </summary>
    internal sealed class OpcRig : IDisposable
    {
        public readonly MainForm Main;
        /// <summary>
        /// P and F are replaced whenever the project is reopened, since OpenProject produces a new
        /// ClProject with its own form.
        /// </summary>
        public ClProject P;
        public FormOPCProject F;
        /// <summary>
        /// Each queued action receives the next modal form the watcher finds and must close it
        /// itself, e.g. by setting DialogResult. While the queue is empty, forms are just closed.
        /// </summary>
        public readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        /// <summary>
        /// Holds one entry per modal form the watcher handled, as "title: text", in the order the
        /// forms were met.
        /// </summary>
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// This WinForms timer ticks on the UI thread, so its handler runs only while a modal loop
        /// or Pump processes messages.
        /// </summary>
        private readonly System.Windows.Forms.Timer Watcher = new System.Windows.Forms.Timer();

        public OpcRig()
        {
            string sParamDB = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamDB.mdb");
            if (!File.Exists(sParamDB)) DBSchema.CreateDatabase(sParamDB, "ProjectList");
            Watcher.Interval = 100;
            Watcher.Tick += delegate
            {
                // The collection is copied first because closing a form inside the loop would
                // change Application.OpenForms while it is being enumerated.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    // Only visible modal forms are handled, so the main window and the project
                    // form are left alone.
                    if (!f.Modal || !f.Visible) continue;
                    // A message box form keeps its text in the private field msgbox_text. Any
                    // other dialog is described by the texts of all its controls joined with "|".
                    FieldInfo Msg = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Dialogs.Add(f.Text + ": " + (Msg != null ? Msg.GetValue(f) : Texts(f)));
                    if (Answers.Count > 0) Answers.Dequeue()(f); else f.Close();
                }
            };
            Watcher.Start();
            Main = new MainForm();
            Main.Show();
            // Waits up to 3 s for the start dialog to be caught and closed. If it never shows, the
            // constructor simply goes on after the wait.
            Pump(3000, () => Dialogs.Count > 0); // окно начала работы
            string sDir = Path.Combine(Path.GetTempPath(), "OpcJobs." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            // Mode 1 with a name and a file creates the project without asking. The path lies in a
            // fresh temp folder, so no two runs share a project file.
            Assert.Equal(0, Main.CreateProject(1, "Опрос", Path.Combine(sDir, "Опрос.mdb")));
            P = Main.CurProject;
            F = P.CPForm;
            // The start dialog was recorded above, so clearing here leaves Dialogs with only what
            // the test itself causes.
            Dialogs.Clear();
        }

        public void Dispose()
        {
            // A project still in Mode 2 is stopped before saving; in the other modes Stop is not
            // called.
            if (P.Mode == 2) P.Stop();
            P.SaveProject("");
            // ProjectChange is zeroed after the save, so the project counts as unchanged when
            // CloseProject runs.
            P.ProjectChange = 0;
            Main.CloseProject();
            // Disposing the timer stops it before the main window is disposed, so no tick reaches
            // disposed forms.
            Watcher.Dispose();
            Main.Dispose();
        }

        private static string Texts(Control c)
        {
            string s = c.Text;
            // Works depth-first: the control's own text, then "|" and each child's texts; a form
            // titled "T" with one button "OK" gives "T|OK".
            foreach (Control k in c.Controls) s += "|" + Texts(k);
            return s;
        }

        public static void Pump(int ms, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // done is checked before every round, so a condition that is already true returns at
            // once. On timeout Pump returns quietly, and the caller's own asserts report the
            // failure.
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                // The short sleep keeps the loop from spinning while the background work goes on.
                Thread.Sleep(20);
            }
        }

        public T Get<T>(string name)
        {
            // Reads any instance field of the project form, private or public, by its designer
            // name. A wrong name makes GetField return null, and the call then throws.
            return (T)typeof(FormOPCProject).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(F);
        }

        public void Click(string handler)
        {
            // Calls an event handler by name with the project form as sender and empty EventArgs,
            // so it fits only handlers taking (object, EventArgs). Handlers with other argument
            // types are invoked directly in the tests.
            typeof(FormOPCProject).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(F, new object[] { F, EventArgs.Empty });
        }

        public void Select(TreeNode pNode)
        {
            Get<TreeView>("TWTreeMain").SelectedNode = pNode;
            // Setting SelectedNode must already have run the form's selection handling, which
            // points MyNode at the node; every page check below relies on this.
            Assert.Same(pNode, F.MyNode);
        }

        // Дерево сервера: выбрать узел сервера и открыть закладку "Список доступных приборов"
        public TreeView Browse(bool pHDA)
        {
            Select(pHDA ? P.TopNodeHDA : P.TopNodeDA);
            TabControl TC = Get<TabControl>(pHDA ? "TCHDAServer" : "TCDAServer");
            // The returned tree has a single root whose children are the server's meters; Apply
            // and the tests index it that way.
            TC.SelectedTab = Get<TabPage>(pHDA ? "PageConfigHDA" : "PageConfig");
            return Get<TreeView>(pHDA ? "TVHDAItem" : "TVDAItem");
        }

        public static TreeNode Child(TreeNode pNode, string pText)
        {
            // Matches exact text among direct children only and gives null when there is no match,
            // so a wrong name fails at the caller's next use.
            foreach (TreeNode n in pNode.Nodes) if (n.Text == pText) return n;
            return null;
        }

        // Отметить приборы в дереве сервера и применить их в проект
        public void Apply(bool pHDA, params string[] pDevices)
        {
            TreeView TV = Browse(pHDA);
            // Device names must match the meter texts exactly. Ticking only marks the meters;
            // nothing enters the project until the apply handler runs.
            foreach (string d in pDevices) Child(TV.Nodes[0], d).Checked = true;
            Click(pHDA ? "BApplyHDA_Click" : "BApply_Click");
            // Applying leaves background work running, so up to 10 s are pumped until IsWaitThread
            // reports that it is done.
            Pump(10000, () => !P.IsWaitThread());
        }

        // Листья (теги) узла, в том числе скрытые в TechNodes
        public static List<TreeData> Leaves(TreeNode pNode)
        {
            List<TreeData> l = new List<TreeData>();
            TreeData d = (TreeData)pNode.Tag;
            // With TechType 1 the children are the visible tree nodes. Otherwise they come from
            // TechNodes, which may be null.
            IList c = d.TechType == 1 ? (IList)pNode.Nodes : d.TechNodes;
            // A node with no children counts as a leaf itself, so a node without tags yields its
            // own TreeData.
            if (c == null || c.Count == 0) l.Add(d);
            else foreach (TreeNode n in c) l.AddRange(Leaves(n));
            return l;
        }

        public static TreeData Leaf(TreeNode pNode, string pName)
        {
            // Matching "." plus the name keeps "T1" from matching a tag named "XT1". List.Find
            // returns the first match in tree order, or null.
            return Leaves(pNode).Find(d => d.FullName.EndsWith("." + pName));
        }

        // Закладки "Общие" серверов: период опроса DA (с), период подписки HDA (мин), первое чтение архивов (дней); "Применить"
        public void SetFirstIntervals(int pDays, int pDAPeriod = 30, int pAdvise = 60)
        {
            Select(P.TopNodeDA);
            Get<TextBox>("TBDAFullPeriod").Text = pDAPeriod.ToString();
            Click("BApplyDAComm_Click");
            Select(P.TopNodeHDA);
            // pAdvise is in minutes; with 0, Start refuses to run, as
            // StartRefused_ZeroAdvisePeriod checks.
            Get<TextBox>("TBHDAAdvisePeriod").Text = pAdvise.ToString();
            Get<TextBox>("TBHDAFirstHour").Text = pDays.ToString();
            Get<TextBox>("TBHDAFirstDay").Text = pDays.ToString();
            // The month interval is the day count times 31, so 3 days give 93, the value
            // ServerPages reads back.
            Get<TextBox>("TBHDAFirstMonth").Text = (pDays * 31).ToString();
            Click("BApplyHDAProp_Click");
        }

        // Сохранить проект и открыть его снова
        public void Reopen()
        {
            P.SaveProject("");
            // The file just saved is opened again, and 0 means it opened.
            Assert.Equal(0, Main.OpenProject(P.ProjectFileName));
            // The reopened project is a new ClProject with a new form, so both references are
            // taken again.
            P = Main.CurProject;
            F = P.CPForm;
        }

        // Ждет конца однократного чтения (Mode вновь 1) и сохраняет прочитанное в базу
        public void WaitOneRead()
        {
            // Waits up to 15 s for Mode to return to 1; the assert then fails any read that never
            // finished.
            Pump(15000, () => P.Mode == 1);
            Assert.Equal(1, P.Mode);
            Pump(200); // конец чтения главное окно узнает через BeginInvoke
            P.SaveDataToBase(null, null);
        }

        // Страница тега: "Получить все" (pAll) или "Получить" за часы TBHours; строки таблицы
        public List<string[]> TagRows(TreeData pTag, bool pAll, string pHours = "24")
        {
            // A tag without a tree node, one kept only in TechNodes, gets a detached node that
            // carries it, because the tag page works from MyNode.
            F.MyNode = pTag.pNode ?? new TreeNode(pTag.Name) { Tag = pTag };
            F.MyNode.Tag = pTag;
            F.CurData = pTag;
            Get<TextBox>("TBHours").Text = pHours;
            Click(pAll ? "BTagUpdateAll_Click" : "BTagUpdate_Click");
            List<string[]> l = new List<string[]>();
            foreach (DataGridViewRow r in Get<DataGridView>("DGVDataTag").Rows)
                if (!r.IsNewRow) l.Add(new[] { Convert.ToString(r.Cells[0].Value), Convert.ToString(r.Cells[2].Value), Convert.ToString(r.Cells[3].Value) });
            return l;
        }
    }

    /// <summary>
    /// Sharing the ParamDB collection with MainFormTests means xunit never runs these tests at the
    /// same time as the others that use ParamDB.mdb.
    /// </summary>
    [Collection("ParamDB")]
    public class OpcJobsTests
    {
        [Fact]
        public void ServersListed_DeviceFoundAndApplied_ItemsRegisteredInBase()
        {
            using (OpcRig R = new OpcRig())
            {
                // Компьютер - Данные: серверы из списка OPC-серверов
                Assert.Contains("OPCDAHDA.DA.1", R.Main.CProjectLib.ServersDA);
                Assert.Contains("OPCDAHDA.HDA.1", R.Main.CProjectLib.ServersHDA);

                TreeView TV = R.Browse(false);
                // The DA server lists these four meters in this order; the other tests pick meters
                // by these names and by position.
                Assert.Equal(new[] { "КАРАТ-307 №1", "КАРАТ-М №2", "Эльф №3", "КМ-5 №4" }, Array.ConvertAll(new ArrayList(TV.Nodes[0].Nodes).ToArray(), n => ((TreeNode)n).Text));
                R.Get<TextBox>("TBSeekDA").Text = "Эльф";
                R.Click("BSeekPrbDA_Click");
                // The search takes part of a name and selects the matching meter in the server
                // tree.
                Assert.Equal("Эльф №3", TV.SelectedNode.Text);

                R.Apply(false, "Эльф №3");
                R.Apply(true, "КАРАТ-307 №1");
                Assert.Equal("Эльф №3", R.P.TopNodeDA.Nodes[0].Text);
                TreeNode Prb = R.P.TopNodeHDA.Nodes[0];
                Assert.Equal("КАРАТ-307 №1", Prb.Text);
                Assert.Equal(new[] { "Почасовой архив", "Посуточный архив", "Помесячный архив", "Журнал сообщений" }, Array.ConvertAll(new ArrayList(Prb.Nodes).ToArray(), n => ((TreeNode)n).Text));
                // TypeArh 10 marks a device node and 2 its hourly archive; the SQL in CtrlUpDown
                // relies on the same 10 for devices.
                Assert.Equal(10, ((TreeData)Prb.Tag).TypeArh);
                Assert.Equal(2, ((TreeData)Prb.Nodes[0].Tag).TypeArh);
                // There is one meter on each server, and the status bar counts devices of both
                // servers: 1 + 1 = 2.
                Assert.Equal("Количество приборов в проекте: 2", R.Main.TSPLCount.Text);

                // Теги зарегистрированы в базе (Items) с типами сервера
                TreeData T1 = OpcRig.Leaf(R.P.TopNodeDA, "T1");
                Assert.True(T1.DBCode > 0);
                TreeData Msg = OpcRig.Leaf(Prb, "Сообщение");
                Assert.True(Msg.DBCode > 0);
                // VarType 8 is VT_BSTR, the string type of the message journal entries.
                Assert.Equal(8, Msg.VarType);
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void ReadOne_StoresEveryValueType_ShownOnTheTagPage()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(false, "КАРАТ-307 №1");
                R.Apply(true, "КАРАТ-307 №1");
                R.SetFirstIntervals(2);
                R.Main.DisableButtons();
                R.P.ReadOne();
                R.WaitOneRead();
                // Однократное чтение закончено: команды главного окна снова доступны
                Assert.True(((ToolStripMenuItem)typeof(MainForm).GetField("TSMStart", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(R.Main)).Enabled);

                // Текущие: число (VT_R4), целое (VT_I4), коды (VT_UI4), дата (VT_DATE) - по одной записи
                TreeNode Cur = R.P.TopNodeDA;
                List<string[]> T1 = R.TagRows(OpcRig.Leaf(Cur, "T1"), true);
                Assert.Single(T1);
                // Only one read happened, so each current tag has one record. T1 lies between 60
                // and 80, and 192 is the OPC DA quality code Good.
                Assert.InRange(double.Parse(T1[0][1]), 60, 80);
                Assert.Equal("192", T1[0][2]);
                Assert.Single(R.TagRows(OpcRig.Leaf(Cur, "Наработка"), true));
                Assert.Single(R.TagRows(OpcRig.Leaf(Cur, "Причина ненаработки"), true));
                List<string[]> Tm = R.TagRows(OpcRig.Leaf(Cur, "Время прибора"), true);
                Assert.Single(Tm);
                // The device clock reading must be at most a minute ahead of local time and at
                // most five minutes behind it.
                Assert.InRange((DateTime.Now - DateTime.Parse(Tm[0][1])).TotalMinutes, -1, 5);

                // Архивы: почасовой за 2 суток, посуточный за 2 суток, помесячный за 62 дня
                TreeNode Prb = R.P.TopNodeHDA.Nodes[0];
                List<string[]> HourT1 = R.TagRows(OpcRig.Leaf(Prb.Nodes[0], "T1"), true);
                // Two days of hourly records make 48; one more or one fewer is allowed, depending
                // on where the current hour falls.
                Assert.InRange(HourT1.Count, 47, 49);
                // Числа (VT_R4) из VARIANT архива
                foreach (string[] r in HourT1) Assert.InRange(double.Parse(r[1]), 60, 80);
                // Two days of daily records give 2 or 3 entries, and 62 days of monthly records
                // (checked next) also give 2 or 3, depending on the date.
                Assert.InRange(R.TagRows(OpcRig.Leaf(Prb.Nodes[1], "Наработка"), true).Count, 2, 3);
                Assert.InRange(R.TagRows(OpcRig.Leaf(Prb.Nodes[2], "Q"), true).Count, 2, 3);
                // Целые (наработка за час) и коды ошибок (один бит) из VARIANT архива
                foreach (string[] r in R.TagRows(OpcRig.Leaf(Prb.Nodes[0], "Наработка"), true)) Assert.Contains(r[1], new[] { "0", "1" });
                foreach (string[] r in R.TagRows(OpcRig.Leaf(Prb.Nodes[0], "Причина ненаработки"), true))
                {
                    // c & (c - 1) clears the lowest set bit, so the result is 0 only for 0 or a
                    // single bit; for example 4 & 3 = 0 but 6 & 5 = 4.
                    uint c = (uint)double.Parse(r[1]);
                    Assert.True((c & (c - 1)) == 0, r[1]);
                }
                // Журнал: строки (BSTR) записаны в TextData
                TreeData Msg = OpcRig.Leaf(Prb.Nodes[3], "Сообщение");
                using (SqliteConnection C = new SqliteConnection("Data Source=" + R.P.ProjectFileName))
                {
                    C.Open();
                    System.Data.DataTable T = new System.Data.DataTable();
                    SqliteDataAdapter A = new SqliteDataAdapter("SELECT Value FROM TextData WHERE ItemID = ?", C);
                    A.SelectCommand.Parameters.Add(new SqliteParameter { Value = Msg.DBCode });
                    A.Fill(T);
                    // Two days of journal give 6 or 7 entries, each one of the fixed message
                    // texts. ItemID is bound as a positional parameter.
                    Assert.InRange(T.Rows.Count, 6, 7);
                    foreach (System.Data.DataRow r in T.Rows)
                        Assert.Contains((string)r["Value"], new[] { "Включение питания", "Отключение питания", "Коррекция часов", "Нештатная ситуация", "Открытие крышки" });
                }
                // "Получить" - последние часы из TBHours, и Enter в TBHours
                Assert.InRange(R.TagRows(OpcRig.Leaf(Prb.Nodes[0], "T1"), false, "5").Count, 4, 6);
                R.Get<TextBox>("TBHours").Text = "3";
                // A carriage-return key press in TBHours reruns the request, now for 3 hours,
                // which gives 2 to 4 rows.
                typeof(FormOPCProject).GetMethod("TBHours_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(R.F, new object[] { R.F, new KeyPressEventArgs('\r') });
                Assert.InRange(R.Get<DataGridView>("DGVDataTag").Rows.Count, 2, 4);
                // Поле часов стерто: "Получить" не показывает ничего
                Assert.Empty(R.TagRows(OpcRig.Leaf(Prb.Nodes[0], "T1"), false, ""));
                // Every archive tag, the journal's included, is left with StReq 2 by the finished
                // one-time read.
                foreach (TreeData d in OpcRig.Leaves(Prb)) Assert.Equal(2, d.StReq);
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void StartAndStop_PollsAndSubscribes_StatusShownAndStopped()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(false, "Эльф №3");
                R.Apply(true, "Эльф №3");
                R.SetFirstIntervals(1);
                TreeNode Arh = R.P.TopNodeHDA.Nodes[0].Nodes[0];
                R.Select(Arh);
                R.Main.DisableButtons();
                // Start returns 0 once polling and subscription begin, and while it runs the DA
                // apply button stays disabled.
                Assert.Equal(0, R.P.Start());
                Assert.False(R.Get<Button>("BApplyDA").Enabled);
                TreeData V1 = OpcRig.Leaf(Arh, "V1");
                DateTime? Last = null, LastLocal;
                // Ждет, пока все теги архива получат первый ответ подписки, а не только V1
                OpcRig.Pump(5000, () => { R.P.CBase.GetLastItemValue(V1.DBCode, out Last, out LastLocal); return Last != null && R.F.GetStatusReq(Arh) == 31 && OpcRig.Leaf(R.P.TopNodeDA, "V1").StReq == 2; });
                // Архив прочитан и подписан на новые записи, текущие прочитаны
                Assert.Equal(31, V1.StReq);
                Assert.Equal(2, OpcRig.Leaf(R.P.TopNodeDA, "V1").StReq);
                // BIntRet and DateRet feed the status timer. With 1 and a time three seconds ago,
                // the tick must report the data as read and show today's date.
                R.F.BIntRet = 1;
                R.F.DateRet = DateTime.Now.AddSeconds(-3);
                R.Click("TimerStatus_Tick");
                Assert.Equal("Данные считаны", R.Get<Label>("LBranchStatusReq").Text);
                Assert.StartsWith(DateTime.Today.ToShortDateString(), R.Get<Label>("LLastTime").Text);

                R.P.Stop();
                R.P.SaveDataToBase(null, null);
                Assert.True(R.Get<Button>("BApplyDA").Enabled);
                // After Stop the current tag's StReq is 6, and one day of hourly archive yields 23
                // to 25 records of V1.
                Assert.Equal(6, OpcRig.Leaf(R.P.TopNodeDA, "V1").StReq);
                Assert.InRange(R.TagRows(V1, true).Count, 23, 25);
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void Schedule_AddedAndSaved_DeviceOutsideItIsNotPolled()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(true, "КМ-5 №4", "КАРАТ-М №2");
                R.SetFirstIntervals(1);
                TreeNode Km = OpcRig.Child(R.P.TopNodeHDA, "КМ-5 №4"), Karat = OpcRig.Child(R.P.TopNodeHDA, "КАРАТ-М №2");
                // Прибор КМ-5: расписание на один час, который уже прошел (или еще не наступил)
                R.Select(Km);
                DataGridView G = R.Get<DataGridView>("tPriborRaspDataGridView");
                R.Get<ToolStripButton>("TSBAdd").PerformClick();
                Assert.Equal(1, G.Rows.Count);
                System.Data.DataRow Row = ((System.Data.DataRowView)G.Rows[0].DataBoundItem).Row;
                // The window is twelve hours away from now, so it never holds the current time; at
                // 9:40, for example, it runs from 21:00 to 21:30.
                int h = (DateTime.Now.Hour + 12) % 24;
                Row["BeginTime"] = new DateTime(2000, 1, 1, h, 0, 0);
                Row["EndTime"] = new DateTime(2000, 1, 1, h, 30, 0);
                R.Click("toolStripButton1_Click");
                // GetMayStart gives 0 for the meter that is outside its schedule and 1 for the
                // meter that has no schedule.
                Assert.Equal(0, R.P.GetMayStart(((TreeData)Km.Tag).DataCode));
                Assert.Equal(1, R.P.GetMayStart(((TreeData)Karat.Tag).DataCode));

                // Еще два расписания добавлены подряд и сохранены вместе; при выборе прибора читаются снова
                R.Get<ToolStripButton>("TSBAdd").PerformClick();
                R.Get<ToolStripButton>("TSBAdd").PerformClick();
                Assert.Equal(3, G.Rows.Count);
                R.Click("toolStripButton1_Click");
                R.Select(Karat);
                // Selecting another meter and coming back reloads the schedule rows from the base,
                // so three rows here prove that all three were saved.
                R.Select(Km);
                Assert.Equal(3, G.Rows.Count);

                // Второе удалено и сохранено; два новых получают номера выше наибольшего (4, 5)
                G.CurrentCell = G.Rows[1].Cells[1];
                R.Get<ToolStripButton>("TSBDelRasp").PerformClick();
                R.Click("toolStripButton1_Click");
                R.Get<ToolStripButton>("TSBAdd").PerformClick();
                R.Get<ToolStripButton>("TSBAdd").PerformClick();
                R.Click("toolStripButton1_Click");
                R.Select(Karat);
                R.Select(Km);
                List<string> Nums = new List<string>();
                foreach (DataGridViewRow r in G.Rows) Nums.Add(Convert.ToString(r.Cells[0].Value));
                // Numbers are never reused: after row 2 is deleted from 1, 2, 3, the two new rows
                // get 4 and 5, above the largest number.
                Assert.Equal(new[] { "1", "3", "4", "5" }, Nums);

                // Все, кроме первого, удалены (ячейка последней строки в правке) и сохранены
                G.CurrentCell = G.Rows[3].Cells[0];
                // The last row is left in edit mode while it is deleted, and the save must still
                // drop it.
                G.BeginEdit(true);
                R.Get<ToolStripButton>("TSBDelRasp").PerformClick();
                G.CurrentCell = G.Rows[2].Cells[1];
                R.Get<ToolStripButton>("TSBDelRasp").PerformClick();
                G.CurrentCell = G.Rows[1].Cells[1];
                R.Get<ToolStripButton>("TSBDelRasp").PerformClick();
                R.Click("toolStripButton1_Click");
                Assert.Equal(1, G.Rows.Count);
                Assert.Equal("КМ-5 №4", Km.Text);

                Assert.Equal(0, R.P.Start());
                // The meter without a schedule reaches StReq 3 within 5 s, while every tag of the
                // scheduled meter keeps 0 because it was never polled.
                OpcRig.Pump(5000, () => OpcRig.Leaf(Karat, "T1").StReq == 3);
                Assert.Equal(3, OpcRig.Leaf(Karat, "T1").StReq);
                Assert.All(OpcRig.Leaves(Km), d => Assert.Equal(0, d.StReq));
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void ReadCurrentDeviceAndPollMap_ReadOnlyWhatIsChosen()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(true, "КАРАТ-307 №1", "Эльф №3");
                R.Apply(false, "КАРАТ-307 №1");
                R.SetFirstIntervals(1);
                TreeNode Karat = R.P.TopNodeHDA.Nodes[0], Elf = R.P.TopNodeHDA.Nodes[1];

                // "Прочитать текущий прибор": только выбранный узел
                R.Select(Elf);
                R.P.ReadCurPrb();
                R.WaitOneRead();
                // StReq 5 is counted as 2 here, so each Эльф tag may end with either value, while
                // every КАРАТ tag must stay 0.
                Assert.All(OpcRig.Leaves(Elf), d => Assert.Equal(2, d.StReq == 5 ? 2 : d.StReq));
                Assert.All(OpcRig.Leaves(Karat), d => Assert.Equal(0, d.StReq));

                // Карта опроса: снять все, отметить почасовые
                R.Select(R.P.ProjectNode);
                TabControl TCP = R.Get<TabControl>("TCProject");
                TCP.SelectedTab = R.Get<TabPage>("PageProjRead");
                DataGridView Map = R.Get<DataGridView>("DGVProjRead");
                Assert.Equal(2, Map.Rows.Count);
                // Главное окно сужено: таблица уже столбцов, первый столбец - не уже своего минимума
                R.Main.Width = 600;
                OpcRig.Pump(500);
                // After the window is narrowed and the resize is pumped, the first column sits
                // exactly at its minimum width.
                Assert.Equal(Map.Columns[0].MinimumWidth, Map.Columns[0].Width);
                R.Get<CheckBox>("CBJournalRead").Checked = false;
                foreach (string cb in new[] { "CBMonthPrb", "CBDayPrb", "CBHourPrb", "CBOperPrb" })
                {
                    R.Get<CheckBox>(cb).Checked = false;
                    // Setting Checked does not run the click handler, so each box's handler is
                    // called by hand to clear its column on all rows.
                    R.Click(cb + "_Click");
                }
                // "Оперативный" снимает свой столбец, "Текущие" остаются
                Assert.Equal(true, Map.Rows[0].Cells["pCur"].Value);
                R.Get<CheckBox>("CBHourPrb").Checked = true;
                R.Click("CBHourPrb_Click");
                R.Main.DisableButtons();
                R.P.ReadSelect();
                R.WaitOneRead();
                // Only the hourly archive was ticked, so its tags reach 2 while the daily
                // archive's tags stay 0.
                Assert.All(OpcRig.Leaves(Karat.Nodes[0]), d => Assert.Equal(2, d.StReq));
                Assert.All(OpcRig.Leaves(Karat.Nodes[1]), d => Assert.Equal(0, d.StReq));
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void DeviceData_ForAPeriod_LastRecordsAndGapsFilled()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(true, "КАРАТ-307 №1");
                R.SetFirstIntervals(3);
                R.P.ReadOne();
                R.WaitOneRead();
                TreeNode Prb = R.P.TopNodeHDA.Nodes[0];
                TreeNode Hour = Prb.Nodes[0];

                // Последние записи по приборам HDA-сервера
                R.Select(R.P.TopNodeHDA);
                R.Click("BHDARefresh_Click");
                DataGridView Last = R.Get<DataGridView>("DGVHDALastTime");
                // Each HDA meter has one row. After the read, column 1 must hold a record rather
                // than "НЕТ", while column 5 stays "НЕТ".
                Assert.Equal("КАРАТ-307 №1", Last.Rows[0].Cells[0].Value);
                Assert.NotEqual("НЕТ", Last.Rows[0].Cells[1].Value);
                Assert.Equal("НЕТ", Last.Rows[0].Cells[5].Value);
                // Двойной щелчок по первой строке выбирает прибор в дереве
                typeof(FormOPCProject).GetMethod("DGVHDALastTime_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(R.F, new object[] { Last, new DataGridViewCellEventArgs(0, 0) });
                Assert.Same(Prb, R.F.MyNode);

                // Почасовой архив за последние сутки
                R.Select(Hour);
                R.Get<DateTimePicker>("DTPOneDay").Value = DateTime.Today;
                // The handler is run by hand after Value is set, so the chosen day is taken before
                // the request.
                R.Click("dateTimePicker3_ValueChanged");
                R.Click("BReqData_Click");
                DataGridView D = R.Get<DataGridView>("DGVDataBranch");
                int nRows = D.Rows.Count;
                // Today's hourly records number from the current hour up to two more, allowing for
                // the hour in progress and for boundaries.
                Assert.InRange(nRows, DateTime.Now.Hour, DateTime.Now.Hour + 2);

                // Щелчок по закладкам окна проекта ничего не открывает
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(R.Get<TabControl>("TCCom"), new object[] { EventArgs.Empty });
                OpcRig.Pump(300);
                Assert.Empty(R.Dialogs);

                // Пропуск в архиве: из базы убраны сутки подряд (пропуск в 25 часов), "Заполнить отсутствующие данные" их дочитывает;
                // период (3 дня назад - вчера) кончается раньше последней записи, и записи после него, что уже есть в базе,
                // второй раз не пишутся
                TreeData T1 = OpcRig.Leaf(Hour, "T1");
                DataSetBase Ds = new DataSetBase();
                DataSets.DataSetBaseTableAdapters.DataTableAdapter Ta = new DataSets.DataSetBaseTableAdapters.DataTableAdapter();
                Ta.FillByItem(Ds.Data, T1.DBCode);
                int nAll = Ds.Data.Rows.Count;
                DataSetBase Gap = new DataSetBase();
                // Rows 0 to 4 and 29 onward are kept, and the 24 rows 5 to 28 are dropped, which
                // leaves 25 hours between row 4 and row 29.
                for (int i = 0; i < nAll; i++) if (i < 5 || i > 28) Gap.Data.ImportRow(Ds.Data.Rows[i]);
                // ImportRow keeps each row's Unchanged state, so the rows are marked Added;
                // otherwise Update would write none of them back.
                foreach (System.Data.DataRow r in Gap.Data.Rows) r.SetAdded();
                // All of the tag's data is removed first, and only the kept rows are then inserted
                // again.
                R.P.RemoveDataFromBase(T1.pNode);
                Ta.Update(Gap.Data);
                Ta.FillByItem(Ds.Data, T1.DBCode);
                // nAll - 24 proves that exactly the dropped rows are missing before the fill.
                Assert.Equal(nAll - 24, Ds.Data.Rows.Count);
                R.Select(Hour);
                R.Get<DateTimePicker>("DTPReqDateBeg").Value = DateTime.Today.AddDays(-3);
                R.Get<DateTimePicker>("DTPReqDateEnd").Value = DateTime.Today.AddDays(-1);
                R.Click("DTPReqDateBeg_ValueChanged");
                R.Click("BReqData_Click");
                R.Click("BReadBlank_Click");
                // The project's HDA server object; its QList empties once the requests for missing
                // data are served.
                OPC_ProjectHDA Hda = R.P.CArrayHDA.Values[0];
                // A first short pump lets the request reach QList before the wait for an empty
                // list begins; otherwise that wait could end at once.
                OpcRig.Pump(300);
                OpcRig.Pump(5000, () => Hda.QList.Count == 0);
                R.P.SaveDataToBase(null, null);
                Ta.FillByItem(Ds.Data, T1.DBCode);
                // The full count again shows that the 24 rows were read back and that the records
                // after the period were not written a second time.
                Assert.Equal(nAll, Ds.Data.Rows.Count);
                using (SqliteConnection C = new SqliteConnection("Data Source=" + R.P.ProjectFileName))
                {
                    C.Open();
                    // Counts the (ItemID, Time) pairs stored more than once across all tags.
                    // SQLite's COUNT comes back as a long, hence 0L.
                    Assert.Equal(0L, new SqliteCommand("SELECT COUNT(*) FROM (SELECT ItemID FROM Data GROUP BY ItemID, [Time] HAVING COUNT(*) > 1)", C).ExecuteScalar());
                }
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void DeviceProperties_EditedAndSaved_NameShownBesideTheDevice()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(true, "Эльф №3");
                // Тип свойства прибора 1 (узел учета, строка) дает база проекта; тип 2 - диаметр (число)
                using (SqliteConnection C = new SqliteConnection("Data Source=" + R.P.ProjectFileName))
                {
                    C.Open();
                    // ObjectType 10 matches device nodes, and VarType 4 is VT_R4, so this property
                    // takes a number.
                    SqliteCommand Cmd = new SqliteCommand("INSERT INTO refPropertyType (PropTypeCode, PropTypeName, ShortName, ObjectType, VarType) VALUES (?, ?, ?, 10, ?)", C);
                    foreach (object v in new object[] { 2, "Диаметр", "Ду", 4 }) Cmd.Parameters.Add(new SqliteParameter { Value = v });
                    Cmd.ExecuteNonQuery();
                }
                TreeNode Prb = R.P.TopNodeHDA.Nodes[0];
                R.Select(Prb);
                DataGridView G = R.Get<DataGridView>("DGVProp");
                // The two rows are the project's type 1 and the type 2 just inserted.
                Assert.Equal(2, G.Rows.Count);
                Assert.IsType<UTProperty>(G.Rows[0].Cells[1].Value);
                // Неправильное число не принимается
                foreach (string[] e in new[] { new[] { "0", "ул. Мира, 5" }, new[] { "1", "abc" }, new[] { "1", "50.5" } })
                {
                    // Each entry holds a row index and the text typed into that row's value cell;
                    // "abc" in the numeric row is rejected and then replaced by 50.5.
                    G.CurrentCell = G.Rows[int.Parse(e[0])].Cells[1];
                    G.BeginEdit(true);
                    G.EditingControl.Text = e[1];
                    G.EndEdit();
                }
                R.Get<ToolStripButton>("TSBPropertySave").PerformClick();
                // Свойство типа 1 показывается в скобках после имени прибора
                Assert.Equal("Эльф №3 (ул. Мира, 5)", Prb.Text);
                using (SqliteConnection C = new SqliteConnection("Data Source=" + R.P.ProjectFileName))
                {
                    C.Open();
                    System.Data.DataTable T = new System.Data.DataTable();
                    new SqliteDataAdapter("SELECT PropTypeCode, PropValueS, PropValueF FROM refProperty ORDER BY PropTypeCode", C).Fill(T);
                    Assert.Equal(2, T.Rows.Count);
                    Assert.Equal("ул. Мира, 5", T.Rows[0]["PropValueS"]);
                    // The string property is stored in PropValueS and the numeric one in
                    // PropValueF, ordered by type code.
                    Assert.Equal(50.5, Convert.ToDouble(T.Rows[1]["PropValueF"]));
                }
                // Only the rejected "abc" raised a dialog, and it did so once.
                Assert.Equal(new[] { "Сообщение программы: Неправильный формат числа. Установите правильный формат" }, R.Dialogs);
            }
        }

        [Fact]
        public void ConfigServer_AddsEditsAndDeletesAMeter()
        {
            using (OpcRig R = new OpcRig())
            {
              try
              {
                TreeView TV = R.Browse(false);
                // Answers the add-meter dialog with number 77, kind Эльф and OK, which gives the
                // meter "Эльф №77".
                R.Answers.Enqueue(f => { f.Controls["TBNumber"].Text = "77"; ((ComboBox)f.Controls["CBKind"]).SelectedItem = "Эльф"; f.DialogResult = DialogResult.OK; });
                R.Click("BDAAddPribor_Click");
                Assert.NotNull(OpcRig.Child(TV.Nodes[0], "Эльф №77"));

                TV.SelectedNode = OpcRig.Child(TV.Nodes[0], "Эльф №77");
                // Selecting a meter in the server tree enables editing.
                Assert.True(R.Get<Button>("BDAEditPribor").Enabled);
                R.Answers.Enqueue(f => { f.Controls["TBNumber"].Text = "78"; f.DialogResult = DialogResult.OK; });
                R.Click("BDAEditPribor_Click");
                Assert.Null(OpcRig.Child(TV.Nodes[0], "Эльф №77"));
                Assert.NotNull(OpcRig.Child(TV.Nodes[0], "Эльф №78"));

                // На HDA-сервере тот же список приборов
                TreeView TVH = R.Browse(true);
                TVH.SelectedNode = OpcRig.Child(TVH.Nodes[0], "Эльф №78");
                Assert.True(R.Get<Button>("BHDADelPribor").Enabled);
                // Answers the delete confirmation with Yes.
                R.Answers.Enqueue(f => f.DialogResult = DialogResult.Yes);
                R.Click("BHDADelPribor_Click");
                Assert.Null(OpcRig.Child(TVH.Nodes[0], "Эльф №78"));
                // Back to the four meters that the other tests rely on.
                Assert.Equal(4, TVH.Nodes[0].Nodes.Count);
                // The three dialogs are the add form, the edit form and the delete confirmation.
                Assert.Equal(3, R.Dialogs.Count);
              }
              finally
              {
                // Runs even after a failed assert and deletes whichever test meter may remain, so
                // the server keeps its four meters for later tests.
                R.F.MyConfig.fDelPribor("Эльф №77");
                R.F.MyConfig.fDelPribor("Эльф №78");
              }
            }
        }

        [Fact]
        public void ServerPages_PeriodsAndFirstIntervals_SavedAndReadBack()
        {
            using (OpcRig R = new OpcRig())
            {
                // Sets a DA period of 20 s, a subscription period of 1 min and first reads of 3
                // days, so the month becomes 93 days.
                R.SetFirstIntervals(3, 20, 1);
                // Не целое число: сообщение, значения прежние
                R.Get<TextBox>("TBHDAFirstDay").Text = "abc";
                R.Click("BApplyHDAProp_Click");
                // The dialog has an empty title, hence the leading ": ". The bad value is not
                // applied, so FirstIntervalDay stays 3.
                Assert.Equal(new[] { ": Неправильный формат" }, R.Dialogs);
                Assert.Equal(3, R.P.CArrayHDA.Values[0].FirstIntervalDay);

                R.Reopen();
                R.Select(R.P.TopNodeDA);
                Assert.Equal("20", R.Get<TextBox>("TBDAFullPeriod").Text);
                R.Select(R.P.TopNodeHDA);
                // All four HDA fields come back from the saved project, with the month as 3 × 31 =
                // 93.
                Assert.Equal(new[] { "1", "3", "3", "93" }, Array.ConvertAll(new[] { "TBHDAAdvisePeriod", "TBHDAFirstHour", "TBHDAFirstDay", "TBHDAFirstMonth" }, n => R.Get<TextBox>(n).Text));
            }
        }

        [Fact]
        public void ReadOneThenStart_DAReadingsKeepComing()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(false, "Эльф №3");
                R.Apply(true, "Эльф №3");
                // Sets a DA poll period of 1 s, while the subscription keeps its default of 60
                // minutes.
                R.SetFirstIntervals(1, 1);
                R.Main.DisableButtons();
                R.P.ReadOne();
                R.WaitOneRead();
                OpcRig.Pump(1500); // после чтения программа отключается от серверов
                Assert.Equal(0, R.P.Start());
                OpcRig.Pump(4500);
                R.P.SaveDataToBase(null, null);
                // Одно однократное чтение и опрос каждую секунду
                Assert.InRange(R.TagRows(OpcRig.Leaf(R.P.TopNodeDA, "V1"), true).Count, 4, 7);
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void StartRefused_ZeroAdvisePeriod_NothingPolls()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(false, "Эльф №3");
                R.Apply(true, "Эльф №3");
                R.SetFirstIntervals(1, 1, 0);
                Assert.Equal(-1, R.P.Start());
                Assert.Equal(new[] { "Сообщение: Ошибка! Период чтения архивных данных равен нулю" }, R.Dialogs);
                Assert.Equal(1, R.P.Mode);
                // Start was refused before any polling began, so even the DA tag with its 1 s
                // period gets no reading in 2.5 s.
                OpcRig.Pump(2500);
                R.P.SaveDataToBase(null, null);
                Assert.Empty(R.TagRows(OpcRig.Leaf(R.P.TopNodeDA, "V1"), true));
            }
        }

        [Fact]
        public void CtrlUpDown_MovesTheDevice_OrderKeptAfterSaveAndReopen()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(true, "КАРАТ-307 №1", "КАРАТ-М №2", "Эльф №3");
                // Ctrl+клавиша в дереве, как ее разбирает Mono: ProcessCmdKey по цепочке родителей, затем OnKeyDown дерева
                TreeView T = R.Get<TreeView>("TWTreeMain");
                Action<Keys> CtrlKey = k =>
                {
                    // 0x100 is WM_KEYDOWN, with the key code as wParam. ProcessCmdKey gets the
                    // message and Ctrl plus the key, and only when nothing in the chain handles it
                    // does the tree's OnKeyDown see the key.
                    object[] a = { Message.Create(T.Handle, 0x100, (IntPtr)(int)k, IntPtr.Zero), Keys.Control | k };
                    if (!(bool)typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(T, a))
                        typeof(TreeView).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(T, new object[] { new KeyEventArgs(Keys.Control | k) });
                };
                R.Select(OpcRig.Child(R.P.TopNodeHDA, "Эльф №3"));
                // Starting from КАРАТ-307, КАРАТ-М, Эльф: the first Up gives КАРАТ-307, Эльф,
                // КАРАТ-М, the second Up puts Эльф first, and Down returns it to second place.
                CtrlKey(Keys.Up);
                CtrlKey(Keys.Up);
                CtrlKey(Keys.Down);
                string[] Order = { "КАРАТ-307 №1", "Эльф №3", "КАРАТ-М №2" };
                Assert.Equal(Order, Array.ConvertAll(new ArrayList(R.P.TopNodeHDA.Nodes).ToArray(), n => ((TreeNode)n).Text));

                R.Reopen();
                Assert.Equal(Order, Array.ConvertAll(new ArrayList(R.P.TopNodeHDA.Nodes).ToArray(), n => ((TreeNode)n).Text));

                // Проект, где у приборов нет строк порядка (свойство 5): открытый, он их получает при сохранении,
                // а следующие сохранения их обновляют
                string sFile = R.P.ProjectFileName;
                Func<string, long> Sql = q =>
                {
                    using (SqliteConnection C = new SqliteConnection("Data Source=" + sFile))
                    {
                        C.Open();
                        return Convert.ToInt64(new SqliteCommand(q, C).ExecuteScalar());
                    }
                };
                // Selects the order rows (property 5) of device nodes, ArhType 10; the string
                // serves both to delete them and to count them.
                const string Devices = " FROM TTreeProp WHERE ElemPropType = 5 AND ElemCode IN (SELECT ElemCode FROM TTree WHERE ArhType = 10)";
                Assert.True(R.Main.CloseProject());
                // The rows are deleted while the project is closed, so it reopens with devices
                // that have no order rows.
                Sql("DELETE" + Devices);
                Assert.Equal(0, R.Main.OpenProject(sFile));
                R.P = R.Main.CurProject;
                R.F = R.P.CPForm;
                T = R.Get<TreeView>("TWTreeMain");
                R.P.SaveProject("");
                // The first save after reopening writes one order row for each of the three
                // meters.
                Assert.Equal(3L, Sql("SELECT COUNT(*)" + Devices));
                R.Select(OpcRig.Child(R.P.TopNodeHDA, "Эльф №3"));
                CtrlKey(Keys.Down);
                R.P.SaveProject("");
                OpcRig.Pump(5000, () => !R.P.IsWaitThread());
                CtrlKey(Keys.Up);
                // Down and then Up restore the previous order. Reopen saves it, and a count still
                // at 3 shows that the saves updated the rows rather than adding more.
                R.Reopen();
                Assert.Equal(Order, Array.ConvertAll(new ArrayList(R.P.TopNodeHDA.Nodes).ToArray(), n => ((TreeNode)n).Text));
                Assert.Equal(3L, Sql("SELECT COUNT(*)" + Devices));
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void SearchAfterApply_FindsInTheServersListShownAgain()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(false, "Эльф №3");
                TreeView TV = R.Get<TreeView>("TVDAItem");
                // A meter that has been applied stays ticked in the server tree after the apply.
                Assert.True(OpcRig.Child(TV.Nodes[0], "Эльф №3").Checked);
                R.Get<TextBox>("TBSeekDA").Text = "КМ-5";
                R.Click("BSeekPrbDA_Click");
                Assert.Equal("КМ-5 №4", TV.SelectedNode.Text);

                R.Apply(true, "КМ-5 №4");
                TreeView TVH = R.Get<TreeView>("TVHDAItem");
                R.Get<TextBox>("TBSeekHDA").Text = "Эльф";
                // Enter in the HDA search box runs the same search as the DA search button.
                typeof(FormOPCProject).GetMethod("TBSeekHDA_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(R.F, new object[] { R.F, new KeyEventArgs(Keys.Enter) });
                Assert.Equal("Эльф №3", TVH.SelectedNode.Text);
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void ReadTwice_EachRecordStoredOnce()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(true, "Эльф №3");
                R.SetFirstIntervals(1);
                R.P.ReadOne();
                R.WaitOneRead();
                // Второе чтение начинается с последней записи каждого тега
                R.P.ReadOne();
                R.WaitOneRead();
                using (SqliteConnection C = new SqliteConnection("Data Source=" + R.P.ProjectFileName))
                {
                    C.Open();
                    foreach (string t in new[] { "Data", "TextData" })
                    {
                        Assert.NotEqual(0L, new SqliteCommand("SELECT COUNT(*) FROM " + t, C).ExecuteScalar());
                        // Checks both value tables: each must hold data, and no (ItemID, Time)
                        // pair may be stored more than once.
                        Assert.Equal(0L, new SqliteCommand("SELECT COUNT(*) FROM (SELECT ItemID FROM " + t + " GROUP BY ItemID, Time HAVING COUNT(*) > 1)", C).ExecuteScalar());
                    }
                }
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void PollMap_TickedCurrentData_ReadBySelectedRead()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(false, "КАРАТ-307 №1", "Эльф №3");
                TreeNode Karat = R.P.TopNodeDA.Nodes[0], Elf = R.P.TopNodeDA.Nodes[1];
                // Карта опроса: "Текущие" сняты у всех приборов и отмечены у КАРАТ-307
                R.Select(R.P.ProjectNode);
                R.Get<TabControl>("TCProject").SelectedTab = R.Get<TabPage>("PageProjRead");
                DataGridView Map = R.Get<DataGridView>("DGVProjRead");
                // Clearing this box clears the current-data column for every meter. The cell of
                // row 0 is then set through its editing cell and committed with EndEdit, as a
                // user's tick would be.
                R.Get<CheckBox>("CbCurrPrb").Checked = false;
                Map.CurrentCell = Map.Rows[0].Cells["pCur"];
                Map.BeginEdit(true);
                ((IDataGridViewEditingCell)Map.CurrentCell).EditingCellFormattedValue = true;
                Map.EndEdit();
                R.Main.DisableButtons();
                R.P.ReadSelect();
                R.WaitOneRead();
                // Only row 0, КАРАТ-307, was read; Эльф's tags keep StReq 0.
                Assert.All(OpcRig.Leaves(Karat), d => Assert.Equal(2, d.StReq));
                Assert.All(OpcRig.Leaves(Elf), d => Assert.Equal(0, d.StReq));
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void ReportOfCurrentData_OneRowPerPoll()
        {
            using (OpcRig R = new OpcRig())
            {
                R.Apply(false, "КАРАТ-307 №1");
                // Два опроса прибора в разных циклах его чтения сервером
                R.P.ReadOne();
                R.WaitOneRead();
                OpcRig.Pump(2000);
                R.P.ReadOne();
                R.WaitOneRead();
                TreeNode Cur = R.P.TopNodeDA.Nodes[0].Nodes[0];
                R.Select(Cur);
                ((TreeData)Cur.Tag).SReport1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Шаблон по умолчанию.fr3");
                R.Get<RadioButton>("RBReport1").Checked = true;
                R.Get<DateTimePicker>("DTPBeg").Value = DateTime.Today;
                R.Get<DateTimePicker>("DTPEnd").Value = DateTime.Today.AddDays(1);
                R.Click("BReport_Click");
                // Значения одного опроса - в одной строке
                using (SqliteConnection C = new SqliteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBReport.mdb")))
                {
                    C.Open();
                    System.Data.DataTable T = new System.Data.DataTable();
                    new SqliteDataAdapter("SELECT T1, Q FROM TableReport_Data", C).Fill(T);
                    Assert.Equal(2, T.Rows.Count);
                    foreach (System.Data.DataRow r in T.Rows) Assert.False(Convert.IsDBNull(r["T1"]) || Convert.IsDBNull(r["Q"]));
                }
                // The report window is closed by its title, because it is not modal and the
                // watcher leaves it open.
                foreach (Form f in new ArrayList(Application.OpenForms)) if (f.Text == "Отчет") f.Close();
                Assert.Empty(R.Dialogs);
            }
        }

        [Fact]
        public void UserDataTag_ReachedInTheTree_PageShowsItsReadings()
        {
            using (OpcRig R = new OpcRig())
            {
                // На сервере текущих данных отмечена ветвь "Пользовательские данные" прибора КМ-5
                TreeView TV = R.Browse(false);
                // Only the branch is ticked, not the whole meter.
                OpcRig.Child(OpcRig.Child(TV.Nodes[0], "КМ-5 №4"), "Пользовательские данные").Checked = true;
                R.Click("BApply_Click");
                OpcRig.Pump(10000, () => !R.P.IsWaitThread());
                R.P.ReadOne();
                R.WaitOneRead();
                // Тег виден в дереве проекта, выбор открывает его страницу
                TreeNode Tag = OpcRig.Child(OpcRig.Child(OpcRig.Child(R.P.TopNodeDA, "КМ-5 №4"), "Пользовательские данные"), "T1");
                R.Select(Tag);
                Assert.Same(R.Get<TabPage>("PageTag"), R.Get<TabControl>("TCCom").SelectedTab);
                // There was a single read, so both the 1-hour request and "Получить все" show
                // exactly one row.
                Assert.Single(R.TagRows((TreeData)Tag.Tag, false, "1"));
                Assert.Single(R.TagRows((TreeData)Tag.Tag, true));
                Assert.Empty(R.Dialogs);
            }
        }
    }
}
