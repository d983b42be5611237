/*
 * Event handlers for the main project window. Most read the selected tree node's TreeData
 * (MyNode.Tag, or CurData) and hand the work to CurProject, to the OPC server wrappers in
 * CurProject.CArrayDA and CArrayHDA, to MyConfig, or to the typed dataset adapters. Tag history
 * goes from the Data or DData tables into DGVDataTag. Reports and branch reads first save
 * collected data to the base. Device properties and schedules are edited in bound grids and
 * written back only by their own save buttons. The checkbox trees keep parents and children in
 * step, and their AfterCheck handlers are detached while code changes check states so that one
 * change does not cascade through the tree.
 */
namespace OPCClient
{
    using MSDASC;
    using NPlot;
    using OPCClient.LibUtil;
    using OPCClient.OPC_Lib;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Drawing.Text;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormOPCProject : Form
    {
        /// <summary>
        /// Shows a tag's archived values for the last TBHours hours in DGVDataTag, one grid row for
        /// each database row.
        /// </summary>
        private void BTagUpdate_Click(object sender, EventArgs e)
        {
            TreeData tag = (TreeData) this.MyNode.Tag;
            // When DBCode is 0, UpdateItem runs on the node before the query below reads
            // tag.DBCode.
            if (tag.DBCode == 0)
            {
                this.CurProject.UpdateItem(this.MyNode);
            }
            // Cleared first, so repeated clicks replace the grid contents rather than append to
            // them.
            this.DGVDataTag.Rows.Clear();
            // The window is the last N hours, ending now. For example, TBHours = 24 at 10:00 reads
            // from 10:00 yesterday to 10:00 today. An empty box gives 0 hours, so no rows.
            int hours;
            int.TryParse(this.TBHours.Text, out hours);
            DateTime time = DateTime.Now.AddHours(-hours);
            DateTime now = DateTime.Now;
            // Date-typed tags (VT_DATE) are read from the DData table and every other type from
            // Data, each with its own adapter query.
            if (tag.VarType != (int)VarEnum.VT_DATE)
            {
                // Both ends of the window come from the clock at the moment of the click, so the
                // range ends at the click time.
                this.dataTableAdapter.FillByItamTime(this.dataSetBase.Data, tag.DBCode, time, now);
                int rowCount = this.dataSetBase.Data.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    // Rows.Add returns the new row's index. The next lines fill its four cells:
                    // the Time value into cells 0 and 1, then Value and Quality as text.
                    int index = this.DGVDataTag.Rows.Add();
                    this.DGVDataTag.Rows[index].Cells[0].Value = (DateTime) this.dataSetBase.Data.Rows[i]["Time"];
                    this.DGVDataTag.Rows[index].Cells[1].Value = (DateTime) this.dataSetBase.Data.Rows[i]["Time"];
                    this.DGVDataTag.Rows[index].Cells[2].Value = this.dataSetBase.Data.Rows[i]["Value"].ToString();
                    this.DGVDataTag.Rows[index].Cells[3].Value = this.dataSetBase.Data.Rows[i]["Quality"].ToString();
                }
            }
            else
            {
                this.dDataTableAdapter.FillByItemTime(this.dataSetBase.DData, tag.DBCode, time, now);
                int rowCount = this.dataSetBase.DData.Rows.Count;
                for (int j = 0; j < rowCount; j++)
                {
                    int index = this.DGVDataTag.Rows.Add();
                    this.DGVDataTag.Rows[index].Cells[0].Value = (DateTime) this.dataSetBase.DData.Rows[j]["Time"];
                    this.DGVDataTag.Rows[index].Cells[1].Value = (DateTime) this.dataSetBase.DData.Rows[j]["Time"];
                    this.DGVDataTag.Rows[index].Cells[2].Value = this.dataSetBase.DData.Rows[j]["Value"].ToString();
                    this.DGVDataTag.Rows[index].Cells[3].Value = this.dataSetBase.DData.Rows[j]["Quality"].ToString();
                }
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        private void BApplyCompProp_Click(object sender, EventArgs e)
        {
            // Only the tree node's text changes here.
            this.MyNode.Text = this.TBCompName.Text;
        }

        private void CBProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void TVDAItem_Click(object sender, EventArgs e)
        {
        }

        private void TVDAItem_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        private void TWTreeMain_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        private void TVHDAItem_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Unchecking a node also unchecks its parent, and the grandparent too when the parent's
        /// text contains the Пользовательские marker. The node's own check state is then copied to
        /// all its descendants.
        /// </summary>
        private void TVHDAItem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode root = e.Node;
            // Detached so that setting Parent.Checked does not re-enter this handler. Re-entering
            // would run SetCheck on the parent and copy its unchecked state to every sibling of
            // the node.
            this.TVHDAItem.AfterCheck -= new TreeViewEventHandler(this.TVHDAItem_AfterCheck);
            if ((root.Parent != null) && !root.Checked)
            {
                root.Parent.Checked = false;
                if (root.Parent.Text.IndexOf("Пользовательские") >= 0)
                {
                    root.Parent.Parent.Checked = false;
                }
            }
            // Reattached before SetCheck, so each child that SetCheck changes raises this handler
            // again and repeats the parent and descendant steps for that child.
            this.TVHDAItem.AfterCheck += new TreeViewEventHandler(this.TVHDAItem_AfterCheck);
            this.SetCheck(root);
        }

        /// <summary>
        /// Copies pNode.Checked to every child and, depth first, to every deeper descendant. A node
        /// with no children is left as it is.
        /// </summary>
        private void SetCheck(TreeNode pNode)
        {
            int count = pNode.Nodes.Count;
            for (int i = 0; i < count; i++)
            {
                TreeNode node = pNode.Nodes[i];
                node.Checked = pNode.Checked;
                if (node.Nodes.Count > 0)
                {
                    this.SetCheck(node);
                }
            }
        }

        private void TSMDeletetem_Click(object sender, EventArgs e)
        {
            this.TWTreeMain.Nodes.Remove(this.MyNode);
        }

        /// <summary>
        /// Same rule as the HDA tree, except that a root node (one with no parent) skips the parent
        /// step entirely, and the handler is not detached for it.
        /// </summary>
        private void TVDAItem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode root = e.Node;
            if (root.Parent != null)
            {
                this.TVDAItem.AfterCheck -= new TreeViewEventHandler(this.TVDAItem_AfterCheck);
                if ((root.Parent != null) && !root.Checked)
                {
                    root.Parent.Checked = false;
                    if (root.Parent.Text.IndexOf("Пользовательские") >= 0)
                    {
                        root.Parent.Parent.Checked = false;
                    }
                }
                this.TVDAItem.AfterCheck += new TreeViewEventHandler(this.TVDAItem_AfterCheck);
            }
            this.SetCheck(root);
        }

