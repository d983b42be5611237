// Stands in for the HTA_NET controls library: TreeViewExt, a TreeView with multi-selection.
// Ctrl+click adds a node to the selection, any other selection selects that one node. The
// selected nodes are shown highlighted and read through SelectedNodes.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HTA_NET
{
    public class TreeViewExt : TreeView
    {
        private List<TreeNode> SelList = new List<TreeNode>();

        /// <summary>
        /// The selected nodes still in this tree, in the order they were selected.
        /// </summary>
        public TreeNode[] SelectedNodes
        {
            get { return SelList.FindAll(n => n.TreeView == this).ToArray(); }
            set
            {
                ClearSel();
                foreach (TreeNode n in value)
                    AddSel(n);
            }
        }

        private void AddSel(TreeNode n)
        {
            SelList.Add(n);
            n.BackColor = SystemColors.Highlight;
            n.ForeColor = SystemColors.HighlightText;
        }

        private void ClearSel()
        {
            foreach (TreeNode n in SelList)
            {
                n.BackColor = Color.Empty;
                n.ForeColor = Color.Empty;
            }
            SelList.Clear();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse && (ModifierKeys & Keys.Control) != 0)
            {
                if (!SelList.Contains(e.Node))
                    AddSel(e.Node);
            }
            else
            {
                ClearSel();
                AddSel(e.Node);
            }
            // The tree shows its own SelectedNode; the colours mark the other selected nodes
            // (Mono draws a coloured SelectedNode of an unfocused tree white on white).
            foreach (TreeNode n in SelList)
            {
                n.BackColor = n == e.Node ? Color.Empty : SystemColors.Highlight;
                n.ForeColor = n == e.Node ? Color.Empty : SystemColors.HighlightText;
            }
            base.OnAfterSelect(e);
        }
    }
}
