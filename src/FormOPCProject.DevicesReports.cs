/*
 * Handles the device, report, chart and project-tree parts of the project form. The device buttons
 * minimise the main window while a configuration dialog runs. They then reconnect the OPC DA or
 * HDA server of the selected project node and reload its item tree, with the AfterCheck handler
 * detached during the load. The report code either copies a default .fr3 template and fills its
 * bands with one memo per property field, or runs DoReport over the children of the current folder
 * and previews the result. The chart handler rebuilds the plot from every checked list item, using
 * the GraphDateBeg..GraphDateEnd range that GetPeriodtext derives from the hours box and the
 * archive type. Other handlers reorder tree nodes with Ctrl+Up/Down, validate property cells and
 * search the device trees by substring.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using OPCClient.LibUtil;
using OPCClient.OPC_Lib;
using OPCClient;

using NPlot;
using FastReport;

namespace OPCClient
{
    public partial class FormOPCProject : Form
    {

        /// <summary>
        /// Runs the add-device dialog, then reloads TVDAItem from the server of the selected
        /// project node. The connection stays open only if MyOPC.QList holds entries after GetTree;
        /// otherwise the server is disconnected.
        /// </summary>
        void BDAAddPribor_Click(object sender, System.EventArgs e)
        {
            // Add and delete device (получение информации об устройствах сервера)
            CurProject.WaitThreads(4);
            // fAddPribor runs between minimising and maximising the main window, so the window
            // stays minimised until the call returns; pErrors is not read afterwards.
            CurProject.MyMainForm.WindowState = FormWindowState.Minimized;
            int pErrors;
            MyConfig.fAddPribor(out pErrors);
            CurProject.MyMainForm.WindowState = FormWindowState.Maximized;

            CurProject.MyMainForm.Refresh();

            System.Threading.Thread.Sleep(100);
            TVDAItem.Nodes.Clear();
            OPC_ProjectDA MyOPC;
            int oGCCur;
            // MyNode.Tag must hold a TreeData. Its MyIndex selects the server in
            // CurProject.CArrayDA, and MyNode.Text is assigned as the server name before Connect.
            TreeData td = (TreeData)MyNode.Tag;
            MyOPC = CurProject.CArrayDA[td.MyIndex];

            MyOPC.ServerName = MyNode.Text;

            // AfterCheck is detached while connecting and while GetTree rebuilds the tree, so that
            // check states set while loading do not reach TVDAItem_AfterCheck.
            TVDAItem.AfterCheck -= new TreeViewEventHandler(TVDAItem_AfterCheck);
            MyOPC.Connect();
            // The GC generation reported after connecting is kept and used as the generation bound
            // for the forced collection at the end of the handler.
            oGCCur = MyOPC.GCGen;

            MyOPC.GetTree(TVDAItem);
            TVDAItem.AfterCheck += new TreeViewEventHandler(TVDAItem_AfterCheck);
            // An empty QList after loading ends the connection; a non-empty one leaves the server
            // connected for later use.
            if (MyOPC.QList.Count == 0)
            {
                MyOPC.Disconnect();
            }
            // Освобождение неуправляемой памяти
            System.GC.Collect(oGCCur, GCCollectionMode.Forced);
        }


        // Открытие страницы параметров устройства при щелчке на ветви setting
        private void TVHDAItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn;
            string sName;
            // Selections change the buttons only in project Mode 1; in any other mode the Edit and
            // Delete buttons keep whatever state they had.
            if (CurProject.Mode == 1)
            {
                tn = e.Node;
                sName = tn.Text;
                // A node whose text contains any of three fixed substrings counts as a device:
                // both buttons are enabled and the node text is stored in PrbNameTu, which the
                // Edit handlers pass to fEditPribor. Any other node disables both buttons but
                // leaves PrbNameTu unchanged.
                if ((sName.IndexOf("Эльф") >= 0) || (sName.IndexOf("КАРАТ") >= 0) || (sName.IndexOf("КМ") >= 0))
                {
                    BHDAEditPribor.Enabled = true;
                    BHDADelPribor.Enabled = true;
                    PrbNameTu = sName;
                }
                else
                {
                    BHDAEditPribor.Enabled = false;
                    BHDADelPribor.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Edits the settings of the device named in PrbNameTu, then reconnects the HDA server of
        /// the current project node and reloads TVHDAItem. Nothing happens when no node of
        /// TVHDAItem is selected. Unlike the DA variant, this handler does not clear the tree nodes
        /// before GetTree, and it expands the top node after loading.
        /// </summary>
        void BHDAEditPribor_Click(object sender, System.EventArgs e)
        {
            // Modify device's setting
            CurProject.WaitThreads(4);
            if (TVHDAItem.SelectedNode != null)
            {
                CurProject.MyMainForm.WindowState = FormWindowState.Minimized;
                MyConfig.fEditPribor(PrbNameTu);
                CurProject.MyMainForm.WindowState = FormWindowState.Maximized;
                // The handler pauses 300 ms after the dialog returns and before reconnecting.
                System.Threading.Thread.Sleep(300);
                TreeData td = (TreeData)MyNode.Tag;
                OPC_ProjectHDA MyOPC;

                // The server comes from MyNode, the project-tree node, not from the node selected
                // in TVHDAItem; td.MyIndex indexes CurProject.CArrayHDA.
                MyOPC = CurProject.CArrayHDA[td.MyIndex];
                TVHDAItem.AfterCheck -= new TreeViewEventHandler(TVHDAItem_AfterCheck);
                MyOPC.Connect();

                MyOPC.GetTree(TVHDAItem);

                TVHDAItem.AfterCheck += new TreeViewEventHandler(TVHDAItem_AfterCheck);
                // After loading, the first visible node is expanded so that its children show.
                TVHDAItem.TopNode.Expand();
                if (MyOPC.QList.Count == 0)
                {
                    MyOPC.Disconnect();
                }
                // Освобождение неуправляемой памяти
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Works like BHDAEditPribor_Click on the DA side. It edits the device named in PrbNameTu,
        /// clears TVDAItem and reloads it from the server at td.MyIndex in CArrayDA, with
        /// AfterCheck detached during Connect and GetTree. It requires a selected node in TVDAItem.
        /// </summary>
        void BDAEditPribor_Click(object sender, System.EventArgs e)
        {
            // Modify device's setting
            CurProject.WaitThreads(4);
            if (TVDAItem.SelectedNode != null)
            {
                CurProject.MyMainForm.WindowState = FormWindowState.Minimized;
                MyConfig.fEditPribor(PrbNameTu);
                CurProject.MyMainForm.WindowState = FormWindowState.Maximized;
                System.Threading.Thread.Sleep(300);
                TreeData td = (TreeData)MyNode.Tag;
                OPC_ProjectDA MyOPC;

                MyOPC = CurProject.CArrayDA[td.MyIndex];
                TVDAItem.Nodes.Clear();
                TVDAItem.AfterCheck -= new TreeViewEventHandler(TVDAItem_AfterCheck);
                MyOPC.Connect();

                MyOPC.GetTree(TVDAItem);

                TVDAItem.AfterCheck += new TreeViewEventHandler(TVDAItem_AfterCheck);
                if (MyOPC.QList.Count == 0)
                {
                    MyOPC.Disconnect();
                }
                // Освобождение неуправляемой памяти
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Applies the same rule as TVHDAItem_AfterSelect to the DA tree. In Mode 1, a node
        /// containing one of the three device substrings enables the DA Edit and Delete buttons and
        /// stores its text in PrbNameTu, which both trees share.
        /// </summary>
        private void TVDAItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn;
            string sName;
            if (CurProject.Mode == 1)
            {
                tn = e.Node;
                sName = tn.Text;
                if ((sName.IndexOf("Эльф") >= 0) || (sName.IndexOf("КАРАТ") >= 0) || (sName.IndexOf("КМ") >= 0))
                {
                    BDAEditPribor.Enabled = true;
                    BDADelPribor.Enabled = true;
                    PrbNameTu = sName;
                }
                else
                {
                    BDAEditPribor.Enabled = false;
                    BDADelPribor.Enabled = false;
                }
            }
        }
        #region Область отчетов
        // Утановить координаты объекта
        private void SetPosSize(object pObj, double Left, double Top, double Width, double Height)
        {
            // Objects that do not implement IfrxComponent, including null, are ignored without
            // error.
            if (pObj is IfrxComponent)
            {
                (pObj as IfrxComponent).Left = Left;
                (pObj as IfrxComponent).Top = Top;
                (pObj as IfrxComponent).Width = Width;
                (pObj as IfrxComponent).Height = Height;
            }
        }

        // Получить координаты объекта
        private void GetPosSize(object pObj, out double Left, out double Top, out double Width, out double Height)
        {
            // The outputs default to zero, so a null or non-component object yields 0, 0, 0, 0.
            Left = 0;
            Top = 0;
            Width = 0;
            Height = 0;
            if (pObj is IfrxComponent)
            {
                Left = (pObj as IfrxComponent).Left;
                Top = (pObj as IfrxComponent).Top;
                Width = (pObj as IfrxComponent).Width;
                Height = (pObj as IfrxComponent).Height;
            }
        }

        // Построить стандартный шаблон по таблице свойств 
        // в папку с программой
        private void BStandTempl_Click(object sender, System.EventArgs e)
        {
            // Copies the default template from the Reports folder beside the executable to a file
            // the user picks. It records that path for whichever report radio buttons are checked,
            // then opens the copy and adds one header, data and total memo per property field.
            // BuildReportTable and BuildTableTitle run first so that MParam and NFields describe
            // the fields; both title dates are the current time. MyConnection is closed at the end
            // whether or not the dialog is confirmed.
            string FileName;
            TreeData td = (TreeData)MyNode.Tag;
            // Построить таблицу свойств
            CurProject.BuildReportTable(MyNode, 1);
            // Построить заголовок таблицы свойств
            CurProject.BuildTableTitle(MyNode, System.DateTime.Now, System.DateTime.Now);

            string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
            ExeDir = ExeDir + "\\Reports";
            // The source is the fixed template name inside the Reports subfolder of the
            // executable's folder, so that file must exist there for File.Copy to succeed.
            FileName = ExeDir + "\\Шаблон по умолчанию.fr3";

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Задать начальный каталог
            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Задать расширение при сохранении (фильтр)
            saveFileDialog.Filter = "Отчет Карат Експресс 3 (*.fr3)|*.fr3";
            // Выбрать заголовок окна диалога
            saveFileDialog.Title = "Выберите имя отчета";

            // После этих устоновок ShowDialog отобразит стандартное диалоговое окно
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string NewName;
                NewName = saveFileDialog.FileName;
                // The copy overwrites an existing file of the chosen name.
                File.Copy(FileName, NewName, true);

                // The three checks are independent ifs, so every checked button among the three
                // receives the new path and shows it as its text. bChange then marks the TreeData
                // as modified.
                if (RBReport1.Checked)
                {
                    td.SReport1 = NewName;
                    RBReport1.Text = NewName;
                }
                if (RBReport2.Checked)
                {
                    td.SReport2 = NewName;
                    RBReport2.Text = NewName;
                }
                if (RBReport3.Checked)
                {
                    td.SReport3 = NewName;
                    RBReport3.Text = NewName;
                }
                td.bChange = 1;
                
                // The saved copy is reopened, so the new objects are added to the copy and the
                // default template is left unchanged.
                FRep = new TfrxReportClass();
                FRep.LoadReportFromFile(NewName);

                IfrxDataBand MasterData;
                IfrxBand PageHeader;
                IfrxBand ReportSummary;
                double Left;
                double Top;
                double Width;
                double Height;
                IfrxMemoView MemoTDate;
                // Вставляем объекты отчета на основании таблицы свойств
                // и файла шаблона по умолчанию
                MasterData = (IfrxDataBand)FRep.FindObject("MasterData1");
                PageHeader = (IfrxBand)FRep.FindObject("PageHeader1");
                ReportSummary = (IfrxBand)FRep.FindObject("ReportSummary1");
                // MemoTDate, an existing memo in the template, supplies the starting position and
                // row height, and its alignment and frame style are copied onto every new memo.
                MemoTDate = (IfrxMemoView)FRep.FindObject("MemoTDate");
                GetPosSize(MemoTDate, out Left, out Top, out Width, out Height);
                int NParam = CurProject.MParam.Count;
                int i;
                // Columns start 1 unit to the right of MemoTDate. Width is reduced to two thirds
                // only to size the remaining band: the page header width minus 1.5×Width is split
                // evenly over NFields, with the casts dropping fractions. For example, a MemoTDate
                // width of 60 and a header width of 720 give Width 40 and BandWidth 660/NFields,
                // so 4 fields get 165 each.
                Left = Left + Width + 1;
                Width = (int)(Width / 1.5);
                double PHWidth = (int)(PageHeader as IfrxComponent).Width;
                double BandWidth = (int)((PHWidth - Width * 1.5) / CurProject.NFields);
                // Each field gets one column. MParam[i] gives the header text and the data field,
                // so MParam must hold at least NFields entries. Left advances by BandWidth on each
                // pass, so the columns sit side by side and line up across all three bands.
                for (i = 0; i < CurProject.NFields; i++)
                {
                    IfrxMemoView MemoHeader;
                    // Добавляем заголовки в PageHeader
                    MemoHeader = (IfrxMemoView)FRep.CreateReportObject((TfrxDispatchableComponent)PageHeader,
                                    typeof(IfrxMemoView).GUID, "HMemo" + i.ToString());
                    // Header cells reuse MemoTDate's top and height, so they line up with the date
                    // header in PageHeader.
                    SetPosSize(MemoHeader, Left, Top, BandWidth, Height);
                    MemoHeader.Memo = CurProject.MParam[i].ParamName;
                    // Рамка со всех сторон
                    MemoHeader.Frame.FrameType = 15;
                    MemoHeader.Frame.Style = frxFrameStyle.fsSolid;
                    MemoHeader.VAlign = MemoTDate.VAlign;
                    MemoHeader.HAlign = MemoTDate.HAlign;

                    // Добавляем данные в полосу данных MasterData
                    double dHeight;
                    dHeight = (MasterData as IfrxComponent).Height;
                    IfrxMemoView MemoData;
                    MemoData = (IfrxMemoView)FRep.CreateReportObject((TfrxDispatchableComponent)MasterData,
                                    typeof(IfrxMemoView).GUID, "DMemo" + i.ToString());
                    // Data cells sit at the top of MasterData and take its full height. Each is
                    // bound to the field FieldName of the dataset ADOTCard and shown as a number
                    // with the format %2.2f.
                    SetPosSize(MemoData, Left, 0, BandWidth, dHeight);
                    MemoData.DataSetName = "ADOTCard";
                    MemoData.DataField = CurProject.MParam[i].FieldName;
                    MemoData.Frame.FrameType = 15;
                    MemoData.Frame.Style = MemoTDate.Frame.Style;
                    MemoData.VAlign = MemoTDate.VAlign;
                    MemoData.HAlign = MemoTDate.HAlign;
                    MemoData.DisplayFormat.FormatStr = "%2.2f";
                    MemoData.DisplayFormat.Kind = frxFormatKind.fkNumeric;

                    // Добавляем ячейки в полосу результата
                    IfrxMemoView MemoTotal;
                    // Total cells start empty and are 20 units high at the top of the summary
                    // band. The prefixes HMemo, DMemo and TotMemo combined with i keep the names
                    // of the created objects distinct.
                    MemoTotal = (IfrxMemoView)FRep.CreateReportObject((TfrxDispatchableComponent)ReportSummary,
                                typeof(IfrxMemoView).GUID, "TotMemo" + i.ToString());
                    MemoTotal.Memo = "";
                    MemoTotal.Frame.FrameType = 15;
                    MemoTotal.Frame.Style = MemoTDate.Frame.Style;
                    MemoTotal.VAlign = MemoTDate.VAlign;
                    MemoTotal.HAlign = MemoTDate.HAlign;
                    SetPosSize(MemoTotal, Left, 0, BandWidth, 20);

                    Left = Left + BandWidth;

                    // The project is marked as changed once per created column; with zero fields
                    // the flag is not set.
                    CurProject.ProjectChange = 1;
                }
                FRep.SaveReportToFile(NewName);
                MessageBox.Show("Автоматический шаблон создан. Теперь его можно распечатать или отредактировать.",
                    "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            CurProject.MyConnection.Close();

        }
        #endregion

        // Вывод графиков
        private void LVPlots_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Rebuilds the chart from scratch each time a list item's check changes. List item i draws
        /// CurProject.ListPlots[i], so the list and ListPlots must keep the same order and length.
        /// Each checked plot with points gets a line and a cross-marker point plot in a random
        /// colour. Items whose text contains a fixed exclusion phrase are skipped, and a plot with
        /// no points gets a suffix on its item text. The Y range is set after drawing, from the
        /// plotted extremes plus a margin.
        /// </summary>
        private void LVPlots_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            plotSurface2D1.Clear();
            Color col;
            float[] ordinates;
            ArrayList alPlot = CurProject.ListPlots;
            RecPlot tempRecPlot;

            int ListSize = LVPlots.Items.Count;
            // These are sentinels: any real ordinate above -100000 replaces MaxY, and any below
            // 100000 replaces MinY.
            double MaxY = -100000;
            double MinY = 100000;

            // Поиск максимального значения прорисовываемых графиков
            for (int i = 0; i < ListSize; i++)
            {
                // This first pass only finds the largest ordinate over every checked plot,
                // including excluded ones, to size the temporary Y axis created next.
                if (LVPlots.Items[i] != null && LVPlots.Items[i].Checked == true)
                {
                    tempRecPlot = (RecPlot)alPlot[i];
                    int PlotSize = tempRecPlot.RecPoint.Count;
                    ordinates = new float[PlotSize];
                    for (int j = 0; j < PlotSize; j++)
                    {
                        MyRecPoint tMRP = (MyRecPoint)tempRecPlot.RecPoint[j];
                        ordinates[j] = (float)tMRP.fy;
                        if (ordinates[j] > MaxY) MaxY = ordinates[j];

                    }
                }
            }
            // The Y range starts as 0..MaxY+1, and WorldMin and WorldMax are overwritten after the
            // second pass. X spans GraphDateBeg to GraphDateEnd as set by GetPeriodtext.
            LinearAxis lAxis = new LinearAxis(0, MaxY + 1);
            DateTimeAxis lAxis1 = new DateTimeAxis(GraphDateBeg, GraphDateEnd);

            // Tick marks and tick labels are angled 30 degrees, large ticks are at least 15 apart,
            // and the format string d is used for the date labels.
            lAxis1.TicksAngle = (float)30.0;
            lAxis1.TicksLabelAngle = (float)30.0;
            lAxis1.MinPhysicalLargeTickStep = 15;

            lAxis1.NumberFormat = "d";

            plotSurface2D1.XAxis1 = lAxis1;
            plotSurface2D1.YAxis1 = lAxis;

            plotSurface2D1.XAxis1.Label = "Время";
            plotSurface2D1.YAxis1.Label = "Значения";

            Grid g1 = new Grid();
            g1.VerticalGridType = Grid.GridType.Fine;
            g1.HorizontalGridType = Grid.GridType.Fine;

            plotSurface2D1.Add(g1);
            plotSurface2D1.Legend = new Legend();

            // Each colour component is drawn from 0..199, so no line is pure white. A new Random
            // is created on every redraw, so series colours change each time the checks change.
            Random RndColour = new Random();
            // MaxY restarts at 0 for the second pass, so the final maximum is never below 0. MinY
            // keeps its sentinel and drops only for plotted points.
            MaxY = 0;
            for (int i = 0; i < ListSize; i++)
            {
                ListViewItem cListVIPlots = LVPlots.Items[i];
                // A plot is drawn only when its item is checked and its text lacks the exclusion
                // phrase; these plots are left out of the final range as well.
                if (cListVIPlots != null && LVPlots.Items[i].Checked == true &&
                    cListVIPlots.Text.IndexOf("Причины ненаработки") < 0)
                {
                    tempRecPlot = (RecPlot)alPlot[i];
                    int PlotSize = tempRecPlot.RecPoint.Count;
                    System.DateTime[] xValue;
                    xValue = new System.DateTime[PlotSize];
                    ordinates = new float[PlotSize];
                    for (int j = 0; j < PlotSize; j++)
                    {
                        MyRecPoint tMRP = (MyRecPoint)tempRecPlot.RecPoint[j];
                        xValue[j] = tMRP.MyDate;
                        ordinates[j] = (float)tMRP.fy;
                        if (ordinates[j] > MaxY) MaxY = ordinates[j];
                        if (ordinates[j] < MinY) MinY = ordinates[j];
                    }

                    // A plot with no points adds nothing to the chart. Its item text is rebuilt
                    // from Label plus the suffix rather than appended to, so repeated redraws do
                    // not stack the suffix.
                    if (PlotSize > 0)
                    {

                        LinePlot lp;
                        lp = new LinePlot();
                        lp.AbscissaData = xValue;
                        lp.OrdinateData = ordinates;

                        col = Color.FromArgb(RndColour.Next(200), RndColour.Next(200), RndColour.Next(200));
                        lp.Pen = new Pen(col, 2);
                        lp.Shadow = true;

                        NPlot.Marker m = new Marker(Marker.MarkerType.Cross1, 6, new Pen(col, 2));

                        // The point plot draws a cross at every sample in the line's colour and is
                        // hidden from the legend, so each series has one legend entry: the line
                        // with its Label.
                        NPlot.PointPlot randScatter = new PointPlot(m);
                        randScatter.OrdinateData = ordinates;
                        randScatter.AbscissaData = xValue;
                        randScatter.Label = "Random";
                        randScatter.ShowInLegend = false;
                        plotSurface2D1.Add(randScatter);

                        lp.Label = tempRecPlot.Label;
                        plotSurface2D1.Add(lp);

                    }
                    else
                    {
                        LVPlots.Items[i].Text = tempRecPlot.Label + " (Нет значений)";
                    }
                }
            }

            double Offs;
            // With no point plotted MinY still holds its sentinel; the axis then starts at MaxY.
            if (MinY > MaxY) MinY = MaxY;
            // The margin is 10% of the larger magnitude of the two ends, or 1 when MaxY is 0. For
            // example, MinY -5 and MaxY 20 give Offs 2, so the axis runs from -7 to 22. With
            // nothing plotted, MaxY is 0 and MinY becomes 0, so the axis runs from -1 to 1.
            if (Math.Abs(MaxY) > Math.Abs(MinY)) Offs = 0.1 * Math.Abs(MaxY);
            else Offs = 0.1 * Math.Abs(MinY);
            if (MaxY == 0) Offs = 1;
            lAxis.WorldMax = MaxY + Offs;
            lAxis.WorldMin = MinY - Offs;

            plotSurface2D1.Refresh();

            LVPlots.Refresh();

            // Redraw previously checked items.
            if (LVPlots.Items.Count > 0)
            {
                LVPlots.RedrawItems(0, LVPlots.Items.Count - 1, true);
            }
        }
        // Возвращает максимальный DataCode по всем устройствам
        public int GetMaxCode()
        {
            // Returns the larger of the two maximum DataCode values from the two table adapters. A
            // null result from either query is skipped, and 0 is returned when both are null. Each
            // non-null result must be a boxed int for the cast to succeed.
            object obj;
            int tMaxCode = 0;
            obj = tPriborRaspTableAdapter1.QMAXDataCode();
            if (obj != null) tMaxCode = (int)obj;

            obj = refPropertyTableAdapter.QMAXDataCode();
            if (obj != null)
            {
                int tMaxCode1;
                tMaxCode1 = (int)obj;
                if (tMaxCode1 > tMaxCode) tMaxCode = tMaxCode1;
            }
            return tMaxCode;
        }

        // Закрытие страницы проекта
        private void FormOPCProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ClosingMode is 1 while the close proceeds and is set to 2 on each path that cancels
            // it.
            CurProject.CProjectLib.ClosingMode = 1;
            // Only a changed project (ProjectChange 1) prompts. Yes saves, No closes without
            // saving, and Cancel keeps the form open; an unchanged project closes with no prompt.
            if (CurProject.ProjectChange == 1)
            {
                CurProject.WaitThreads(4);
                DialogResult rs = MessageBox.Show("Проект не сохранен. Сохранить проект ?", "Сообщение программы",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (rs == DialogResult.Yes)
                {
                    // The wait form stays on screen during the save and is closed both after a
                    // save and when the file dialog is abandoned.
                    FormWait fw = new FormWait();
                    fw.Show();
                    fw.Refresh();
                    // A project that already has a file name is saved in place with an empty path
                    // argument. One without a file name asks for a new .mdb path, starting in the
                    // last used folder or in Documents when InitPath is empty.
                    if (CurProject.ProjectFileName != null)
                    {
                        CurProject.SaveProject("");
                        CurProject.ProjectChange = 0;
                    }
                    else
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        // Задать начальный каталог
                        if (CMainForm.InitPath != "")
                        {
                            saveFileDialog.InitialDirectory = CMainForm.InitPath;
                        }
                        else
                        {
                            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        }

                        // Задать расширение при сохранении (фильтр)
                        saveFileDialog.Filter = "База проекта Карат Экспресс 3 (*.mdb)|*.mdb";

                        // После этих устоновок ShowDialog отобразит стандартное диалоговое окно
                        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            string sPath = saveFileDialog.FileName;
                            // The chosen folder becomes InitPath, the starting folder for later
                            // project dialogs.
                            CMainForm.InitPath = Path.GetDirectoryName(sPath);
                            CurProject.SaveProject(sPath);
                        }
                        else
                        {
                            // No file chosen: the project stays open and unsaved, as after Cancel.
                            fw.Close();
                            e.Cancel = true;
                            CurProject.CProjectLib.ClosingMode = 2;
                            return;
                        }
                    }
                    fw.Close();
                }
                else if (rs == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    CurProject.CProjectLib.ClosingMode = 2;
                    return;
                }
                // Reached after Yes or No; the change flag is cleared, so no further save prompt
                // comes from this handler.
                CurProject.ProjectChange = 0;
            }
        }

        public delegate void SetStopDACallBAck();
        /// <summary>
        /// Disables the DA apply, add, delete and edit buttons, and StopDA re-enables the same
        /// four. StartDA sets the controls directly, so it has to be called on the UI thread.
        /// </summary>
        public void StartDA()
        {
            BApplyDA.Enabled = false;
            BDAAddPribor.Enabled = false;
            BDADelPribor.Enabled = false;
            BDAEditPribor.Enabled = false;
        }
        public void StopDA()
        {
            // StopDA may be called from a worker thread. InvokeRequired routes the call through
            // Invoke, which runs StopDA again on the UI thread and waits until it returns.
            if (this.InvokeRequired)
            {
                SetStopDACallBAck sscallback;
                sscallback = new SetStopDACallBAck(StopDA);
                this.Invoke(sscallback, new object[] { });
            }
            else
            {

                BApplyDA.Enabled = true;
                BDAAddPribor.Enabled = true;
                BDADelPribor.Enabled = true;
                BDAEditPribor.Enabled = true;
            }
        }

        /// <summary>
        /// Disables the HDA buttons as StartDA does for DA; the add button on this side is
        /// BAddPribor, and StopHDA re-enables the same four controls.
        /// </summary>
        public void StartHDA()
        {
            BApplyHDA.Enabled = false;
            BAddPribor.Enabled = false;
            BHDADelPribor.Enabled = false;
            BHDAEditPribor.Enabled = false;
        }
        public delegate void SetStopHDACallBAck();
        public void StopHDA()
        {
            // Like StopDA, this marshals to the UI thread through Invoke when called from another
            // thread.
            if (this.InvokeRequired)
            {
                SetStopHDACallBAck sscallback;
                sscallback = new SetStopHDACallBAck(StopHDA);
                this.Invoke(sscallback, new object[] { });
            }
            else
            {
                BApplyHDA.Enabled = true;
                BAddPribor.Enabled = true;
                BHDADelPribor.Enabled = true;
                BHDAEditPribor.Enabled = true;
            }
        }

        /// <summary>
        /// Any key typed in the hours box switches input to mode 2, shows the interval group in
        /// dark red and returns the period and single-day groups to black. Enter computes the
        /// period for the current node and then starts the data request through BReqData_Click.
        /// </summary>
        void TBHoursDataBranch_KeyPress(object sender, KeyPressEventArgs e)
        {
            EnterMode = 2;
            GBInterval.ForeColor = Color.DarkRed;
            GBPeriod.ForeColor = Color.Black;
            GBOneDayM.ForeColor = Color.Black;
            if (e.KeyChar == '\r')
            {
                GetPeriodtext((TreeData)MyNode.Tag);
                BReqData_Click(BReqData , e);
            }
        }

        // Обработка текста для определения интервала
        void GetPeriodtext(TreeData pTreeData)
        {
            // Turns the number in TBHoursDataBranch into the range GraphDateBeg..GraphDateEnd. The
            // end is now, and the unit depends on TypeArh: hours for 0 and 2, days for 3 and 8,
            // months for 4 and 5. Text that does not parse gives 0, so the range shrinks to the
            // current moment. Any other TypeArh leaves GraphDateBeg as it was.
            System.DateTime Epoch;
            int TBHoursI = 0;
            Epoch = new DateTime(2000, 1, 1);

            try
            {
                TBHoursI = Convert.ToInt32(TBHoursDataBranch.Text);
            }
            catch
            {
                TBHoursI = 0;
            }

            GraphDateEnd = System.DateTime.Now;
            if (pTreeData.TypeArh == 2 ||
                pTreeData.TypeArh == 0)
            {
                GraphDateBeg = System.DateTime.Now.AddHours(-TBHoursI);
            }
            else if (pTreeData.TypeArh == 3 ||
                pTreeData.TypeArh == 8)
            {
                // A count at or above the days since 2000 (counted as whole years × 365) clamps
                // the start to 1 January 2000. For example, when Now.Year − 2000 is 24, the limit
                // is 8760: 8760 days gives the epoch, while 8759 goes back 8759 days.
                if (TBHoursI < (System.DateTime.Now.Year - 2000) * 365)
                {
                    GraphDateBeg = System.DateTime.Now.AddDays(-TBHoursI);
                }
                else
                {
                    GraphDateBeg = Epoch;
                }
            }
            else if (pTreeData.TypeArh == 4)
            {
                // For monthly archives the limit is whole years × 12. For example, with 24 years,
                // 288 months or more clamp the start to the epoch.
                if (TBHoursI < (System.DateTime.Now.Year - 2000) * 12)
                {
                    GraphDateBeg = System.DateTime.Now.AddMonths(-TBHoursI);
                }
                else
                {
                    GraphDateBeg = Epoch;
                }
            }
            else if (pTreeData.TypeArh == 5)
            {
                if (TBHoursI < (System.DateTime.Now.Year - 2000) * 12)
                {
                    GraphDateBeg = System.DateTime.Now.AddMonths(-TBHoursI);
                }
                else
                {
                    GraphDateBeg = Epoch;
                }
            }
        }

        private void tPriborRaspDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Enter in this box starts a request directly, without recomputing the period, unlike
        /// TBHoursDataBranch_KeyPress.
        /// </summary>
        private void TBHours_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                BReqData_Click(BReqData, e);
            }
        }

        private void TBHours_TextChanged(object sender, EventArgs e)
        {

        }

        private void TWTreeMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character typed while the project tree has focus is marked handled, so the
            // tree does not act on it.
            e.Handled = true;
        }

        // Ctrl+Up/Down дерева проекта форма берет раньше дерева: под Mono дерево переводит выбор
        // по Up/Down до KeyDown, и обработчик получал соседний узел
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only Ctrl+Up and Ctrl+Down aimed at the tree's own window are taken here. The
            // handler receives the original key data, and returning true stops further processing
            // of the key; all other keys go to the base class.
            if (msg.HWnd == TWTreeMain.Handle && (keyData == (Keys.Control | Keys.Up) || keyData == (Keys.Control | Keys.Down)))
            {
                TWTreeMain_KeyDown(TWTreeMain, new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // Поставить на предыдущий и следующий уровень
        private void TWTreeMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Up and Ctrl+Down move the current node one place among its siblings when both
            // it and its neighbour have TypeArh 10, and the two nodes' stored tree indexes are
            // swapped to match. Both moves are refused with a message while project threads are
            // running. K sets KeyK to 1 here, and TWTreeMain_KeyUp resets it to 0.
            TreeNode oldNode;
            TreeData td;
            TreeData tdOld;
            oldNode = MyNode;
            if (e.KeyCode == Keys.Up &&  e.Modifiers ==  Keys.Control)
            {
                if (CurProject.IsWaitThread())
                {
                    System.Windows.Forms.MessageBox.Show("Дождитесь окончания обработки проекта",
                                                         "Сообщение программы",
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIcon.Information);
                    e.SuppressKeyPress = true;
                    return;
                }
                // At the first sibling Ctrl+Up does nothing, and at the last sibling Ctrl+Down
                // does nothing.
                if (MyNode.PrevNode == null) return;
                if (CurData.TypeArh == 10)
                {
                    tdOld = CurData;

                    TreeNode NewNode;
                    NewNode = oldNode.PrevNode;
                    td = (TreeData)NewNode.Tag;
                    TreeNode tnParent;
                    tnParent = oldNode.Parent;

                    // Перемещаем ноду
                    if (NewNode != null && td.TypeArh == 10)
                    {
                        // After removing the node, the neighbour's index is where the node is
                        // inserted, which places it just before the neighbour. For example, with
                        // siblings A, B, C and C moved up, removing C leaves B at 1, and inserting
                        // at 1 gives A, C, B.
                        oldNode.Remove();
                        int TreeIndex;
                        TreeIndex = tnParent.Nodes.IndexOf(NewNode);
                        tnParent.Nodes.Insert(TreeIndex, oldNode);
                        // Обмен индексами в таблице
                        tdOld.SwapTreeIndex(td);
                        // The moved node is selected again and focus returns to the tree, so
                        // repeated Ctrl+Up presses keep moving the same node.
                        TWTreeMain.SelectedNode = oldNode;
                        TWTreeMain.Focus();
                    }
                }
            }
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Control)
            {
                if (CurProject.IsWaitThread())
                {
                    System.Windows.Forms.MessageBox.Show("Дождитесь окончания обработки проекта",
                                                         "Сообщение программы",
                                                         MessageBoxButtons.OK ,
                                                         MessageBoxIcon.Information );
                    e.SuppressKeyPress = true;
                    return;

                }
                if (MyNode.NextNode == null) return;
                if (CurData.TypeArh == 10)
                {
                    tdOld = CurData;
                    TreeNode NewNode;
                    NewNode = oldNode.NextNode;
                    td = (TreeData)NewNode.Tag;
                    TreeNode tnParent;
                    tnParent = oldNode.Parent;
                    // Перемещаем ноду
                    if (NewNode != null)
                    {
                        TreeData tData;
                        tData = (TreeData)NewNode.Tag;
                        if (tData.TypeArh == 10)
                        {
                            oldNode.Remove();
                            int TreeIndex;
                            // Moving down inserts one place past the neighbour. For example, with
                            // siblings A, B, C and A moved down, removing A leaves B at 0, and
                            // inserting at 1 gives B, A, C.
                            TreeIndex = tnParent.Nodes.IndexOf(NewNode) + 1;
                            tnParent.Nodes.Insert(TreeIndex, oldNode);
                            // Обмен индексами в таблице
                            tdOld.SwapTreeIndex(td);
                            TWTreeMain.SelectedNode = oldNode;
                            TWTreeMain.Focus();
                        }
                    }
                }
            }
            if (e.KeyCode == Keys.K) KeyK = 1;
        }

        public void MyUpdate()
        {
            // Rebuilds the property view with BuildProp only when a current node exists and its
            // TypeArh is 10; otherwise nothing happens.
            if (MyNode != null)
            {
                TreeData td;
                td = (TreeData)MyNode.Tag;
                if (td.TypeArh == 10)
                {
                    BuildProp();
                }
            }
        }
        private void TWTreeMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.K) KeyK = 0;
        }

        private void TWTreeMain_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            
        }
        #region Работа с листом отчетов

        private void RBReport1_CheckedChanged(object sender, EventArgs e)
        {

        }
        // Печать папки
        #region Печать
        // Печать проекта
        private void BPrintReportCommHDA_Click(object sender, EventArgs e)
        {
            // Builds one combined report for the current folder. For each child that has children,
            // a subnode with the fixed user-data name is entered if it comes first. The archive
            // folder whose text matches the chosen interval is then found, and its
            // Report1..Report3 property gives the template path. Each template that exists on disk
            // goes to DoReport for the common date range. Failures are listed in LVBuildRep
            // instead of stopping the loop, and the report in CurProject.FRep is previewed at the
            // end.
            int NodesCount;
            int i;
            int Report;
            int HMode;
            CurProject.WaitThreads(2);
            CurProject.WaitThreads(3);
            FormWait fw = new FormWait();
            // The main window is disabled and a wait form is shown while the reports build; both
            // are restored before the preview opens.
            CurProject.MyMainForm.Enabled = false;
            fw.Show();
            fw.Refresh();
            Report = 1;
            HMode = 2;

            string TIntervalArch = "";

            // The radio buttons are tested in turn, so the last checked one wins. With no archive
            // button checked, TIntervalArch stays empty, and only a folder with empty text would
            // match.
            if (RBCommReport1.Checked) Report = 1;
            if (RBCommReport2.Checked) Report = 2;
            if (RBCommReport3.Checked) Report = 3;

            if (RBCommArchOper.Checked) TIntervalArch = "Оперативный архив";
            if (RBCommArchHour.Checked) TIntervalArch = "Почасовой архив";
            if (RBCommArchDay.Checked) TIntervalArch = "Посуточный архив";
            if (RBCommArchMonth.Checked) TIntervalArch = "Помесячный архив";

            NodesCount = MyNode.Nodes.Count;
            FRep = new TfrxReportClass();
            // A new report object is placed in CurProject.FRep before the loop, and
            // ShowPreparedReport at the end previews that same object.
            CurProject.FRep = new TfrxReportClass();
            LVBuildRep.Items.Clear();
            for (i = 0; i < NodesCount; i++)
            {
                TreeNode CurTreeNode;
                string s;
                CurTreeNode = MyNode.Nodes[i];
                if (CurTreeNode != null && CurTreeNode.Nodes.Count != 0)
                {
                    if (CurTreeNode.Nodes[0].Text == "Пользовательские данные")
                    {
                        CurTreeNode = CurTreeNode.Nodes[0];
                    }
                    // Находим папку - напр. правый 1 - архивы - картотеки
                    TreeNode MyTreeNode = CurTreeNode.Nodes[0];
                    // The walk starts at the first child and follows NextNode. MyTreeNode ends as
                    // null when no sibling matches, and then this child is skipped.
                    while (MyTreeNode.Text != TIntervalArch)
                    {
                        MyTreeNode = MyTreeNode.NextNode;
                        if (MyTreeNode == null) break;
                    }

                    if (MyTreeNode != null)
                    {
                        TreeData td;
                        td = (TreeData)MyTreeNode.Tag;
                        // The property key is Report followed by the chosen number; for example,
                        // the second radio button gives Report2.
                        RecProperty rp = (RecProperty)td.PropSys["Report" + Report.ToString()];
                        s = rp.PropStrValue;
                        if (s != null && s != "" && File.Exists(s))
                        {
                            try
                            {
                                CurProject.DoReport(MyTreeNode, s,
                                                    DTPCommBeg.Value,
                                                    DTPCommEnd.Value, HMode);
                            }
                            catch
                            {
                                ListViewItem l=new ListViewItem("Ошибка при построении отчета для " + td.FullName);
                                LVBuildRep.Items.Add(l); 
                            }
                        }

                    }
                }
            }
            CurProject.MyMainForm.Enabled = true;
            fw.Close();
            CurProject.FRep.ShowPreparedReport();
        }
        #endregion
        #endregion

        private void DGVHDALastTime_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Every cell of this grid gets a red band starting 70 pixels from its left edge, with
            // a fixed white label drawn at the band's top-left in the grid font. For example, a
            // cell 200 wide at X 10 gets a band from X 80 that is 130 wide.
            Rectangle TRect;
            TRect = e.CellBounds;
            TRect.X += 70;
            TRect.Width -= 70;
            Brush brush = Brushes.Red;
            Brush TTBrush = Brushes.White;
            Font MFont = DGVHDALastTime.Font;
            // The cell is painted first and the event marked handled, so the band stays on top.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            e.Graphics.FillRectangle(brush, TRect);
            e.Graphics.DrawString("НЕТ", MFont, TTBrush, TRect.X, TRect.Y);
            e.Handled = true;
        }

        #region Обработчики таблицы свойств

        // Изменение данных в DataGridView до проверки валидации
        private void DGVProp_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Column 0 is never checked. For other columns, the row's PropTypeCode selects a
            // refPropertyType row whose VarType decides the check. For double and integer types,
            // the entered value must convert to a float; otherwise a warning is shown and Cancel
            // keeps the cell in edit mode. A missing type row, a DBNull VarType or any other type
            // accepts the value.
            if (e.ColumnIndex > 0)
            {
                object obj;
                DataRow dr;
                dr = ((DataRowView)DGVProp.Rows[e.RowIndex].DataBoundItem).Row;
                int pct;
                pct = (int)dr["PropTypeCode"];
                DataRow drpt;
                drpt = dataSetPribor.refPropertyType.FindByPropTypeCode(pct);
                int IntMode = 0;
                // Под Mono в FormattedValue приходит само значение ячейки (UTProperty), а не введенный текст
                object FValue = (e.FormattedValue is UTProperty) ? DGVProp.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue : e.FormattedValue;
                if (drpt != null)
                {
                    obj = drpt["VarType"];
                    if (!System.Convert.IsDBNull(obj)) IntMode = (int)obj;
                    else pct = 5;

                    if (IntMode == (int)ManualTypeUnion.VeDouble)
                    {
                        try
                        {
                            System.Convert.ToSingle(FValue);
                        }
                        catch
                        {
                            MessageBox.Show("Неправильный формат числа. Установите правильный формат", "Сообщение программы",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                    else if (IntMode == (int)ManualTypeUnion.VeInteger)
                    {
                        // Integer types use the same float conversion test as doubles.
                        try
                        {
                            System.Convert.ToSingle(FValue);
                        }
                        catch
                        {
                            MessageBox.Show("Неправильный формат числа. Установите правильный формат", "Сообщение программы",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region Поиск устройств
        private void BSeekPrbHDA_Click(object sender, EventArgs e)
        {
            // The search starts at the first root node only, so TVHDAItem must have at least one
            // root node.
            FindPriborHDA(TBSeekHDA.Text, TVHDAItem.Nodes[0]);
        }

        /// <summary>
        /// Depth-first search from pNode: the node itself is tested before its children, in order.
        /// The first node whose text contains PriborName, case-sensitively, becomes the selection
        /// in TVHDAItem; the result is 1 when a node is found and 0 otherwise. An empty PriborName
        /// matches pNode at once, because IndexOf of an empty string returns 0.
        /// </summary>
        public int FindPriborHDA(string PriborName, TreeNode pNode)    
        {
            TreeNode cNode;
            int i;

            int ChildCount = pNode.Nodes.Count;
            if (pNode.Text.IndexOf(PriborName) >= 0)
            {
                TVHDAItem.SelectedNode = pNode;
                return 1;
            }
            else
            {
                for (i = 0; i < ChildCount; i++)
                {
                    cNode = pNode.Nodes[i];
                    if (FindPriborHDA(PriborName, cNode) == 1)
                        return 1;
                }
            }
            return 0;
        }


        /// <summary>
        /// Uses the same depth-first, first-match search as FindPriborHDA, selecting the match in
        /// TVDAItem and returning 1 when found or 0 otherwise.
        /// </summary>
        public int FindPriborDA(string PriborName, TreeNode pNode)
        {
            TreeNode cNode;
            int i;

            int ChildCount = pNode.Nodes.Count;
            if (pNode.Text.IndexOf(PriborName) >= 0)
            {
                TVDAItem.SelectedNode = pNode;
                return 1;
            }
            else
            {
                for (i = 0; i < ChildCount; i++)
                {
                    cNode = pNode.Nodes[i];
                    if (FindPriborDA(PriborName, cNode) == 1)
                        return 1;
                }
            }
            return 0;
        }

        private void BSeekPrbDA_Click(object sender, EventArgs e)
        {
            // The search starts at the first root of TVDAItem, which must exist; when nothing
            // matches, the current selection stays unchanged.
            FindPriborDA(TBSeekDA.Text, TVDAItem.Nodes[0]);
        }

        #endregion

    }
}
