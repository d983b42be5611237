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
using Xunit;
using Xunit.Abstractions;

namespace OPCClient.Tests
{
    /// <summary>
    /// Main window with a new project over the OPC server stand-ins. Modal dialogs are answered
    /// from a timer: by the next answer queued in Answers, or closed.
    /// </summary>
    internal sealed class OpcRig : IDisposable
    {
        public readonly MainForm Main;
        public readonly ClProject P;
        public readonly FormOPCProject F;
        public readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        public readonly List<string> Dialogs = new List<string>();
        private readonly System.Windows.Forms.Timer Watcher = new System.Windows.Forms.Timer();

        public OpcRig()
        {
            string sParamDB = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamDB.mdb");
            if (!File.Exists(sParamDB)) DBSchema.CreateDatabase(sParamDB, "ProjectList");
            Watcher.Interval = 100;
            Watcher.Tick += delegate
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (!f.Modal || !f.Visible) continue;
                    Dialogs.Add(f.Text + ": " + Texts(f));
                    if (Answers.Count > 0) Answers.Dequeue()(f); else f.Close();
                }
            };
            Watcher.Start();
            Main = new MainForm();
            Main.Show();
            Pump(500, () => Dialogs.Count > 0); // окно начала работы
            string sDir = Path.Combine(Path.GetTempPath(), "OpcJobs." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            Assert.Equal(0, Main.CreateProject(1, "Опрос", Path.Combine(sDir, "Опрос.mdb")));
            P = Main.CurProject;
            F = P.CPForm;
            Dialogs.Clear();
        }

        public void Dispose()
        {
            if (P.Mode == 2) P.Stop();
            P.SaveProject("");
            P.ProjectChange = 0;
            Main.CloseProject();
            Watcher.Dispose();
            Main.Dispose();
        }

        private static string Texts(Control c)
        {
            string s = c.Text;
            foreach (Control k in c.Controls) s += "|" + Texts(k);
            return s;
        }