        private void BUpdateBase_Click(object sender, EventArgs e)
        {
            this.CurProject.UpdateBase();
        }

        private void BSelectAccess_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the OLE DB Data Link dialog to edit a new ADO connection object, which PromptEdit
        /// receives by reference.
        /// </summary>
        private void BConnect_Click(object sender, EventArgs e)
        {
            Object Conn = new ADODB.Connection();
            DataLinks dlg = new DataLinksClass();
            dlg.PromptEdit(ref Conn);
        }

        /// <summary>
        /// Runs the report chosen by the radio buttons for the period DTPBeg to DTPEnd.
        /// </summary>
        private void BReport_Click(object sender, EventArgs e)
        {
            // Collected data is saved first, so the report reads what has been gathered so far.
            this.CurProject.SaveDataToBase(null, null);
            string rep = null;
            if (this.RBReport1.Checked)
            {
                rep = this.CurData.SReport1;
            }
            if (this.RBReport2.Checked)
            {
                rep = this.CurData.SReport2;
            }
            if (this.RBReport3.Checked)
            {
                rep = this.CurData.SReport3;
            }
            // File.Exists returns false for a null or empty path, so a report slot with no
            // template path shows the message and returns without running anything.
            if ((rep == null) || (rep.Length == 0))
            {
                if (File.Exists(rep))
                {
                    OpenFileDialog fdlg = new OpenFileDialog {
                        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                        Filter = "Отчет Карат Експресс 3 (*.fr3)|*.fr3",
                        Title = "Выберите имя отчета"
                    };
                    if (fdlg.ShowDialog(this) == DialogResult.OK)
                    {
                        this.CurData.SReport1 = fdlg.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Такого файла не существует. Присвойте этому отчету новый шаблон.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // Archive nodes (TypeArh above 0) use DoReport with mode 1. A TypeArh of 0 or below
            // uses the current-values report.
            if (this.CurData.TypeArh > 0)
            {
                this.CurProject.DoReport(this.MyNode, rep, this.DTPBeg.Value, this.DTPEnd.Value, 1);
            }
            else
            {
                this.CurProject.DoReportCurr(this.MyNode, rep, this.DTPBeg.Value, this.DTPEnd.Value);
            }
        }

        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Like the timed update, but loads every stored row of the tag with no time window.
        /// </summary>
        private void BTagUpdateAll_Click(object sender, EventArgs e)
        {
            TreeData tag = (TreeData) this.MyNode.Tag;
            this.DGVDataTag.Rows.Clear();
            if (tag.DBCode == 0)
            {
                this.CurProject.UpdateItem(this.MyNode);
            }
            if (tag.VarType != (int)VarEnum.VT_DATE)
            {
                this.dataTableAdapter.FillByItem(this.dataSetBase.Data, tag.DBCode);
                int rowCount = this.dataSetBase.Data.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    int index = this.DGVDataTag.Rows.Add();
                    object value = this.dataSetBase.Data.Rows[i]["Value"];
                    // The grid row has already been added at this point, so a null Value leaves
                    // that row with empty cells.
                    if (!Convert.IsDBNull(value))
                    {
                        string strVal;
                        // Tags whose name has the Состояние прибора marker hold an error code as a
                        // double. It is truncated to int (5.9 becomes 5) and turned into text with
                        // SEKaratM when the name contains КАРАТ-М, or with SEKarat2001 otherwise.
                        if (this.CurData.FullName.IndexOf("Состояние прибора") >= 0)
                        {
                            double zn = (double) value;
                            int errcode = (int) zn;
                            if (this.CurData.FullName.IndexOf("КАРАТ-М") >= 0)
                            {
                                strVal = this.CurProject.GetKaratErrors(errcode, this.CurProject.SEKaratM);
                            }
                            else
                            {
                                strVal = this.CurProject.GetKaratErrors(errcode, this.CurProject.SEKarat2001);
                            }
                        }
                        else
                        {
                            strVal = this.dataSetBase.Data.Rows[i]["Value"].ToString();
                        }
                        this.DGVDataTag.Rows[index].Cells[0].Value = (DateTime) this.dataSetBase.Data.Rows[i]["Time"];
                        this.DGVDataTag.Rows[index].Cells[1].Value = (DateTime) this.dataSetBase.Data.Rows[i]["Time"];
                        this.DGVDataTag.Rows[index].Cells[2].Value = strVal;
                        this.DGVDataTag.Rows[index].Cells[3].Value = this.dataSetBase.Data.Rows[i]["Quality"].ToString();
                    }
                }
            }
            else
            {
                this.dDataTableAdapter.FillByItemID(this.dataSetBase.DData, tag.DBCode);
                int rowCount = this.dataSetBase.DData.Rows.Count;
                for (int j = 0; j < rowCount; j++)
                {
                    int index = this.DGVDataTag.Rows.Add();
                    this.DGVDataTag.Rows[index].Cells[0].Value = (DateTime) this.dataSetBase.DData.Rows[j]["Time"];
                    this.DGVDataTag.Rows[index].Cells[1].Value = (DateTime) this.dataSetBase.DData.Rows[j]["Time"];
                    this.DGVDataTag.Rows[index].Cells[2].Value = this.dataSetBase.DData.Rows[j]["Value"].ToString();
                    this.DGVDataTag.Rows[index].Cells[3].Value = this.dataSetBase.DData.Rows[j]["Quality"].ToString();
                }
            }
        }

        /// <summary>
        /// Enter runs the timed update, and only digits and Backspace are let into the box.
        /// </summary>
        private void TBHours_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.BTagUpdate_Click(this.BTagUpdate, e);
            }
            // Enter ('\r') is not a digit either, so after the update it is replaced with '\0',
            // which discards the key.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '\b'))
            {
                e.KeyChar = '\0';
            }
        }

