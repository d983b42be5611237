/*
 * Shows a checkbox tree copied from a node the caller supplies; Export passes the copy's root and
 * the CBase data source to an ExportSQLLite object, and Cancel only closes the form.
 */
using System;
using System.Windows.Forms;

namespace OPCClient.Actions
{
    public partial class FormExport : Form
    {
        public OPCClient.DataSets.AccessBase   CBase;

        public FormExport()
        {
            InitializeComponent();
        }

        private void BCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        public  void  BuildTree(TreeNode    pNode)
        {
            // Cloning leaves the caller's tree untouched; BExport_Click reads Nodes[0], so
            // BuildTree must run before Export is pressed.
            TVTree.Nodes.Add((TreeNode)pNode.Clone());
            TVTree.Nodes[0].Expand();

        }

        private void BExport_Click(object sender, EventArgs e)
        {
            // создадим объект и наполним его данными
            OPCClient.LibUtil.ExportSQLLite CExport = new OPCClient.LibUtil.ExportSQLLite ();
            CExport.CBase = CBase;
            CExport.ExexExport(TVTree.Nodes[0]);
        }
    }
}