        public static void Pump(int ms, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public T Get<T>(string name)
        {
            return (T)typeof(FormOPCProject).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(F);
        }

        public void Click(string handler)
        {
            typeof(FormOPCProject).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(F, new object[] { F, EventArgs.Empty });
        }

        public void Select(TreeNode pNode)
        {
            Get<TreeView>("TWTreeMain").SelectedNode = pNode;
            Assert.Same(pNode, F.MyNode);
        }

        // Дерево сервера: выбрать узел сервера и открыть закладку "Список доступных приборов"
        public TreeView Browse(bool pHDA)
        {
            Select(pHDA ? P.TopNodeHDA : P.TopNodeDA);
            TabControl TC = Get<TabControl>(pHDA ? "TCHDAServer" : "TCDAServer");
            TC.SelectedTab = Get<TabPage>(pHDA ? "PageConfigHDA" : "PageConfig");
            return Get<TreeView>(pHDA ? "TVHDAItem" : "TVDAItem");
        }

        public static TreeNode Child(TreeNode pNode, string pText)
        {
            foreach (TreeNode n in pNode.Nodes) if (n.Text == pText) return n;
            return null;
        }

        // Отметить приборы в дереве сервера и применить их в проект
        public void Apply(bool pHDA, params string[] pDevices)
        {
            TreeView TV = Browse(pHDA);
            foreach (string d in pDevices) Child(TV.Nodes[0], d).Checked = true;
            Click(pHDA ? "BApplyHDA_Click" : "BApply_Click");
            Pump(10000, () => !P.IsWaitThread());
        }

        // Листья (теги) узла, в том числе скрытые в TechNodes
        public static List<TreeData> Leaves(TreeNode pNode)
        {
            List<TreeData> l = new List<TreeData>();
            TreeData d = (TreeData)pNode.Tag;
            IList c = d.TechType == 1 ? (IList)pNode.Nodes : d.TechNodes;
            if (c == null || c.Count == 0) l.Add(d);
            else foreach (TreeNode n in c) l.AddRange(Leaves(n));
            return l;
        }

        public static TreeData Leaf(TreeNode pNode, string pName)
        {
            return Leaves(pNode).Find(d => d.FullName.EndsWith("." + pName));
        }

        public void SetFirstIntervals(int pDays)
        {
            foreach (OPC_ProjectHDA h in P.CArrayHDA.Values)
            {
                h.FirstIntervalHour = pDays; h.FirstIntervalDay = pDays; h.FirstIntervalMonth = pDays * 31; h.AdvisePeriod = 60;
            }
            foreach (OPC_ProjectDA d in P.CArrayDA.Values) d.FullPeriod = 30;
        }

        // Ждет конца однократного чтения (Mode вновь 1) и сохраняет прочитанное в базу
        public void WaitOneRead()
        {
            Pump(15000, () => P.Mode == 1);
            Assert.Equal(1, P.Mode);
            P.SaveDataToBase(null, null);
        }

        // Страница тега: "Получить все" (pAll) или "Получить" за часы TBHours; строки таблицы
        public List<string[]> TagRows(TreeData pTag, bool pAll, string pHours = "24")
        {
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

    [Collection("ParamDB")]
    public class OpcJobsTests
    {
        private readonly ITestOutputHelper Out;
        public OpcJobsTests(ITestOutputHelper pOut) { Out = pOut; }

        [Fact]
        public void ServersListed_DeviceFoundAndApplied_ItemsRegisteredInBase()
        {
            using (OpcRig R = new OpcRig())
            {
                // Компьютер - Данные: серверы из списка OPC-серверов
                Assert.Contains("OPCDAHDA.DA.1", R.Main.CProjectLib.ServersDA);
                Assert.Contains("OPCDAHDA.HDA.1", R.Main.CProjectLib.ServersHDA);

                TreeView TV = R.Browse(false);
                Assert.Equal(new[] { "КАРАТ-307 №1", "КАРАТ-М №2", "Эльф №3", "КМ-5 №4" }, Array.ConvertAll(new ArrayList(TV.Nodes[0].Nodes).ToArray(), n => ((TreeNode)n).Text));
                R.Get<TextBox>("TBSeekDA").Text = "Эльф";
                R.Click("BSeekPrbDA_Click");
                Assert.Equal("Эльф №3", TV.SelectedNode.Text);

                R.Apply(false, "Эльф №3");
                R.Apply(true, "КАРАТ-307 №1");
                Assert.Equal("Эльф №3", R.P.TopNodeDA.Nodes[0].Text);
                TreeNode Prb = R.P.TopNodeHDA.Nodes[0];
                Assert.Equal("КАРАТ-307 №1", Prb.Text);
                Assert.Equal(new[] { "Почасовой архив", "Посуточный архив", "Помесячный архив", "Журнал сообщений" }, Array.ConvertAll(new ArrayList(Prb.Nodes).ToArray(), n => ((TreeNode)n).Text));
                Assert.Equal(10, ((TreeData)Prb.Tag).TypeArh);
                Assert.Equal(2, ((TreeData)Prb.Nodes[0].Tag).TypeArh);

                // Теги зарегистрированы в базе (Items) с типами сервера
                TreeData T1 = OpcRig.Leaf(R.P.TopNodeDA, "T1");
                Assert.True(T1.DBCode > 0);
                TreeData Msg = OpcRig.Leaf(Prb, "Сообщение");
                Assert.True(Msg.DBCode > 0);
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
                foreach (TreeData d in OpcRig.Leaves(R.P.TopNodeDA)) Out.WriteLine(d.FullName + " " + d.VarType + " " + d.StReq + " " + R.TagRows(d, true).Count);
                foreach (TreeData d in OpcRig.Leaves(R.P.TopNodeHDA)) Out.WriteLine(d.FullName + " " + d.TypeArh + " " + d.LastTime + " " + d.VarType + " " + d.StReq + " " + R.TagRows(d, true).Count);
                Assert.Empty(R.Dialogs);
            }
        }
    }
}