        private void BApplyProjectProp_Click(object sender, EventArgs e)
        {
            // The new name is set first, so SetHead sees it when it refreshes the node.
            this.CurProject.ProjectName = this.TBProjectName.Text;
            this.CurProject.SetHead(this.MyNode);
        }

        private void BPrintCur_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Assigns a FastReport template to the report slot selected by the radio buttons and shows
        /// the chosen path as that button's text.
        /// </summary>
        private void BApplyReport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = "Отчет FastReport  (*.fr3)|*.fr3"
            };
            // Starts in the folder of the last chosen template when one is remembered; otherwise
            // it starts in My Documents.
            if (this.CurProject.CProjectLib.InitRepPath != "")
            {
                dlg.InitialDirectory = this.CurProject.CProjectLib.InitRepPath;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string rpath = dlg.FileName;
                TreeData tag = (TreeData) this.MyNode.Tag;
                if (this.RBReport1.Checked)
                {
                    tag.SReport1 = rpath;
                    this.RBReport1.Text = rpath;
                }
                if (this.RBReport2.Checked)
                {
                    tag.SReport2 = rpath;
                    this.RBReport2.Text = rpath;
                }
                if (this.RBReport3.Checked)
                {
                    tag.SReport3 = rpath;
                    this.RBReport3.Text = rpath;
                }
                // The folder is remembered so the next pick opens there. The two change flags then
                // mark the project and the node as modified.
                this.CurProject.CProjectLib.InitRepPath = Path.GetDirectoryName(rpath);
                this.CurProject.ProjectChange = 1;
                tag.bChange = 1;
            }
        }

        /// <summary>
        /// Opens the chosen report for editing. It saves data and makes the archive/current choice
        /// the same way BReport_Click does, but does not check the template path first.
        /// </summary>
        private void BEditReport_Click(object sender, EventArgs e)
        {
            this.CurProject.SaveDataToBase(null, null);
            string rep = null;
            if (this.RBReport1.Checked)
            {
                rep = this.CurData.SReport1;
            }
            if (this.RBReport2.Checked)
            {
                rep = this.CurData.SReport2;
            }
            if (this.RBReport3.Checked)
            {
                rep = this.CurData.SReport3;
            }
            if (this.CurData.TypeArh > 0)
            {
                this.CurProject.DoReportEdit(this.MyNode, rep, this.DTPBeg.Value, this.DTPEnd.Value, 1);
            }
            else
            {
                this.CurProject.DoReportCurrEdit(this.MyNode, rep, this.DTPBeg.Value, this.DTPEnd.Value);
            }
        }

        /// <summary>
        /// Disconnects the node's HDA server. MyIndex is the node's position in CArrayHDA.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            TreeData tag = (TreeData) this.MyNode.Tag;
            this.CurProject.CArrayHDA[tag.MyIndex].Disconnect();
        }

        /// <summary>
        /// Disconnects the node's DA server. MyIndex is the node's position in CArrayDA.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            TreeData tag = (TreeData) this.MyNode.Tag;
            this.CurProject.CArrayDA[tag.MyIndex].Disconnect();
        }

        /// <summary>
        /// Reads data for the selected branch into DGVDataBranch for GraphDateBeg to GraphDateEnd,
        /// then rebuilds the plot list.
        /// </summary>
        private void BReqData_Click(object sender, EventArgs e)
        {
            // Disabled for the length of the request so a second click cannot start another one.
            // It is enabled again at the end.
            this.BReqData.Enabled = false;
            this.CurProject.SaveDataToBase(null, null);
            if (this.EnterMode == 2)
            {
                // In EnterMode 2, GetPeriodtext is called with the node's TreeData before the
                // request runs.
                this.GetPeriodtext((TreeData) this.MyNode.Tag);
            }
            this.BReadBlank.Enabled = true;
            // Mode 1 is used for archive nodes whose pNode text lacks the КМ marker. Every other
            // node, including current-value nodes, uses mode 2.
            if ((this.CurData.TypeArh > 0) && (this.CurData.pNode.Text.IndexOf("КМ") < 0))
            {
                this.CurProject.DoGetDataBranch(this.MyNode, this.DGVDataBranch, this.GraphDateBeg, this.GraphDateEnd, 1);
            }
            else
            {
                this.CurProject.DoGetDataBranch(this.MyNode, this.DGVDataBranch, this.GraphDateBeg, this.GraphDateEnd, 2);
            }
            // Nodes whose name contains the Журнал сообщений marker get no plot list.
            if (this.CurData.FullName.IndexOf("Журнал сообщений") < 0)
            {
                this.ProcGraph();
            }
            this.BReqData.Enabled = true;
        }

        /// <summary>
        /// Advances PBRead by one on each tick and wraps around. For example, 19 becomes 20, which
        /// is reset to 0, so the bar cycles through 0 to 19.
        /// </summary>
        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            this.PBRead.Value++;
            if (this.PBRead.Value >= 20)
            {
                this.PBRead.Value = 0;
            }
        }

        private void label18_Click(object sender, EventArgs e)
        {
        }

        private void TBHDAFirst_TextChanged(object sender, EventArgs e)
        {
        }

        private void TBDAPeriodM_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Polls the BIntRet flag. Once at least two seconds have passed since DateRet, the status
        /// label is refreshed and the flag is cleared, so the work below runs once each time the
        /// flag is set. Example: with DateRet at 10:00:00, a tick at 10:00:01 does nothing and a
        /// tick at 10:00:03 updates.
        /// </summary>
        private void TimerStatus_Tick(object sender, EventArgs e)
        {
            if (this.BIntRet == 1)
            {
                if (DateTime.Now.AddSeconds(-2.0) > this.DateRet)
                {
                    this.SetStatusLabel(this.GetStatusReq(this.MyNode));
                    this.BIntRet = 0;
                    // A null MyData skips both rebuilds. For Type 5 nodes, TypeArh 10 calls
                    // BuildLastTimePrb and TypeArh 1 to 5 calls BuildLastTimeArh.
                    if (((this.MyData != null) && (this.MyData.Type == 5)) && (this.MyData.TypeArh == 10))
                    {
                        this.BuildLastTimePrb();
                    }
                    if (((this.MyData != null) && (this.MyData.Type == 5)) && ((this.MyData.TypeArh >= 1) && (this.MyData.TypeArh < 6)))
                    {
                        this.BuildLastTimeArh();
                    }
                }
            }
        }

        /// <summary>
        /// Copies a stock template chosen in FSelectTemplate to a path the user picks and binds the
        /// copy to report slot 1.
        /// </summary>
        private void BSelectTemplate_Click(object sender, EventArgs e)
        {
            FSelectTemplate dlg = new FSelectTemplate();
            dlg.ShowDialog();
            TreeData tag = (TreeData) this.MyNode.Tag;
            // PMode 1 means a template was chosen. nPos indexes its list entry, whose text is the
            // file name, without extension, in the Reports folder beside the executable.
            if (dlg.PMode == 1)
            {
                string t1 = dlg.LVTemplates.Items[dlg.nPos].Text;
                string tpath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Reports";
                t1 = tpath + @"\" + t1 + ".fr3";
                SaveFileDialog fdlg = new SaveFileDialog {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Filter = "Отчет Карат Експресс 3 (*.fr3)|*.fr3",
                    Title = "Выберите имя отчета"
                };
                if (fdlg.ShowDialog(this) == DialogResult.OK)
                {
                    string ts = fdlg.FileName;
                    // The copy overwrites any existing file at the target path.
                    File.Copy(t1, ts, true);
                    tag.SReport1 = ts;
                    this.RBReport1.Text = ts;
                    tag.bChange = 1;
                }
                // Set even when the save dialog is cancelled.
                this.CurProject.ProjectChange = 1;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Makes sure the node's object has one refProperty row for each property type that has an
        /// ObjectType. It then sorts the grid and builds the cell editors.
        /// </summary>
        private void BuildProp()
        {
            TreeData tag = (TreeData) this.MyNode.Tag;
            this.refPropertyTypeTableAdapter.Fill(this.dataSetPribor.refPropertyType);
            this.refPropertyTableAdapter.FillBy(this.dataSetPribor.refProperty, tag.DataCode);
            int rowCount = this.dataSetPribor.refPropertyType.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                int typeCode = (int) this.dataSetPribor.refPropertyType.Rows[i]["PropTypeCode"];
                object o = this.dataSetPribor.refPropertyType.Rows[i]["ObjectType"];
                if (!Convert.IsDBNull(o))
                {
                    int objectType = (int) o;
                    string typeName = (string) this.dataSetPribor.refPropertyType.Rows[i]["PropTypeName"];
                    DataRow[] rowArray = this.dataSetPribor.refProperty.Select("PropTypeCode=" + typeCode.ToString());
                    if (rowArray.Length == 0)
                    {
                        // A PropNewCode of -1 means no code has been taken yet. The first new row
                        // asks the database for the highest code and adds 1, and later rows count
                        // up in memory. For example, a highest code of 41 gives 42, then 43.
                        if (this.PropNewCode == -1)
                        {
                            this.PropNewCode = Convert.ToInt32(this.refPropertyTableAdapter.QMAXCode()) + 1;
                        }
                        DataRow row = this.dataSetPribor.refProperty.NewrefPropertyRow();
                        row["PropTypeCode"] = typeCode;
                        row["ObjectCode"] = tag.DataCode;
                        row["ObjectType"] = objectType;
                        row["PropName"] = typeName;
                        row["DateChange"] = DateTime.Today;
                        row["PropCode"] = this.PropNewCode;
                        this.PropNewCode++;
                        // Added to the dataset only. The row reaches the database when
                        // toolStripButton7_Click saves.
                        this.dataSetPribor.refProperty.Rows.Add(row);
                    }
                    else
                    {
                        // Existing rows get the type's current name.
                        rowArray[0]["PropName"] = typeName;
                    }
                }
            }
            this.DGVProp.Sort(this.DGVPropCodeSort, ListSortDirection.Ascending);
            // Под Mono строки, взятые из источника данных, добавляются без события RowsAdded
            this.DGVProp_RowsAdded(this.DGVProp, new DataGridViewRowsAddedEventArgs(0, this.DGVProp.Rows.Count));
        }

        /// <summary>
        /// Puts a UTProperty into column 1 of each added row. It is built from the row's property
        /// type and from the matching PropValueI, PropValueF or PropValueS column.
        /// </summary>
        private void DGVProp_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            bool combo = false;
            int rowIndex = e.RowIndex;
            int rowCount = e.RowCount;
            // Property types are reloaded on each call, so FindByPropTypeCode sees the current
            // table. A code with no type row leaves vtype at 0 and falls to the last branch.
            this.refPropertyTypeTableAdapter.Fill(this.dataSetPribor.refPropertyType);
            for (int i = rowIndex; i < (rowIndex + rowCount); i++)
            {
                // Each grid row is bound to a DataRowView, whose Row supplies the type code and
                // the stored values.
                DataRow propRow = ((DataRowView) this.DGVProp.Rows[i].DataBoundItem).Row;
                string propname = "";
                int code = (int) propRow["PropTypeCode"];
                DataRow row = this.dataSetPribor.refPropertyType.FindByPropTypeCode(code);
                int vtype = 0;
                if (row != null)
                {
                    object o = row["VarType"];
                    if (!Convert.IsDBNull(o))
                    {
                        vtype = (int) o;
                    }
                    else
                    {
                        // A missing or 0 VarType is treated as text (VeChar).
                        vtype = (int)ManualTypeUnion.VeChar;
                    }
                    if (vtype == 0)
                    {
                        vtype = (int)ManualTypeUnion.VeChar;
                    }
                    propname = (string) row["PropTypeName"];
                    o = row["Combo"];
                    if (!Convert.IsDBNull(o))
                    {
                        combo = (bool) o;
                    }
                    else
                    {
                        combo = false;
                    }
                    // Integer types marked Combo get a fresh ListTypeconnected of name/value pairs
                    // from refPropertyTypeCombo, which the editor uses as its list.
                    if ((vtype == (int)ManualTypeUnion.VeInteger) && combo)
                    {
                        this.ListTypeconnected = new ArrayList();
                        DataRow[] rowArray = this.dataSetPribor.refPropertyTypeCombo.Select("PropTypeCode = " + code.ToString());
                        for (int j = 0; j < rowArray.Length; j++)
                        {
                            this.ListTypeconnected.Add(new CBMyItem((string) rowArray[j]["ComboName"], (int) rowArray[j]["ComboValue"]));
                        }
                    }
                }
                DataGridViewUTPropertyCell cell = (DataGridViewUTPropertyCell) this.DGVProp.Rows[i].Cells[1];
                // Null stored values become 0, 0.0 or an empty string. Any other VarType gets an
                // integer property of 0 with no list.
                if (vtype == (int)ManualTypeUnion.VeInteger)
                {
                    object value = propRow["PropValueI"];
                    int intValue = 0;
                    if (!Convert.IsDBNull(value))
                    {
                        intValue = (int) value;
                    }
                    else
                    {
                        intValue = 0;
                    }
                    cell.Value = new UTProperty(1, propname, code, (int)ManualTypeUnion.VeInteger, intValue, this.ListTypeconnected, combo);
                }
                else if (vtype == (int)ManualTypeUnion.VeDouble)
                {
                    object value = propRow["PropValueF"];
                    double doubleValue = 0.0;
                    if (!Convert.IsDBNull(value))
                    {
                        doubleValue = (double) value;
                    }
                    else
                    {
                        doubleValue = 0.0;
                    }
                    cell.Value = new UTProperty(1, propname, code, (int)ManualTypeUnion.VeDouble, doubleValue, null, false);
                }
                else if (vtype == (int)ManualTypeUnion.VeChar)
                {
                    object value = propRow["PropValueS"];
                    string propval = "";
                    if (!Convert.IsDBNull(value))
                    {
                        propval = (string) value;
                    }
                    else
                    {
                        propval = "";
                    }
                    cell.Value = new UTProperty(1, propname, code, (int)ManualTypeUnion.VeChar, propval, this.ListTypeconnected, false);
                }
                else
                {
                    cell.Value = new UTProperty(1, propname, code, (int)ManualTypeUnion.VeInteger, 0, null, false);
                }
            }
        }

        /// <summary>
        /// Saves property edits, then shows the value of property type 1 in brackets after the
        /// node's OrigName, or just OrigName when that value is empty.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            this.CurProject.WaitThreads(4);
            // Both edit commits come before Update, so a cell that is still being edited reaches
            // the table before it is written.
            this.DGVProp.EndEdit();
            this.refPropertyBindingSource.EndEdit();
            this.refPropertyTableAdapter.Update(this.dataSetPribor.refProperty);
            DataRow[] rowArray = this.dataSetPribor.refProperty.Select("ObjectCode = " + this.CurData.DataCode.ToString() + " AND PropTypeCode = 1");
            if (rowArray.Length > 0)
            {
                object o = rowArray[0]["PropValueS"];
                if (!Convert.IsDBNull(o) && (((string) o) != ""))
                {
                    // For example, OrigName Pump with value N5 gives "Pump (N5)".
                    this.MyNode.Text = this.CurData.OrigName + " (" + (string) o + ")";
                }
                else
                {
                    this.MyNode.Text = this.CurData.OrigName;
                }
            }
        }

        private void DGVProp_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void splitContainer11_Panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Fills the row that the binding navigator has just added with a default schedule for
        /// device PrbDataCode.
        /// </summary>
        private void TSBAdd_Click(object sender, EventArgs e)
        {
            // Read before ResetBindings, so count - 1 points at the new row.
            int count = this.tPriborRaspBindingSource8.Count;
            // The new row is the binding source's last item; its RaspNum is one above the highest
            // number the device's rows use.
            object max = this.dataSetPribor.TPriborRasp.Compute("MAX(RaspNum)", "");
            // Под Mono запись прежней новой строки показывает ее в таблице дважды: строки берутся
            // заново. Новая строка становится текущей, иначе "Сохранить изменения" ее не запишет
            this.tPriborRaspBindingSource8.ResetBindings(false);
            this.tPriborRaspBindingSource8.Position = count - 1;
            DataRow row = ((DataRowView) this.tPriborRaspBindingSource8.Current).Row;
            row["PriborCode"] = this.PrbDataCode;
            // An empty table gives DBNull from Compute, so the first schedule number is 1. A
            // highest number of 3 gives 4.
            row["RaspNum"] = (Convert.IsDBNull(max) ? 0 : (int) max) + 1;
            // Begin is midnight and end is one tick before the next midnight, so the default
            // schedule covers a whole day on all seven weekdays.
            DateTime time = new DateTime(2000, 1, 1, 0, 0, 0);
            row["BeginTime"] = time;
            time = new DateTime(2000, 1, 2, 0, 0, 0);
            row["EndTime"] = time.AddTicks(-1L);
            row["Day1"] = true;
            row["Day2"] = true;
            row["Day3"] = true;
            row["Day4"] = true;
            row["Day5"] = true;
            row["Day6"] = true;
            row["Day7"] = true;
        }

        // Подключен раньше удаления строки навигатором: правка ячейки удаляемой строки отменяется,
        // иначе под Mono текущей остается ячейка удаленной строки и таблица падает при ее смене
        private void TSBDelRasp_Click(object sender, EventArgs e)
        {
            this.tPriborRaspDataGridView.CancelEdit();
        }

        private void tPriborRaspDataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
        }

        /// <summary>
        /// Commits pending grid edits and writes the schedule table to the database.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.tPriborRaspDataGridView.EndEdit();
            this.tPriborRaspBindingSource8.EndEdit();
            this.tPriborRaspTableAdapter1.Update(this.dataSetPribor.TPriborRasp);
            // Под Mono таблица после записи новой строки показывает ее дважды: строки берутся заново
            this.tPriborRaspBindingSource8.ResetBindings(false);
        }

        private void plotSurface2D1_Paint(object sender, PaintEventArgs e)
        {
            this.BuildGraph(e);
        }

        private void BuildGraph(PaintEventArgs e)
        {
            NPlot.PointPlot plot = new NPlot.PointPlot {
                AbscissaData = this.GraphDateBeg.AddDays(1.0),
                OrdinateData = 50,
                Marker = new Marker(Marker.MarkerType.FilledCircle, 4, new Pen(System.Drawing.Color.Blue))
            };
        }

        /// <summary>
        /// Resets the plot surface to an empty chart with a 0 to 100 value axis and a date axis
        /// from GraphDateBeg to GraphDateEnd. It then lists each entry of CurProject.ListPlots in
        /// LVPlots.
        /// </summary>
        private void ProcGraph()
        {
            this.LVPlots.Clear();
            this.LVPlots.Items.Clear();
            this.plotSurface2D1.Clear();
            NPlot.LinearAxis yAxis = new NPlot.LinearAxis(0.0, 100.0);
            NPlot.DateTimeAxis xAxis = new NPlot.DateTimeAxis(this.GraphDateBeg, this.GraphDateEnd) {
                NumberFormat = "MM/dd/yyyy",
                TicksAngle = 30f
            };
            this.plotSurface2D1.XAxis1 = xAxis;
            this.plotSurface2D1.YAxis1 = yAxis;
            this.plotSurface2D1.XAxis1.Label = "Время";
            this.plotSurface2D1.YAxis1.Label = "Значения";
            NPlot.Grid grid = new NPlot.Grid {
                VerticalGridType = NPlot.Grid.GridType.Fine,
                HorizontalGridType = NPlot.Grid.GridType.Fine
            };
            this.plotSurface2D1.Add(grid);
            this.plotSurface2D1.Legend = new NPlot.Legend();
            System.Collections.ArrayList plots = this.CurProject.ListPlots;
            int count = plots.Count;
            for (int i = 0; i < count; i++)
            {
                RecPlot plot = (RecPlot) plots[i];
                // The image index depends on whether the label contains "Причины ненаработки": 70
                // if it does, 67 otherwise.
                ListViewItem item = this.LVPlots.Items.Add(plot.Label);
                if (plot.Label.IndexOf("Причины ненаработки") == -1)
                {
                    item.ImageIndex = 67;
                }
                else
                {
                    item.ImageIndex = 70;
                }
            }
            // Redraws the surface with the new axes, grid and legend.
            this.plotSurface2D1.Refresh();
        }

        private void StartGraphs()
        {
        }

        /// <summary>
        /// Runs MyConfig's add-device step with the main window minimized, then reloads the HDA
        /// server tree so the new device shows up.
        /// </summary>
        private void BAddPribor_Click(object sender, EventArgs e)
        {
            this.CurProject.WaitThreads(4);
            this.CurProject.MyMainForm.WindowState = FormWindowState.Minimized;
            int errors;
            this.MyConfig.fAddPribor(out errors);
            // Sleep and DoEvents let the restored window handle pending messages before the tree
            // reload.
            this.CurProject.MyMainForm.WindowState = FormWindowState.Maximized;
            Thread.Sleep(100);
            Application.DoEvents();
            TreeData tag = (TreeData) this.MyNode.Tag;
            OPC_ProjectHDA shda = this.CurProject.CArrayHDA[tag.MyIndex];
            // Detached while GetTree fills the tree, so check states set during loading do not
            // cascade to parents or children.
            this.TVHDAItem.AfterCheck -= new TreeViewEventHandler(this.TVHDAItem_AfterCheck);
            shda.Connect();
            int gcGen = shda.GCGen;
            shda.GetTree(this.TVHDAItem);
            this.TVHDAItem.AfterCheck += new TreeViewEventHandler(this.TVHDAItem_AfterCheck);
            // TopNode is expanded so the first level of the reloaded tree is visible.
            this.TVHDAItem.TopNode.Expand();
            // When QList is empty after the reload, the server is disconnected again.
            if (shda.QList.Count == 0)
            {
                shda.Disconnect();
            }
            // Forces a collection of generation GCGen, which was read from the server wrapper
            // before GetTree.
            GC.Collect(gcGen, GCCollectionMode.Forced);
        }

        private void FormOPCProject_MinimumSizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the device named PrbNameTu after a confirmation and reloads the HDA tree. With
        /// no device name, or no selected node, only a message is shown.
        /// </summary>
        private void BHDADelPribor_Click(object sender, EventArgs e)
        {
            this.CurProject.WaitThreads(4);
            if ((this.PrbNameTu != null) && (this.PrbNameTu != ""))
            {
                if (this.TVHDAItem.SelectedNode == null)
                {
                    MessageBox.Show("Выделите прибор");
                    return;
                }
                if (MessageBox.Show("Вы действительно хотите удалить прибор ?", "Сообщение программы", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.MyConfig.fDelPribor(this.PrbNameTu);
                    // Gives the deletion 300 ms before the server is queried again.
                    Thread.Sleep(300);
                    TreeData tag = (TreeData) this.MyNode.Tag;
                    OPC_ProjectHDA shda = this.CurProject.CArrayHDA[tag.MyIndex];
                    this.TVHDAItem.AfterCheck -= new TreeViewEventHandler(this.TVHDAItem_AfterCheck);
                    shda.Connect();
                    shda.GetTree(this.TVHDAItem);
                    this.TVHDAItem.AfterCheck += new TreeViewEventHandler(this.TVHDAItem_AfterCheck);
                    this.TVHDAItem.TopNode.Expand();
                    if (shda.QList.Count == 0)
                    {
                        shda.Disconnect();
                    }
                    GC.Collect();
                    return;
                }
            }
            else
            {
                MessageBox.Show("Выберите прибор", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// DA version of the delete. Any missing condition or a No answer returns without a
        /// message. Otherwise the tree is cleared and rebuilt from a fresh connection.
        /// </summary>
        private void BDADelPribor_Click(object sender, EventArgs e)
        {
            this.CurProject.WaitThreads(4);
            if ((((this.PrbNameTu != null) && (this.PrbNameTu != "")) && (this.TVDAItem.SelectedNode != null)) && (MessageBox.Show("Вы действительно хотите удалить прибор ?", "Сообщение программы", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                this.MyConfig.fDelPribor(this.PrbNameTu);
                this.TVDAItem.Nodes.Clear();
                TreeData tag = (TreeData) this.MyNode.Tag;
                OPC_ProjectDA sda = this.CurProject.CArrayDA[tag.MyIndex];
                // ServerName is taken from the node's text before Connect, so the wrapper
                // reconnects to the server the node shows.
                sda.ServerName = this.MyNode.Text;
                this.TVDAItem.AfterCheck -= new TreeViewEventHandler(this.TVDAItem_AfterCheck);
                sda.Connect();
                sda.GetTree(this.TVDAItem);
                this.TVDAItem.AfterCheck += new TreeViewEventHandler(this.TVDAItem_AfterCheck);
                if (sda.QList.Count == 0)
                {
                    sda.Disconnect();
                }
                GC.Collect();
            }
        }
    }
}
