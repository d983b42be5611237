/*
 * Drives MainForm through whole project lifecycles: a project file is created in a fresh temp
 * folder, filled as a user would fill it, saved, closed and reopened, and its tree paths are
 * compared before and after. The tests also check the recent-projects list and cancelled creation.
 * Each test builds its own MainForm, and the constructor only makes sure ParamDB.mdb exists,
 * because that list is read from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OPCClient.DataSets;
using OPCClient.LibUtil;
using Xunit;

namespace OPCClient.Tests
{
    // The recent-projects list lives in ParamDB.mdb beside the program (setting
    // ParamDBConnectionString1); tests that touch that file share this collection.
    [Collection("ParamDB")]
    public class MainFormTests
    {
        public MainFormTests()
        {
            // xunit builds a new instance for each test, so this check runs before every test. An
            // existing ParamDB.mdb is kept as it is, so recent projects from earlier runs stay in
            // it.
            string sParamDB = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamDB.mdb");
            if (!File.Exists(sParamDB))
            {
                DBSchema.CreateDatabase(sParamDB, "ProjectList");
            }
        }

        private static string NewProjectFile(string pName)
        {
            // Each call makes a new folder named by a GUID, so no test finds a project file left
            // by another run; the .mdb itself is not created here.
            string sDir = Path.Combine(Path.GetTempPath(), "MainFormTests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            return Path.Combine(sDir, pName + ".mdb");
        }

        private static List<string> TreePaths(TreeNode pNode, string pPath = "")
        {
            List<string> MPaths = new List<string>();
            // Node texts are joined from the root with backslashes, e.g. "\A\B" for child B of
            // root A. The list is depth-first, so comparing two lists also compares the order of
            // siblings.
            string sPath = pPath + "\\" + pNode.Text;
            MPaths.Add(sPath);
            foreach (TreeNode SubNode in pNode.Nodes)
            {
                MPaths.AddRange(TreePaths(SubNode, sPath));
            }
            return MPaths;
        }

        // The main window shown as at start; the start dialog it opens is closed unanswered.
        private static void ShowMainForm(MainForm pMain)
        {
            // The timer is started before Show because the start dialog is modal and Show returns
            // only after it closes. The tick stops the timer at the first FormAction it finds, so
            // only that one dialog gets closed.
            Timer TClose = new Timer();
            TClose.Interval = 100;
            TClose.Tick += delegate
            {
                foreach (Form F in Application.OpenForms)
                {
                    if (F is FormAction)
                    {
                        TClose.Stop();
                        F.Close();
                        return;
                    }
                }
            };
            TClose.Start();
            pMain.Show();
            TClose.Dispose();
        }

        private static Control Find(Form pForm, string pName)
        {
            // Searches all nested controls by name and takes the first match; an unknown name
            // gives an empty array and the index throws.
            return pForm.Controls.Find(pName, true)[0];
        }

        [Fact]
        public void NewProject_SavedClosedAndReopened_HasTheSameTree()
        {
            string sFile = NewProjectFile("Котельная");
            using (MainForm Main = new MainForm())
            {
                ShowMainForm(Main);
                Assert.Equal(0, Main.CreateProject(1, "Котельная", sFile));
                Assert.True(File.Exists(sFile));

                // A meter of the DA server goes into the project as the user puts it there: the
                // server node, its list of meters, a tick and "Применить".
                Form FProject = Main.CurProject.CPForm;
                ((TreeView)Find(FProject, "TWTreeMain")).SelectedNode = Main.CurProject.TopNodeDA;
                ((TabControl)Find(FProject, "TCDAServer")).SelectedIndex = 1;
                ((TreeView)Find(FProject, "TVDAItem")).Nodes[0].Nodes[0].Checked = true;
                ((Button)Find(FProject, "BApplyDA")).PerformClick();
                Assert.Single(Main.CurProject.TopNodeDA.Nodes);
                List<string> MCreated = TreePaths(Main.CurProject.ProjectNode);
                Assert.Contains(MCreated, s => s.EndsWith("Архивные данные"));

                // An empty string saves to the project's own file, which OpenProject then reads
                // back below.
                Main.CurProject.SaveProject("");
                Assert.True(Main.CloseProject());
                Assert.Null(Main.CurProject);

                Assert.Equal(0, Main.OpenProject(sFile));
                Assert.Equal(MCreated, TreePaths(Main.CurProject.ProjectNode));
                Assert.True(Main.CloseProject());
            }
        }

        [Fact]
        public void CreatedAndReopenedProject_IsListedOnceAmongRecentProjects()
        {
            string sFile = NewProjectFile("Недавний");
            using (MainForm Main = new MainForm())
            {
                Main.CreateProject(1, "Недавний", sFile);
                Main.CloseProject();
                Main.OpenProject(sFile);
                Main.CloseProject();

                // The path was both created and opened, and each of those touches the list, yet
                // exactly one entry with it must remain.
                Assert.Single(Array.FindAll(Main.GetRecentProjects(), s => s == sFile));
            }
        }

        [Fact]
        public void CancelledNewProjectOrFileDialog_CreatesNothing()
        {
            string sFile = NewProjectFile("Отмена");
            using (MainForm Main = new MainForm())
            {
                // "Отменить" in the new-project window (Mode 0), then "Создать" with the file dialog cancelled
                Assert.Equal(-1, Main.CreateProject(0, null, sFile));
                // A null file name stands for a cancelled file dialog; both calls return -1 and
                // must leave no project, no file and no list entry.
                Assert.Equal(-1, Main.CreateProject(1, "Отмена", null));

                Assert.Null(Main.CurProject);
                Assert.False(File.Exists(sFile));
                Assert.DoesNotContain(sFile, Main.GetRecentProjects());
            }
        }
    }
}
