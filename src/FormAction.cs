/*
 * Shows a list of project names and lets the user pick an action, then closes the dialog. The
 * choice is left in the public fields PMode and SelProject: 1 for a new project, 2 to open one
 * (SelProject holds the clicked name, or an empty string from the open button), 3 for exit. The
 * remove and clear buttons also delete rows from the DBProjectList table over OleDb before
 * updating the list.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Xml.Serialization;
using System.Data.OleDb;

using OPCClient.DataSets;
using OPCClient.DataSets.DataSetPriborTableAdapters;

namespace OPCClient
{
public partial class FormAction : System.Windows.Forms.Form
{
public OPCClient.LibUtil.ClProject CurProject;
public Int32 PMode;
public String [] MSProjects;
public String SelProject;
private DataSetPribor CDSPribor;
private DBProjectListTA CDBProjectListTA;

public FormAction()
{
    InitializeComponent();
}

public void Init(String pNServer, String pNDatabase)
{
}

private void tPriborRaspBindingNavigatorSaveItem_Click(object sender, EventArgs e)
{
}

#region Процедуры
/// <summary>
/// MSProjects must be set first, or the loop throws on a null array.
/// </summary>
public void BuildsList()
{
    LVProjects.Items.Clear();
    for (int i = 0; i < MSProjects.Length; i++)
    {
        ListViewItem LVI = new ListViewItem(MSProjects[i]);
        LVI.Text = MSProjects[i];
        LVI.ImageIndex = 0;
        // Inserting at index 0 reverses the order: ["A","B","C"] displays as C, B, A.
        LVProjects.Items.Insert(0, LVI);
    }
    CDBProjectListTA = new DBProjectListTA();
    CDSPribor = new DataSetPribor();
}
#endregion

#region События Формы
private void FormMnemo_Load(object sender, EventArgs e)
{
}

private void BClose_Click(object sender, EventArgs e)
{
    this.PMode = 3;
    Close();
}
#endregion

private void LVProjects_SelectedIndexChanged(object sender, EventArgs e)
{

}

private void LVProjects_Click(object sender, EventArgs e)
{
    // PMode becomes 2 even when nothing is selected; the form then stays open and SelProject is
    // unchanged.
    this.PMode = 2;
    if (LVProjects.SelectedItems.Count > 0)
    {
        SelProject = LVProjects.SelectedItems[0].Text;
        Close();
    }
}

private void BNewProject_Click(object sender, EventArgs e)
{
    this.PMode = 1;
    Close();
}

private void BOpenProject_Click(object sender, EventArgs e)
{
    PMode = 2;
    SelProject = "";
    Close();
}

private void BRemove_Click(object sender, EventArgs e)
{
    if (LVProjects.SelectedItems.Count > 0)
    {
        OPCClient.Properties.Settings P = OPCClient.Properties.Settings.Default;
        OleDbConnection conn = new OleDbConnection(P["ParamDBConnectionString1"].ToString());
        OleDbCommand cmd = new OleDbCommand("DELETE FROM DBProjectList WHERE DBName = ?", conn);
        // OleDb binds parameters by position, so the "?" name is only a label for the single
        // placeholder.
        cmd.Parameters.AddWithValue("?", LVProjects.SelectedItems[0].Text);
        conn.Open();
        try
        {
            cmd.ExecuteNonQuery();
        }
        finally
        {
            conn.Close();
        }
        // The item is removed only after the delete succeeds; if ExecuteNonQuery throws, the
        // connection still closes and the list keeps the item.
        LVProjects.SelectedItems[0].Remove();
    }
}

private void BClear_Click(object sender, EventArgs e)
{
        OPCClient.Properties.Settings P = OPCClient.Properties.Settings.Default;
        OleDbConnection conn = new OleDbConnection(P["ParamDBConnectionString1"].ToString());
        OleDbCommand cmd = new OleDbCommand("DELETE FROM DBProjectList ", conn);
        conn.Open();
        try
        {
            cmd.ExecuteNonQuery();
        }
        finally
        {
            conn.Close();
        }
        // The list is cleared only after every table row has been deleted.
        LVProjects.Items.Clear();
}
}
}
