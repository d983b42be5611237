/*
 * Drives the main window's service menu commands end to end through Windows Forms and xUnit. Each
 * test opens a MainForm, usually with a fresh project in a temporary folder, clicks a menu item by
 * reflection, and answers the dialogs it opens from a timer. The network jobs run against local
 * endpoints: an HttpListener serving the update files, and raw TcpClient connections that speak
 * the server's base-255 integer framing. The tests share the global settings object, the ParamDB
 * database beside the test binaries and the clipboard, so every setting a test changes is put back
 * in a finally block. Results are checked through message box texts, files the program writes,
 * database rows and a freshly loaded settings object.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OPCClient.Actions;
using OPCClient.DataSets;
using OPCClient.DataSets.DataSetBaseTableAdapters;
using OPCClient.LibUtil;
using OPCClient.UpdateControl;
using Xunit;

namespace OPCClient.Tests
{
    // The Сервис jobs of the main window: update check, TCP server, parameters, error report, and
    // the counter-inputs dialog. They share the settings and the recent-projects list.
    [Collection("ParamDB")]
    public class ServicesTests
    {
        /// <summary>
        /// Runs before every test, because xUnit builds a new instance per test; the database is
        /// created only when absent, so a file left by an earlier run is reused as it is.
        /// </summary>
        public ServicesTests()
        {
            string sParamDB = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamDB.mdb");
            if (!File.Exists(sParamDB))
            {
                DBSchema.CreateDatabase(sParamDB, "ProjectList");
            }
        }

        /// <summary>
        /// Reads the static Default of the program's settings class by reflection, so this is the
        /// same object the running forms read and write; changes made here are seen by MainForm at
        /// once.
        /// </summary>
        private static ApplicationSettingsBase Settings
        {
            get
            {
                return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("OPCClient.Properties.Settings")
                    .GetProperty("Default").GetValue(null, null);
            }
        }

        /// <summary>
        /// Each project gets its own GUID-named folder under the temp path, so names and files
        /// never clash between tests or runs; the test fails right here unless CreateProject
        /// returns 0.
        /// </summary>
        private static MainForm NewProject(string pName)
        {
            string sDir = Path.Combine(Path.GetTempPath(), "ServicesTests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            MainForm Main = new MainForm();
            // The returned window already holds the open project, and callers close it with
            // CloseProject or through disposal.
            Assert.Equal(0, Main.CreateProject(1, pName, Path.Combine(sDir, pName + ".mdb")));
            return Main;
        }

        /// <summary>
        /// Finds the menu item through the private field of that name on MainForm; PerformClick
        /// runs the handler on this thread and does not return while a modal dialog it opens is
        /// still up, which is why callers wrap it in WithDialogs.
        /// </summary>
        private static void ClickMenu(MainForm pMain, string pName)
        {
            ((ToolStripItem)typeof(MainForm).GetField(pName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pMain)).PerformClick();
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match, so a missing name throws
        /// IndexOutOfRangeException rather than passing quietly.
        /// </summary>
        private static void Click(Form pForm, string pButton)
        {
            ((Button)pForm.Controls.Find(pButton, true)[0]).PerformClick();
        }

        // Runs pJob while a timer hands every open form, modal ones included, to pAct (once each)
        private static void WithDialogs(Action<Form> pAct, Action pJob)
        {
            // Remembers each form already handed over, so a dialog that stays open across several
            // ticks is acted on only once.
            ArrayList MSeen = new ArrayList();
            // A Windows Forms timer ticks on this thread through the message loop, and modal
            // dialogs run their own loop, so it still fires while pJob is blocked inside
            // ShowDialog or PerformClick.
            System.Windows.Forms.Timer T = new System.Windows.Forms.Timer();
            T.Interval = 100;
            T.Tick += delegate
            {
                // Takes a snapshot of OpenForms, because closing a form from pAct would otherwise
                // change the collection while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Visible && !MSeen.Contains(f))
                    {
                        MSeen.Add(f);
                        // BeginInvoke posts the action so it runs after this tick returns; an
                        // action that opens a modal box of its own (BSend, BSetVal) then blocks
                        // inside its own message loop, and later ticks still find and close that
                        // box.
                        f.BeginInvoke(new MethodInvoker(delegate { pAct(f); }));
                    }
                }
            };
            T.Start();
            try
            {
                pJob();
            }
            finally
            {
                // Stopped and disposed even when pJob throws, so no later tick reaches into
                // another test's forms.
                T.Stop();
                T.Dispose();
            }
        }

        // A message box: its caption and texts (the message is kept in a field of the box)
        private static string Said(Form pForm)
        {
            // Collects every string field of the box, whichever holds the message; callers use
            // Assert.Contains, so extra fields or null values (joined as empty) do no harm.
            return pForm.Text + "|" + string.Join("|", pForm.GetType()
                .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(pForm)));
        }

        /// <summary>
        /// Keeps the message loop turning, so timer ticks and calls posted from other threads get
        /// handled while waiting. With pDone returning false it simply pumps for pMs; the result is
        /// the condition checked once more after the loop.
        /// </summary>
        private static bool PumpUntil(Func<bool> pDone, int pMs)
        {
            Stopwatch W = Stopwatch.StartNew();
            while (!pDone() && W.ElapsedMilliseconds < pMs)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return pDone();
        }

        /// <summary>
        /// Port 0 makes the system choose an unused loopback port; stopping the listener frees it
        /// again for the program or for a test that must find nothing listening.
        /// </summary>
        private static int FreePort()
        {
            TcpListener L = new TcpListener(IPAddress.Loopback, 0);
            L.Start();
            int nPort = ((IPEndPoint)L.LocalEndpoint).Port;
            L.Stop();
            return nPort;
        }

        #region Update check
        // The update site stand-in (stubs/UpdateSite/Product) served on 127.0.0.1, or pInfo as its
        // version list; the setting UpdateSite points at it
        private static HttpListener ServeUpdateSite(string pInfo = null)
        {
            // Walks up from the test binary folder until the stubs folder appears, so tests find
            // it from any output subfolder.
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(sDir, "stubs/UpdateSite/Product")))
            {
                sDir = Path.GetDirectoryName(sDir.TrimEnd('/'));
            }
            string sSite = Path.Combine(sDir, "stubs/UpdateSite/Product");
            int nPort = FreePort();
            HttpListener Site = new HttpListener();
            // The prefix ends in /Product/ to match the UpdateSite value set below, so the
            // program's requests land here.
            Site.Prefixes.Add("http://127.0.0.1:" + nPort + "/Product/");
            Site.Start();
            // The serving loop ends when Stop makes GetContext throw; the empty catch swallows
            // that, and IsBackground keeps the thread from holding the process open.
            new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext C = Site.GetContext();
                        // Only the last path segment is used, so every request maps to a file
                        // directly inside the stubs folder.
                        string sFile = Path.Combine(sSite, Path.GetFileName(C.Request.Url.AbsolutePath));
                        if (File.Exists(sFile))
                        {
                            // pInfo replaces only the body of UpdateIInfo.xml, and only when that
                            // file exists in the folder; every other file is sent byte for byte.
                            byte[] MBytes = pInfo != null && sFile.EndsWith("UpdateIInfo.xml") ? Encoding.UTF8.GetBytes(pInfo) : File.ReadAllBytes(sFile);
                            C.Response.ContentLength64 = MBytes.Length;
                            C.Response.OutputStream.Write(MBytes, 0, MBytes.Length);
                        }
                        else
                        {
                            C.Response.StatusCode = 404;
                        }
                        C.Response.Close();
                    }
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
            Settings["UpdateSite"] = "http://127.0.0.1:" + nPort + "/Product/";
            return Site;
        }

        /// <summary>
        /// Setup.log in the program's Update folder is the evidence that the downloaded installer
        /// ran; it is deleted first so that only this run can create it.
        /// </summary>
        [Fact]
        public void UpdateCheck_NewerProgram_IsDownloadedIntoUpdateAndStarted_AndTheProgramCloses()
        {
            string sLog = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Update", "Setup.log");
            File.Delete(sLog);
            HttpListener Site = ServeUpdateSite();
            try
            {
                MainForm Main = NewProject("Обновление");
                bool bAsked = false;
                WithDialogs(f =>
                {
                    // FormAction is the dialog shown at start-up, closed so it does not hold up
                    // the update check.
                    if (f is FormAction)
                    {
                        f.Close();
                    }
                    else if (f is FormUpdate)
                    {
                        bAsked = true;
                        Click(f, "SBOk");
                    }
                }, () =>
                {
                    // Showing the window and pumping for half a second lets the start-up dialog
                    // appear and get closed before the menu click.
                    Main.Show();
                    PumpUntil(() => false, 500);
                    ClickMenu(Main, "TSMUpdate");
                    // The wait ends only when both the window is gone and the log exists, or after
                    // 20 seconds; the asserts below then say which part failed.
                    PumpUntil(() => Main.IsDisposed && File.Exists(sLog), 20000);
                });

                Assert.True(bAsked);
                Assert.Contains("OPCClientSetup.exe started", File.ReadAllText(sLog));
                // The main window closed, and with it the project
                Assert.True(Main.IsDisposed);
                Assert.Null(Main.CurProject);
            }
            finally
            {
                Site.Stop();
                File.Delete(sLog);
                File.Delete(Path.Combine(Path.GetDirectoryName(sLog), "OPCClientSetup.exe"));
                // The Update folder is removed only when empty, so anything else the program keeps
                // there survives.
                if (Directory.Exists(Path.GetDirectoryName(sLog)) && Directory.GetFileSystemEntries(Path.GetDirectoryName(sLog)).Length == 0)
                {
                    Directory.Delete(Path.GetDirectoryName(sLog));
                }
            }
        }

        /// <summary>
        /// The stubs site offers the same OPC server version as the program's, so no update dialog
        /// may open, only the message box.
        /// </summary>
        [Fact]
        public void UpdateCheck_SameOpcServerVersion_SaysThereIsNoNewerVersion()
        {
            HttpListener Site = ServeUpdateSite();
            try
            {
                using (MainForm Main = NewProject("ОбновлениеOPC"))
                {
                    string sSaid = null;
                    bool bAsked = false;
                    // Shared by both clicks below; bAsked stays false only if FormUpdate never
                    // opens.
                    Action<Form> Answer = f =>
                    {
                        if (f is FormUpdate)
                        {
                            bAsked = true;
                            f.Close();
                        }
                        else if (f.GetType().Name.Contains("MessageBox"))
                        {
                            sSaid = Said(f);
                            f.Close();
                        }
                    };
                    WithDialogs(Answer, () => ClickMenu(Main, "TSMUpdateOPC"));

                    Assert.False(bAsked);
                    Assert.Contains("Более новой версии на сайте не обнаружено", sSaid);

                    // A version list without the OPC section: the site error, nothing offered,
                    // and the window is enabled again
                    Site.Stop();
                    // Restarted on a new free port with a version list that has no OPC section;
                    // ServeUpdateSite points UpdateSite at the new port, and Site now names this
                    // listener for the finally block.
                    Site = ServeUpdateSite("<Versions><Version Name=\"1.1.0.0\"><Distrib Name=\"OPCClientSetup.exe\"></Distrib></Version></Versions>");
                    // Cleared so the first check's message cannot satisfy the next assert.
                    sSaid = null;
                    WithDialogs(Answer, () => ClickMenu(Main, "TSMUpdateOPC"));
                    Assert.False(bAsked);
                    Assert.Contains("При попытке доступа к сайту производителя произошла ошбка", sSaid);
                    // The check disables the window while it runs, and the error path must enable
                    // it again.
                    Assert.True(Main.Enabled);
                    Main.CloseProject();
                }
            }
            finally
            {
                Site.Stop();
            }
        }

        [Fact]
        public void UpdateCheck_SiteUnreachable_SaysTryLater()
        {
            // A free port with nothing listening, so the request is refused and the error path
            // runs.
            Settings["UpdateSite"] = "http://127.0.0.1:" + FreePort() + "/Product/";
            using (MainForm Main = NewProject("ОбновлениеНет"))
            {
                string sSaid = null;
                WithDialogs(f =>
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        sSaid = Said(f);
                        f.Close();
                    }
                }, () => ClickMenu(Main, "TSMUpdate"));

                Assert.Contains("При попытке доступа к сайту производителя произошла ошбка", sSaid);
                Main.CloseProject();
            }
        }
        #endregion

        #region TCP server
        // The server's framing: an integer is four base-255 digits, the highest first
        private static void SendInt(NetworkStream pStream, int nPar)
        {
            // Worked example: 70000 gives 70000/16581375 = 0, 70000/65025 = 1, 70000/255 = 274 and
            // 274 % 255 = 19, and 70000 % 255 = 130, so the bytes are 0, 1, 19, 130.
            pStream.Write(new byte[] { (byte)(nPar / 16581375), (byte)(nPar / 65025 % 255), (byte)(nPar / 255 % 255), (byte)(nPar % 255) }, 0, 4);
        }

        private static byte[] ReadBytes(NetworkStream pStream, int pCount)
        {
            // Read may return fewer bytes than asked, so it loops; if the peer closes early (Read
            // returns 0), the rest of the buffer is left as zeros.
            byte[] MBuf = new byte[pCount];
            int n = 0;
            while (n < pCount)
            {
                int r = pStream.Read(MBuf, n, pCount - n);
                if (r == 0) break;
                n += r;
            }
            return MBuf;
        }

        private static int ReadInt(NetworkStream pStream)
        {
            byte[] MBuf = ReadBytes(pStream, 4);
            // The inverse of SendInt: ((0*255+1)*255+19)*255+130 = 70000.
            return ((MBuf[0] * 255 + MBuf[1]) * 255 + MBuf[2]) * 255 + MBuf[3];
        }

        private static NetworkStream Connect(int pPort, int pCommand)
        {
            TcpClient C = new TcpClient();
            // With a five-second receive timeout, a server that never answers makes the read throw
            // instead of hanging the test.
            C.ReceiveTimeout = 5000;
            C.Connect(IPAddress.Loopback, pPort);
            NetworkStream S = C.GetStream();
            // Every exchange starts with the command code as one framed integer.
            SendInt(S, pCommand);
            return S;
        }

        private static void SendText(NetworkStream pStream, string pText, Encoding pEnc)
        {
            byte[] MBytes = pEnc.GetBytes(pText);
            // The length prefix counts bytes, not characters: in UTF-16 (Encoding.Unicode)
            // "Оператор" is 8 characters and 16 bytes.
            SendInt(pStream, MBytes.Length);
            pStream.Write(MBytes, 0, MBytes.Length);
        }

        [Fact]
        public void NetServer_OnTheParametersPort_AnswersPingAndLogin_AndSendsTheNamedFile()
        {
            int nPort = FreePort();
            Settings["TCPPort"] = nPort;
            string sOutside = Path.GetTempFileName();
            // 70000 bytes is more than 65025, so the length prefix also uses its second base-255
            // digit; the seeded Random gives the same content on every run.
            byte[] MDoc = new byte[70000];
            new Random(5).NextBytes(MDoc);
            File.WriteAllBytes(sOutside, MDoc);
            try
            {
                using (MainForm Main = NewProject("Сервер"))
                {
                    // The answer ends the connection
                    using (NetworkStream S = Connect(nPort, 1))
                    {
                        // Command 1 is answered with 2, and the next read returning 0 shows the
                        // server closed the connection.
                        Assert.Equal(2, ReadInt(S));
                        Assert.Equal(0, S.Read(new byte[1], 0, 1));
                    }
                    // A ping served while a login is half sent: each client gets its own answer
                    using (NetworkStream S = Connect(nPort, 2))
                    {
                        SendText(S, "Оператор", Encoding.Unicode);
                        // The pause leaves the server waiting for the password on the first
                        // connection while the ping on the second is served.
                        Thread.Sleep(300);
                        using (NetworkStream S2 = Connect(nPort, 1))
                        {
                            Assert.Equal(2, ReadInt(S2));
                        }
                        SendText(S, "пароль", Encoding.Unicode);
                        // The test requires the login answer 1 after both texts.
                        Assert.Equal(1, ReadInt(S));
                    }
                    // A file of the project's folder, by its full path
                    string sFile = Path.Combine(Path.GetDirectoryName(Main.CurProject.ProjectFileName), "Отчет.bin");
                    File.WriteAllBytes(sFile, MDoc);
                    using (NetworkStream S = Connect(nPort, 10))
                    {
                        SendText(S, sFile, Encoding.Unicode);
                        // The answer is the length as a framed integer, followed by exactly that
                        // many bytes of the file.
                        Assert.Equal(MDoc.Length, ReadInt(S));
                        Assert.Equal(MDoc, ReadBytes(S, MDoc.Length));
                    }
                    // No such file, or one outside the project's folder: -1, sent as four bytes 255
                    foreach (string sName in new[] { sFile + ".нет", sOutside })
                    {
                        using (NetworkStream S = Connect(nPort, 10))
                        {
                            SendText(S, sName, Encoding.Unicode);
                            Assert.Equal(new byte[] { 255, 255, 255, 255 }, ReadBytes(S, 4));
                        }
                    }
                    // Closing the project before disposal stops its use of the port ahead of the
                    // next test.
                    Main.CloseProject();
                }
            }
            finally
            {
                // Always set back to 10001 rather than the earlier value; the Parameters tests
                // rely on the same number.
                Settings["TCPPort"] = 10001;
                File.Delete(sOutside);
            }
        }

        // A meter of the DA server stand-in in the project's current-data tree, as the DA
        // "Применить" would add it: device, its current-data branch, one parameter with a
        // database code
        private static TreeData AddDAParam(ClProject pProject, string pDevice, string pParam)
        {
            // Each tree node carries its TreeData in Tag, and PParent links every data object to
            // its parent's, from the leaf up to the DA top node.
            TreeNode Dev = pProject.TopNodeDA.Nodes.Add(pDevice);
            TreeData DevData = new TreeData(pProject, 5, 1);
            DevData.SetData(5, 0, 2, 1, pDevice, pDevice, Dev, 0);
            DevData.PParent = (TreeData)pProject.TopNodeDA.Tag;
            Dev.Tag = DevData;
            TreeNode Br = Dev.Nodes.Add("Текущие данные");
            TreeData BrData = new TreeData(pProject, 5, 1);
            BrData.SetData(5, 0, 2, 1, pDevice + "." + Br.Text, Br.Text, Br, 0);
            BrData.PParent = DevData;
            Br.Tag = BrData;
            TreeNode Leaf = Br.Nodes.Add(pParam);
            TreeData LeafData = new TreeData(pProject, 6, 1);
            // The leaf's full name chains the branch's full name, for example device + ".Текущие
            // данные.T1".
            LeafData.SetData(6, 0, 2, 1, BrData.FullName + "." + pParam, pParam, Leaf, 0);
            LeafData.PParent = BrData;
            Leaf.Tag = LeafData;
            int nCode;
            // UpdateItem gives the database code of the item named by the OPC head and the full
            // name; the server's command 3 looks nodes up by this code.
            pProject.CBase.UpdateItem(LeafData.OPCHead + "." + LeafData.FullName, out nCode);
            LeafData.DBCode = nCode;
            return LeafData;
        }

        [Fact]
        public void NetServer_ReadDA_ReadsTheCurrentDataOfTheNodeWithThatCode()
        {
            // Settings["TCPPort"] is set before NewProject, so the window's server listens on this
            // free port.
            int nPort = FreePort();
            Settings["TCPPort"] = nPort;
            try
            {
                using (MainForm Main = NewProject("СерверDA"))
                {
                    // Shown, as the program runs it: the server's thread hands the read to the
                    // window's thread; the start dialog is closed
                    WithDialogs(f => { if (f is FormAction) f.Close(); }, () => { Main.Show(); PumpUntil(() => false, 500); });
                    TreeData Param = AddDAParam(Main.CurProject, "КАРАТ-307 №1", "T1");
                    TreeData Other = AddDAParam(Main.CurProject, "Эльф №3", "T2");
                    using (NetworkStream S = Connect(nPort, 3))
                    {
                        // Command 3 is followed by the node's code as one more framed integer.
                        SendInt(S, Param.DBCode);
                        DataSetBase DS = new DataSetBase();
                        // The readings come back from the server's thread and are kept until the
                        // project saves them
                        Assert.True(PumpUntil(() =>
                        {
                            // Each poll saves pending readings first, because they are written to
                            // the database only when the project saves them.
                            Main.CurProject.SaveDataToBase(null, null);
                            new DataTableAdapter().FillByItem(DS.Data, Param.DBCode);
                            return DS.Data.Rows.Count > 0;
                        }, 15000));
                        // The second meter was never asked for, so no rows for it show that only
                        // the node with the sent code was read.
                        new DataTableAdapter().FillByItem(DS.Data, Other.DBCode);
                        Assert.Empty(DS.Data.Rows);
                    }
                    Main.CloseProject();
                }
            }
            finally
            {
                Settings["TCPPort"] = 10001;
            }
        }
        #endregion

        #region Parameters
        [Fact]
        public void Parameters_ShownFromSettings_StoredOnOK()
        {
            int nPort = FreePort();
            // The old values are kept so the finally block can restore them, since Apply writes
            // them to the user's stored settings.
            string[] MNames = { "TCPPort", "RedrawInterface", "LastRecRemove", "WriteLog" };
            object[] MFound = MNames.Select(x => Settings[x]).ToArray();
            try
            {
                using (MainForm Main = new MainForm())
                {
                    WithDialogs(f =>
                    {
                        if (f is FormParam)
                        {
                            f.Controls.Find("TBTCPPort", true)[0].Text = nPort.ToString();
                            ((CheckBox)f.Controls.Find("cbRedrawInterface", true)[0]).Checked = false;
                            ((RadioButton)f.Controls.Find("RBNoDel", true)[0]).Checked = true;
                            ((CheckBox)f.Controls.Find("CBWriteLog", true)[0]).Checked = false;
                            // BApply both stores the values and saves them, which the fresh
                            // settings object below proves.
                            Click(f, "BApply");
                        }
                    }, () => ClickMenu(Main, "TSMParam"));
                    // As the next start of the program reads them: a new settings object (the log
                    // box is inverted, 1 = not ticked)
                    ApplicationSettingsBase Next = (ApplicationSettingsBase)Activator.CreateInstance(Settings.GetType());
                    // The test expects the port, 0 for the unticked redraw box, 2 for the
                    // no-delete radio button and 1 for the unticked log box.
                    Assert.Equal(new object[] { nPort, 0, 2, 1 }, MNames.Select(x => Next[x]).ToArray());

                    string sShown = null;
                    bool bNoDel = false;
                    // Reopening must show the stored values; Cancel closes the dialog without
                    // writing.
                    WithDialogs(f =>
                    {
                        if (f is FormParam)
                        {
                            sShown = f.Controls.Find("TBTCPPort", true)[0].Text;
                            bNoDel = ((RadioButton)f.Controls.Find("RBNoDel", true)[0]).Checked;
                            Click(f, "BCancel");
                        }
                    }, () => ClickMenu(Main, "TSMParam"));
                    Assert.Equal(nPort.ToString(), sShown);
                    Assert.True(bNoDel);
                }
            }
            finally
            {
                for (int i = 0; i < MNames.Length; i++)
                {
                    Settings[MNames[i]] = MFound[i];
                }
                // Saved so the restored values also replace what Apply wrote to disk.
                Settings.Save();
            }
        }

        [Fact]
        public void Parameters_WrongPortText_SaysWrongFormat_AndKeepsThePort()
        {
            using (MainForm Main = new MainForm())
            {
                // Set inside the test so that the assert below compares against a known value.
                Settings["TCPPort"] = 10001;
                string sSaid = null;
                WithDialogs(f =>
                {
                    if (f is FormParam)
                    {
                        // Text that does not parse as a number; the message box it raises is
                        // closed by a later tick of the same timer.
                        f.Controls.Find("TBTCPPort", true)[0].Text = "порт";
                        Click(f, "BApply");
                    }
                    else if (f.GetType().Name.Contains("MessageBox"))
                    {
                        sSaid = Said(f);
                        f.Close();
                    }
                }, () => ClickMenu(Main, "TSMParam"));

                Assert.Contains("Неправильный формат", sSaid);
                Assert.Equal(10001, Settings["TCPPort"]);
            }
        }
        #endregion

        #region Error report
        [Fact]
        public void ErrorReport_CopyToClipboard_CopiesTheReportText()
        {
            using (MainForm Main = new MainForm())
            {
                // The & must come through the text box and clipboard unchanged.
                string sText = "Ошибка чтения & подробности";
                WithDialogs(f =>
                {
                    if (f is FormSendError)
                    {
                        ((FormSendError)f).TBErrDetail.Text = sText;
                        Click(f, "BCopy");
                        // Bno closes the dialog after copying; ClickMenu returns only once it has
                        // closed.
                        Click(f, "Bno");
                    }
                }, () => ClickMenu(Main, "TSMSendError"));

                Assert.Equal(sText, Clipboard.GetText());
            }
        }

        // Mono hands no URL to a handler (Process.Start of a mailto: address fails), as on a
        // machine without a mail client: the dialog says so (and stays open; Не отправлять closes it)
        [Fact]
        public void ErrorReport_SendWithoutAMailClient_SaysSendItByHand()
        {
            using (MainForm Main = new MainForm())
            {
                string sSaid = null;
                WithDialogs(f =>
                {
                    if (f is FormSendError)
                    {
                        ((FormSendError)f).TBErrDetail.Text = "Ошибка чтения";
                        // BSend shows its message box modally inside this action; the timer closes
                        // it, and then Bno closes the dialog.
                        Click(f, "BSend");
                        Click(f, "Bno");
                    }
                    else if (f.GetType().Name.Contains("MessageBox"))
                    {
                        sSaid = Said(f);
                        f.Close();
                    }
                }, () => ClickMenu(Main, "TSMSendError"));

                Assert.Contains("Не найден почтовый клиент по умолчанию", sSaid);
            }
        }
        #endregion

        #region Counter inputs
        [Fact]
        public void CounterInputs_PresentInputsShown_EnteredValuesReadBack()
        {
            using (FormSetCounter F = new FormSetCounter())
            {
                // Inputs 1 and 3 are present (X = 1), with values 10 and 30
                F.InputP = new[] { new Point(1, 10), new Point(0, 0), new Point(1, 30), new Point(0, 0) };
                F.SetInput("12345", 2, F.InputP);
                string sShown = null, sSaid = null;
                bool bKept = false;
                WithDialogs(f =>
                {
                    if (f == F)
                    {
                        DataGridView G = (DataGridView)f.Controls.Find("DGVCountersVal", true)[0];
                        // Only the present inputs appear as rows, numbered from 1, so rows 0 and 1
                        // are inputs 1 and 3.
                        sShown = string.Join(";", G.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
                        // A value that is not a number: said, and nothing taken (a click that
                        // throws instead is caught here, so that the dialog still closes)
                        G.Rows[0].Cells[1].Value = "15";
                        G.Rows[1].Cells[1].Value = "3x5";
                        try
                        {
                            Click(f, "BSetVal");
                        }
                        catch (FormatException)
                        {
                        }
                        // After the bad value, the dialog must still be open, with PMode 0 and
                        // input 1 still at 10; otherwise nothing has been taken.
                        bKept = f.Visible && F.PMode == 0 && F.InputP[0] == new Point(1, 10);
                        G.Rows[1].Cells[1].Value = "35";
                        // With both cells valid, BSetVal stores them and closes the dialog, which
                        // ends ShowDialog.
                        Click(f, "BSetVal");
                    }
                    else if (f.GetType().Name.Contains("MessageBox"))
                    {
                        sSaid = Said(f);
                        f.Close();
                    }
                }, () => F.ShowDialog());

                Assert.Equal("1=10;3=30", sShown);
                Assert.Contains("Неправильный формат", sSaid);
                Assert.True(bKept);
                // PMode 1 and the new values show the second click took effect; inputs 2 and 4 are
                // absent, so they are left as they were.
                Assert.Equal(1, F.PMode);
                Assert.Equal(new Point(1, 15), F.InputP[0]);
                Assert.Equal(new Point(1, 35), F.InputP[2]);
            }
        }
        #endregion

        // A port above the last TCP port (the dialog takes any number): the server's search for a
        // free port ends, and the project opens. The search is watched first on a thread of its own
        // (Mono's forms keep to the test's thread), so that one without end fails the test instead
        // of hanging it.
        [Fact]
        public void NetServer_PortAboveTheLastTCPPort_SearchEnds_AndTheProjectOpens()
        {
            object nFound = Settings["TCPPort"];
            // 70000 is above 65535, the highest TCP port number.
            Settings["TCPPort"] = 70000;
            try
            {
                // A background thread cannot keep the test process alive if the constructor never
                // returns; Join gives it 30 seconds.
                Thread T = new Thread(delegate () { new UTNetServer(); }) { IsBackground = true };
                T.Start();
                Assert.True(T.Join(30000));
                using (MainForm Main = NewProject("Порт70000"))
                {
                    Assert.NotNull(Main.CurProject);
                    Main.CloseProject();
                }
            }
            finally
            {
                // The value found at the start is restored here, not 10001, so the test leaves the
                // setting as it was.
                Settings["TCPPort"] = nFound;
            }
        }
    }
}
