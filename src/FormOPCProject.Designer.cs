namespace OPCClient
{
    public partial class FormOPCProject : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOPCProject));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            TWTreeMain = new HTA_NET.TreeViewExt();
            imageList1 = new System.Windows.Forms.ImageList(components);
            TWTreeMain1 = new System.Windows.Forms.TreeView();
            LabelTop = new System.Windows.Forms.Label();
            TCCom = new System.Windows.Forms.TabControl();
            PageBase = new System.Windows.Forms.TabPage();
            TCDataBase = new System.Windows.Forms.TabControl();
            tabPage4 = new System.Windows.Forms.TabPage();
            PageQuery = new System.Windows.Forms.TabPage();
            label10 = new System.Windows.Forms.Label();
            TBDAPeriod = new System.Windows.Forms.TextBox();
            tabPage5 = new System.Windows.Forms.TabPage();
            TPParam = new System.Windows.Forms.TabPage();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            textBox4 = new System.Windows.Forms.TextBox();
            textBox3 = new System.Windows.Forms.TextBox();
            comboBox1 = new System.Windows.Forms.ComboBox();
            PageTag = new System.Windows.Forms.TabPage();
            TCTag = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            LStatus = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            LTagType = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            BApplyTag = new System.Windows.Forms.Button();
            TBTagName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            PageTagDAData = new System.Windows.Forms.TabPage();
            splitContainer9 = new System.Windows.Forms.SplitContainer();
            BTagUpdateAll = new System.Windows.Forms.Button();
            label21 = new System.Windows.Forms.Label();
            BTagUpdate = new System.Windows.Forms.Button();
            TBHours = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            DGVDataTag = new System.Windows.Forms.DataGridView();
            ColTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PageComp = new System.Windows.Forms.TabPage();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage8 = new System.Windows.Forms.TabPage();
            BApplyCompProp = new System.Windows.Forms.Button();
            TBCompName = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            tabPage9 = new System.Windows.Forms.TabPage();
            dataGridView3 = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PageServerDA = new System.Windows.Forms.TabPage();
            TCDAServer = new System.Windows.Forms.TabControl();
            tabPage6 = new System.Windows.Forms.TabPage();
            BApplyDAComm = new System.Windows.Forms.Button();
            TBDAServerName = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            TBDAFullPeriod = new System.Windows.Forms.TextBox();
            LDAFullPeriod = new System.Windows.Forms.Label();
            PageConfig = new System.Windows.Forms.TabPage();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            TVDAItem = new System.Windows.Forms.TreeView();
            panel6 = new System.Windows.Forms.Panel();
            TBSeekDA = new System.Windows.Forms.TextBox();
            BSeekPrbDA = new System.Windows.Forms.Button();
            splitContainer4 = new System.Windows.Forms.SplitContainer();
            BDAEditPribor = new System.Windows.Forms.Button();
            BDADelPribor = new System.Windows.Forms.Button();
            BDAAddPribor = new System.Windows.Forms.Button();
            BApplyDA = new System.Windows.Forms.Button();
            PageServerHDA = new System.Windows.Forms.TabPage();
            TCHDAServer = new System.Windows.Forms.TabControl();
            PageProp = new System.Windows.Forms.TabPage();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            BHDARefresh = new System.Windows.Forms.Button();
            BApplyHDAProp = new System.Windows.Forms.Button();
            TBHDAServerName = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            TBHDAAdvisePeriod = new System.Windows.Forms.TextBox();
            LHDAAdvisePeriod = new System.Windows.Forms.Label();
            TBHDAFirstHour = new System.Windows.Forms.TextBox();
            LHDAFirstHour = new System.Windows.Forms.Label();
            TBHDAFirstDay = new System.Windows.Forms.TextBox();
            LHDAFirstDay = new System.Windows.Forms.Label();
            TBHDAFirstMonth = new System.Windows.Forms.TextBox();
            LHDAFirstMonth = new System.Windows.Forms.Label();
            DGVHDALastTime = new System.Windows.Forms.DataGridView();
            ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColAvarHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CloAvarDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label2 = new System.Windows.Forms.Label();
            PageConfigHDA = new System.Windows.Forms.TabPage();
            splitContainer5 = new System.Windows.Forms.SplitContainer();
            TVHDAItem = new System.Windows.Forms.TreeView();
            panel5 = new System.Windows.Forms.Panel();
            TBSeekHDA = new System.Windows.Forms.TextBox();
            BSeekPrbHDA = new System.Windows.Forms.Button();
            splitContainer6 = new System.Windows.Forms.SplitContainer();
            BHDAEditPribor = new System.Windows.Forms.Button();
            BHDADelPribor = new System.Windows.Forms.Button();
            BAddPribor = new System.Windows.Forms.Button();
            BApplyHDA = new System.Windows.Forms.Button();
            PageReport = new System.Windows.Forms.TabPage();
            label31 = new System.Windows.Forms.Label();
            LVBuildRep = new System.Windows.Forms.ListView();
            label29 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            DTPCommEnd = new System.Windows.Forms.DateTimePicker();
            DTPCommBeg = new System.Windows.Forms.DateTimePicker();
            label28 = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            RBCommArchMonth = new System.Windows.Forms.RadioButton();
            RBCommArchDay = new System.Windows.Forms.RadioButton();
            RBCommArchHour = new System.Windows.Forms.RadioButton();
            RBCommArchOper = new System.Windows.Forms.RadioButton();
            panel3 = new System.Windows.Forms.Panel();
            RBCommReport3 = new System.Windows.Forms.RadioButton();
            RBCommReport2 = new System.Windows.Forms.RadioButton();
            RBCommReport1 = new System.Windows.Forms.RadioButton();
            BPrintReportCommHDA = new System.Windows.Forms.Button();
            label32 = new System.Windows.Forms.Label();
            PageProject = new System.Windows.Forms.TabPage();
            TCProject = new System.Windows.Forms.TabControl();
            PageProjProp = new System.Windows.Forms.TabPage();
            BApplyProjectProp = new System.Windows.Forms.Button();
            TBProjectName = new System.Windows.Forms.TextBox();
            LProjectName = new System.Windows.Forms.Label();
            PageProjRead = new System.Windows.Forms.TabPage();
            splitContainer14 = new System.Windows.Forms.SplitContainer();
            DGVProjRead = new System.Windows.Forms.DataGridView();
            PriborName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pCur = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            pOper = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            pHour = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            pDay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            pMonth = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColIntegr = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            pError = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColErrDay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColMess = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            CBJournalRead = new System.Windows.Forms.CheckBox();
            CBOperPrb = new System.Windows.Forms.CheckBox();
            CbCurrPrb = new System.Windows.Forms.CheckBox();
            CBHourPrb = new System.Windows.Forms.CheckBox();
            CBErrPrb = new System.Windows.Forms.CheckBox();
            CBMonthPrb = new System.Windows.Forms.CheckBox();
            CBDayPrb = new System.Windows.Forms.CheckBox();
            CBAllPribor = new System.Windows.Forms.CheckBox();
            PageVed = new System.Windows.Forms.TabPage();
            splitContainer15 = new System.Windows.Forms.SplitContainer();
            groupBox1 = new System.Windows.Forms.GroupBox();
            LVRepMonth = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            groupBox4 = new System.Windows.Forms.GroupBox();
            CBVedomKompakt = new System.Windows.Forms.CheckBox();
            CBVedomElf = new System.Windows.Forms.CheckBox();
            LMonthVed = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            radioButton1 = new System.Windows.Forms.RadioButton();
            RBMonthC = new System.Windows.Forms.RadioButton();
            button3 = new System.Windows.Forms.Button();
            label14 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            CBVedMonth = new System.Windows.Forms.ComboBox();
            CBVedYear = new System.Windows.Forms.ComboBox();
            button4 = new System.Windows.Forms.Button();
            PageBranch = new System.Windows.Forms.TabPage();
            TCBranch = new System.Windows.Forms.TabControl();
            tabPage3 = new System.Windows.Forms.TabPage();
            splitContainer7 = new System.Windows.Forms.SplitContainer();
            splitContainer11 = new System.Windows.Forms.SplitContainer();
            BCalcLastDate = new System.Windows.Forms.Button();
            LLastTime = new System.Windows.Forms.Label();
            DGVLastDataTime = new System.Windows.Forms.DataGridView();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            LLastDate = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            PBoxInfo = new System.Windows.Forms.PictureBox();
            PBRead = new System.Windows.Forms.ProgressBar();
            LBranchStatusReq = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            button5 = new System.Windows.Forms.Button();
            TBBranchName = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            tPriborRaspDataGridView = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn33 = new CalendarColumn();
            dataGridViewTextBoxColumn34 = new CalendarColumn();
            dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tPriborRaspBindingSource8 = new System.Windows.Forms.BindingSource(components);
            dataSetPribor = new OPCClient.DataSets.DataSetPribor();
            BNPriborRasp = new System.Windows.Forms.BindingNavigator(components);
            TSBAdd = new System.Windows.Forms.ToolStripButton();
            TSBDelRasp = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            splitContainer8 = new System.Windows.Forms.SplitContainer();
            refPropertyTypeBindingNavigator = new System.Windows.Forms.BindingNavigator(components);
            refPropertyTypeBindingSource = new System.Windows.Forms.BindingSource(components);
            bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            TSBPropertySave = new System.Windows.Forms.ToolStripButton();
            DGVProp = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Value = new DataGridViewUTPropertyColumn();
            dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DGVPropCodeSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            refPropertyBindingSource = new System.Windows.Forms.BindingSource(components);
            tabPage12 = new System.Windows.Forms.TabPage();
            splitContainer10 = new System.Windows.Forms.SplitContainer();
            BReadBlank = new System.Windows.Forms.Button();
            GBInterval = new System.Windows.Forms.GroupBox();
            TBHoursDataBranch = new System.Windows.Forms.TextBox();
            LShowPeriod = new System.Windows.Forms.Label();
            GBOneDayM = new System.Windows.Forms.GroupBox();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPage13 = new System.Windows.Forms.TabPage();
            DTPOneDay = new System.Windows.Forms.DateTimePicker();
            tabPage14 = new System.Windows.Forms.TabPage();
            CBMonthSelect = new System.Windows.Forms.ComboBox();
            GBPeriod = new System.Windows.Forms.GroupBox();
            DTPReqDateBeg = new System.Windows.Forms.DateTimePicker();
            label17 = new System.Windows.Forms.Label();
            DTPReqDateEnd = new System.Windows.Forms.DateTimePicker();
            label24 = new System.Windows.Forms.Label();
            ExportK20 = new System.Windows.Forms.Button();
            BExportExel = new System.Windows.Forms.Button();
            BReqData = new System.Windows.Forms.Button();
            label25 = new System.Windows.Forms.Label();
            TCDataGraph = new System.Windows.Forms.TabControl();
            tabPage2 = new System.Windows.Forms.TabPage();
            DGVDataBranch = new System.Windows.Forms.DataGridView();
            GBLegend = new System.Windows.Forms.GroupBox();
            label35 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            tabPage10 = new System.Windows.Forms.TabPage();
            splitContainer12 = new System.Windows.Forms.SplitContainer();
            LVPlots = new System.Windows.Forms.ListView();
            plotSurface2D1 = new NPlot.Windows.PlotSurface2D();
            PageBransRep = new System.Windows.Forms.TabPage();
            GBReport = new System.Windows.Forms.GroupBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            RBFillCurr = new System.Windows.Forms.RadioButton();
            RBFillAveOne = new System.Windows.Forms.RadioButton();
            RBNotFill = new System.Windows.Forms.RadioButton();
            panel2 = new System.Windows.Forms.Panel();
            LReport3 = new System.Windows.Forms.Label();
            LReport1 = new System.Windows.Forms.Label();
            LReport2 = new System.Windows.Forms.Label();
            RBReport3 = new System.Windows.Forms.RadioButton();
            RBReport2 = new System.Windows.Forms.RadioButton();
            RBReport1 = new System.Windows.Forms.RadioButton();
            BStandTempl = new System.Windows.Forms.Button();
            BSelectTemplate = new System.Windows.Forms.Button();
            BPrintCur = new System.Windows.Forms.Button();
            BEditReport = new System.Windows.Forms.Button();
            BApplyReport = new System.Windows.Forms.Button();
            label22 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            DTPEnd = new System.Windows.Forms.DateTimePicker();
            DTPBeg = new System.Windows.Forms.DateTimePicker();
            BRepBranch = new System.Windows.Forms.Button();
            ProgressTimer = new System.Windows.Forms.Timer(components);
            TimerStatus = new System.Windows.Forms.Timer(components);
            calendarColumn1 = new CalendarColumn();
            calendarColumn2 = new CalendarColumn();
            dataGridViewUTPropertyColumn1 = new DataGridViewUTPropertyColumn();
            dDataBindingSource1 = new System.Windows.Forms.BindingSource(components);
            dataSetBase = new OPCClient.DataSets.DataSetBase();
            dataBindingSource = new System.Windows.Forms.BindingSource(components);
            dDataBindingSource = new System.Windows.Forms.BindingSource(components);
            tPriborRaspBindingSource = new System.Windows.Forms.BindingSource(components);
            dataTableAdapter = new OPCClient.DataSets.DataSetBaseTableAdapters.DataTableAdapter();
            dTPriborDataBindingSource = new System.Windows.Forms.BindingSource(components);
            tableAdapterManager1 = new OPCClient.DataSets.DataSetBaseTableAdapters.TableAdapterManager();
            refPropertyTypeBindingSource1 = new System.Windows.Forms.BindingSource(components);
            refPropertyTableAdapter = new OPCClient.DataSets.DataSetPriborTableAdapters.refPropertyTableAdapter();
            tableAdapterManager = new OPCClient.DataSets.DataSetPriborTableAdapters.TableAdapterManager();
            refPropertyTypeTableAdapter = new OPCClient.DataSets.DataSetPriborTableAdapters.refPropertyTypeTableAdapter();
            tPriborRaspTableAdapter1 = new OPCClient.DataSets.DataSetPriborTableAdapters.TPriborRaspTableAdapter();
            dDataTableAdapter = new OPCClient.DataSets.DataSetBaseTableAdapters.DDataTableAdapter();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            calendarColumn3 = new CalendarColumn();
            calendarColumn4 = new CalendarColumn();
            dataGridViewUTPropertyColumn2 = new DataGridViewUTPropertyColumn();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            calendarColumn5 = new CalendarColumn();
            calendarColumn6 = new CalendarColumn();
            dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewUTPropertyColumn3 = new DataGridViewUTPropertyColumn();
            dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            refPropertyTypeTableAdapter1 = new OPCClient.DataSets.DataSetBaseTableAdapters.refPropertyTypeTableAdapter();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            TCCom.SuspendLayout();
            PageBase.SuspendLayout();
            TCDataBase.SuspendLayout();
            PageQuery.SuspendLayout();
            TPParam.SuspendLayout();
            PageTag.SuspendLayout();
            TCTag.SuspendLayout();
            tabPage1.SuspendLayout();
            PageTagDAData.SuspendLayout();
            splitContainer9.Panel1.SuspendLayout();
            splitContainer9.Panel2.SuspendLayout();
            splitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DGVDataTag)).BeginInit();
            PageComp.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage8.SuspendLayout();
            tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView3)).BeginInit();
            PageServerDA.SuspendLayout();
            TCDAServer.SuspendLayout();
            tabPage6.SuspendLayout();
            PageConfig.SuspendLayout();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            panel6.SuspendLayout();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            PageServerHDA.SuspendLayout();
            TCHDAServer.SuspendLayout();
            PageProp.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DGVHDALastTime)).BeginInit();
            PageConfigHDA.SuspendLayout();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            panel5.SuspendLayout();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            PageReport.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            PageProject.SuspendLayout();
            TCProject.SuspendLayout();
            PageProjProp.SuspendLayout();
            PageProjRead.SuspendLayout();
            splitContainer14.Panel1.SuspendLayout();
            splitContainer14.Panel2.SuspendLayout();
            splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DGVProjRead)).BeginInit();
            PageVed.SuspendLayout();
            splitContainer15.Panel1.SuspendLayout();
            splitContainer15.Panel2.SuspendLayout();
            splitContainer15.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox4.SuspendLayout();
            PageBranch.SuspendLayout();
            TCBranch.SuspendLayout();
            tabPage3.SuspendLayout();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DGVLastDataTime)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(PBoxInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tPriborRaspDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tPriborRaspBindingSource8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataSetPribor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BNPriborRasp)).BeginInit();
            BNPriborRasp.SuspendLayout();
            splitContainer8.Panel1.SuspendLayout();
            splitContainer8.Panel2.SuspendLayout();
            splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(refPropertyTypeBindingNavigator)).BeginInit();
            refPropertyTypeBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(refPropertyTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DGVProp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(refPropertyBindingSource)).BeginInit();
            tabPage12.SuspendLayout();
            splitContainer10.Panel1.SuspendLayout();
            splitContainer10.Panel2.SuspendLayout();
            splitContainer10.SuspendLayout();
            GBInterval.SuspendLayout();
            GBOneDayM.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage13.SuspendLayout();
            tabPage14.SuspendLayout();
            GBPeriod.SuspendLayout();
            TCDataGraph.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DGVDataBranch)).BeginInit();
            GBLegend.SuspendLayout();
            tabPage10.SuspendLayout();
            splitContainer12.Panel1.SuspendLayout();
            splitContainer12.Panel2.SuspendLayout();
            splitContainer12.SuspendLayout();
            PageBransRep.SuspendLayout();
            GBReport.SuspendLayout();
            groupBox3.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dDataBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataSetBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tPriborRaspBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dTPriborDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(refPropertyTypeBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Margin = new System.Windows.Forms.Padding(10);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(TWTreeMain);
            splitContainer1.Panel1.Controls.Add(TWTreeMain1);
            splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(10);
            splitContainer1.Panel2.Controls.Add(LabelTop);
            splitContainer1.Panel2.Controls.Add(TCCom);
            splitContainer1.Size = new System.Drawing.Size(1192, 673);
            splitContainer1.SplitterDistance = 347;
            splitContainer1.SplitterWidth = 6;
            splitContainer1.TabIndex = 1;
            // 
            // TWTreeMain
            // 
            TWTreeMain.Dock = System.Windows.Forms.DockStyle.Fill;
            TWTreeMain.FullRowSelect = true;
            TWTreeMain.ImageIndex = 0;
            TWTreeMain.ImageList = imageList1;
            TWTreeMain.Location = new System.Drawing.Point(0, 0);
            TWTreeMain.Name = "TWTreeMain";
            TWTreeMain.SelectedImageIndex = 0;
            TWTreeMain.SelectedNodes = new System.Windows.Forms.TreeNode[0];
            TWTreeMain.Size = new System.Drawing.Size(343, 597);
            TWTreeMain.TabIndex = 4;
            TWTreeMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeView1_AfterSelect);
            TWTreeMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TWTreeMain_KeyPress);
            TWTreeMain.KeyUp += new System.Windows.Forms.KeyEventHandler(TWTreeMain_KeyUp);
            TWTreeMain.KeyDown += new System.Windows.Forms.KeyEventHandler(TWTreeMain_KeyDown);
            TWTreeMain.Click += new System.EventHandler(treeView1_Click);
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "zoom +.bmp");
            imageList1.Images.SetKeyName(1, "actions.bmp");
            imageList1.Images.SetKeyName(2, "add.bmp");
            imageList1.Images.SetKeyName(3, "add DB.bmp");
            imageList1.Images.SetKeyName(4, "add file.bmp");
            imageList1.Images.SetKeyName(5, "add folder.bmp");
            imageList1.Images.SetKeyName(6, "add note.bmp");
            imageList1.Images.SetKeyName(7, "add package.bmp");
            imageList1.Images.SetKeyName(8, "add user.bmp");
            imageList1.Images.SetKeyName(9, "add window.bmp");
            imageList1.Images.SetKeyName(10, "addd.bmp");
            imageList1.Images.SetKeyName(11, "alert.bmp");
            imageList1.Images.SetKeyName(12, "anthena.bmp");
            imageList1.Images.SetKeyName(13, "audio.bmp");
            imageList1.Images.SetKeyName(14, "audio off.bmp");
            imageList1.Images.SetKeyName(15, "back.bmp");
            imageList1.Images.SetKeyName(16, "back button.bmp");
            imageList1.Images.SetKeyName(17, "book.bmp");
            imageList1.Images.SetKeyName(18, "box.bmp");
            imageList1.Images.SetKeyName(19, "burn.bmp");
            imageList1.Images.SetKeyName(20, "bw.bmp");
            imageList1.Images.SetKeyName(21, "camera.bmp");
            imageList1.Images.SetKeyName(22, "camera image.bmp");
            imageList1.Images.SetKeyName(23, "cancel.bmp");
            imageList1.Images.SetKeyName(24, "car.bmp");
            imageList1.Images.SetKeyName(25, "car black.bmp");
            imageList1.Images.SetKeyName(26, "card machine.bmp");
            imageList1.Images.SetKeyName(27, "CD.bmp");
            imageList1.Images.SetKeyName(28, "CD add.bmp");
            imageList1.Images.SetKeyName(29, "CD box.bmp");
            imageList1.Images.SetKeyName(30, "CD Burn.bmp");
            imageList1.Images.SetKeyName(31, "CD remove.bmp");
            imageList1.Images.SetKeyName(32, "CDs.bmp");
            imageList1.Images.SetKeyName(33, "Credit Card.bmp");
            imageList1.Images.SetKeyName(34, "Credit Card OK.bmp");
            imageList1.Images.SetKeyName(35, "cut.bmp");
            imageList1.Images.SetKeyName(36, "DB.bmp");
            imageList1.Images.SetKeyName(37, "DB2.bmp");
            imageList1.Images.SetKeyName(38, "DB3.bmp");
            imageList1.Images.SetKeyName(39, "DB web.bmp");
            imageList1.Images.SetKeyName(40, "doc.bmp");
            imageList1.Images.SetKeyName(41, "down.bmp");
            imageList1.Images.SetKeyName(42, "down button.bmp");
            imageList1.Images.SetKeyName(43, "download package.bmp");
            imageList1.Images.SetKeyName(44, "email.bmp");
            imageList1.Images.SetKeyName(45, "file.bmp");
            imageList1.Images.SetKeyName(46, "file copy.bmp");
            imageList1.Images.SetKeyName(47, "file warning.bmp");
            imageList1.Images.SetKeyName(48, "filter.bmp");
            imageList1.Images.SetKeyName(49, "find.bmp");
            imageList1.Images.SetKeyName(50, "find file.bmp");
            imageList1.Images.SetKeyName(51, "firewall.bmp");
            imageList1.Images.SetKeyName(52, "flag blue.bmp");
            imageList1.Images.SetKeyName(53, "flag green.bmp");
            imageList1.Images.SetKeyName(54, "flag red.bmp");
            imageList1.Images.SetKeyName(55, "flag yellow.bmp");
            imageList1.Images.SetKeyName(56, "folder.bmp");
            imageList1.Images.SetKeyName(57, "folder doc.bmp");
            imageList1.Images.SetKeyName(58, "folder image.bmp");
            imageList1.Images.SetKeyName(59, "folder songs.bmp");
            imageList1.Images.SetKeyName(60, "folder video.bmp");
            imageList1.Images.SetKeyName(61, "forward.bmp");
            imageList1.Images.SetKeyName(62, "forward button.bmp");
            imageList1.Images.SetKeyName(63, "fw.bmp");
            imageList1.Images.SetKeyName(64, "get mail.bmp");
            imageList1.Images.SetKeyName(65, "globe.bmp");
            imageList1.Images.SetKeyName(66, "globe grey.bmp");
            imageList1.Images.SetKeyName(67, "HD blue.bmp");
            imageList1.Images.SetKeyName(68, "HD copy.bmp");
            imageList1.Images.SetKeyName(69, "HD copy blue.bmp");
            imageList1.Images.SetKeyName(70, "HD grey.bmp");
            imageList1.Images.SetKeyName(71, "HD save.bmp");
            imageList1.Images.SetKeyName(72, "HD save blue.bmp");
            imageList1.Images.SetKeyName(73, "help.bmp");
            imageList1.Images.SetKeyName(74, "imac.bmp");
            imageList1.Images.SetKeyName(75, "imac off.bmp");
            imageList1.Images.SetKeyName(76, "info.bmp");
            imageList1.Images.SetKeyName(77, "ipod blue.bmp");
            imageList1.Images.SetKeyName(78, "ipod blue on.bmp");
            imageList1.Images.SetKeyName(79, "ipod green.bmp");
            imageList1.Images.SetKeyName(80, "ipod green on.bmp");
            imageList1.Images.SetKeyName(81, "ipod grey.bmp");
            imageList1.Images.SetKeyName(82, "ipod grey on.bmp");
            imageList1.Images.SetKeyName(83, "ipod pink.bmp");
            imageList1.Images.SetKeyName(84, "ipod pink on.bmp");
            imageList1.Images.SetKeyName(85, "Key.bmp");
            imageList1.Images.SetKeyName(86, "mail replay.bmp");
            imageList1.Images.SetKeyName(87, "mail seal.bmp");
            imageList1.Images.SetKeyName(88, "misc.bmp");
            imageList1.Images.SetKeyName(89, "misc blue.bmp");
            imageList1.Images.SetKeyName(90, "misc green.bmp");
            imageList1.Images.SetKeyName(91, "misc red.bmp");
            imageList1.Images.SetKeyName(92, "misc yellow.bmp");
            imageList1.Images.SetKeyName(93, "note.bmp");
            imageList1.Images.SetKeyName(94, "package.bmp");
            imageList1.Images.SetKeyName(95, "packages.bmp");
            imageList1.Images.SetKeyName(96, "paint.bmp");
            imageList1.Images.SetKeyName(97, "paste.bmp");
            imageList1.Images.SetKeyName(98, "pause.bmp");
            imageList1.Images.SetKeyName(99, "pictures.bmp");
            imageList1.Images.SetKeyName(100, "play.bmp");
            imageList1.Images.SetKeyName(101, "play back.bmp");
            imageList1.Images.SetKeyName(102, "play stop.bmp");
            imageList1.Images.SetKeyName(103, "print.bmp");
            imageList1.Images.SetKeyName(104, "print preview.bmp");
            imageList1.Images.SetKeyName(105, "project.bmp");
            imageList1.Images.SetKeyName(106, "protect blue.bmp");
            imageList1.Images.SetKeyName(107, "protect green.bmp");
            imageList1.Images.SetKeyName(108, "protect red.bmp");
            imageList1.Images.SetKeyName(109, "protect yellow.bmp");
            imageList1.Images.SetKeyName(110, "read.bmp");
            imageList1.Images.SetKeyName(111, "rec.bmp");
            imageList1.Images.SetKeyName(112, "redo.bmp");
            imageList1.Images.SetKeyName(113, "remove.bmp");
            imageList1.Images.SetKeyName(114, "remove DB.bmp");
            imageList1.Images.SetKeyName(115, "remove file.bmp");
            imageList1.Images.SetKeyName(116, "remove folder.bmp");
            imageList1.Images.SetKeyName(117, "remove note.bmp");
            imageList1.Images.SetKeyName(118, "remove package.bmp");
            imageList1.Images.SetKeyName(119, "remove user.bmp");
            imageList1.Images.SetKeyName(120, "remove window.bmp");
            imageList1.Images.SetKeyName(121, "router.bmp");
            imageList1.Images.SetKeyName(122, "ruler.bmp");
            imageList1.Images.SetKeyName(123, "save.bmp");
            imageList1.Images.SetKeyName(124, "save a copy.bmp");
            imageList1.Images.SetKeyName(125, "save as.bmp");
            imageList1.Images.SetKeyName(126, "scanner.bmp");
            imageList1.Images.SetKeyName(127, "shop.bmp");
            imageList1.Images.SetKeyName(128, "shopping.bmp");
            imageList1.Images.SetKeyName(129, "start.bmp");
            imageList1.Images.SetKeyName(130, "stop.bmp");
            imageList1.Images.SetKeyName(131, "support offline.bmp");
            imageList1.Images.SetKeyName(132, "support online.bmp");
            imageList1.Images.SetKeyName(133, "sync.bmp");
            imageList1.Images.SetKeyName(134, "todo.bmp");
            imageList1.Images.SetKeyName(135, "tools.bmp");
            imageList1.Images.SetKeyName(136, "tools sign.bmp");
            imageList1.Images.SetKeyName(137, "trash.bmp");
            imageList1.Images.SetKeyName(138, "trash empty.bmp");
            imageList1.Images.SetKeyName(139, "trash full.bmp");
            imageList1.Images.SetKeyName(140, "truck.bmp");
            imageList1.Images.SetKeyName(141, "tutorial.bmp");
            imageList1.Images.SetKeyName(142, "undo.bmp");
            imageList1.Images.SetKeyName(143, "up.bmp");
            imageList1.Images.SetKeyName(144, "up button.bmp");
            imageList1.Images.SetKeyName(145, "upload package.bmp");
            imageList1.Images.SetKeyName(146, "user blue.bmp");
            imageList1.Images.SetKeyName(147, "user green.bmp");
            imageList1.Images.SetKeyName(148, "user red.bmp");
            imageList1.Images.SetKeyName(149, "users 1.bmp");
            imageList1.Images.SetKeyName(150, "users 2.bmp");
            imageList1.Images.SetKeyName(151, "video.bmp");
            imageList1.Images.SetKeyName(152, "warning package.bmp");
            imageList1.Images.SetKeyName(153, "web disk.bmp");
            imageList1.Images.SetKeyName(154, "web disk blue.bmp");
            imageList1.Images.SetKeyName(155, "web help.bmp");
            imageList1.Images.SetKeyName(156, "web search.bmp");
            imageList1.Images.SetKeyName(157, "window.bmp");
            imageList1.Images.SetKeyName(158, "zoom -.bmp");
            // 
            // TWTreeMain1
            // 
            TWTreeMain1.CheckBoxes = true;
            TWTreeMain1.Dock = System.Windows.Forms.DockStyle.Bottom;
            TWTreeMain1.HideSelection = false;
            TWTreeMain1.ImageIndex = 0;
            TWTreeMain1.ImageList = imageList1;
            TWTreeMain1.Location = new System.Drawing.Point(0, 597);
            TWTreeMain1.Margin = new System.Windows.Forms.Padding(10);
            TWTreeMain1.Name = "TWTreeMain1";
            TWTreeMain1.SelectedImageIndex = 0;
            TWTreeMain1.Size = new System.Drawing.Size(343, 72);
            TWTreeMain1.TabIndex = 2;
            TWTreeMain1.Visible = false;
            TWTreeMain1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(TWTreeMain_BeforeExpand);
            TWTreeMain1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeView1_AfterSelect);
            TWTreeMain1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TWTreeMain_KeyPress);
            TWTreeMain1.KeyUp += new System.Windows.Forms.KeyEventHandler(TWTreeMain_KeyUp);
            TWTreeMain1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(TWTreeMain_NodeMouseClick);
            TWTreeMain1.KeyDown += new System.Windows.Forms.KeyEventHandler(TWTreeMain_KeyDown);
            TWTreeMain1.Click += new System.EventHandler(treeView1_Click);
            // 
            // LabelTop
            // 
            LabelTop.BackColor = System.Drawing.SystemColors.Info;
            LabelTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            LabelTop.Dock = System.Windows.Forms.DockStyle.Top;
            LabelTop.Location = new System.Drawing.Point(0, 0);
            LabelTop.Name = "LabelTop";
            LabelTop.Size = new System.Drawing.Size(835, 21);
            LabelTop.TabIndex = 7;
            LabelTop.Text = "Используйте вкладки для редактирования";
            LabelTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TCCom
            // 
            TCCom.Controls.Add(PageBase);
            TCCom.Controls.Add(PageTag);
            TCCom.Controls.Add(PageComp);
            TCCom.Controls.Add(PageServerDA);
            TCCom.Controls.Add(PageServerHDA);
            TCCom.Controls.Add(PageProject);
            TCCom.Controls.Add(PageBranch);
            TCCom.Dock = System.Windows.Forms.DockStyle.Fill;
            TCCom.Location = new System.Drawing.Point(0, 0);
            TCCom.Name = "TCCom";
            TCCom.SelectedIndex = 0;
            TCCom.Size = new System.Drawing.Size(835, 669);
            TCCom.TabIndex = 6;
            TCCom.TabStop = false;
            // 
            // PageBase
            // 
            PageBase.Controls.Add(TCDataBase);
            PageBase.Location = new System.Drawing.Point(4, 22);
            PageBase.Name = "PageBase";
            PageBase.Padding = new System.Windows.Forms.Padding(3);
            PageBase.Size = new System.Drawing.Size(827, 643);
            PageBase.TabIndex = 0;
            PageBase.Text = "База";
            PageBase.UseVisualStyleBackColor = true;
            // 
            // TCDataBase
            // 
            TCDataBase.Controls.Add(tabPage4);
            TCDataBase.Controls.Add(PageQuery);
            TCDataBase.Controls.Add(tabPage5);
            TCDataBase.Controls.Add(TPParam);
            TCDataBase.Dock = System.Windows.Forms.DockStyle.Fill;
            TCDataBase.Location = new System.Drawing.Point(3, 3);
            TCDataBase.Name = "TCDataBase";
            TCDataBase.SelectedIndex = 0;
            TCDataBase.Size = new System.Drawing.Size(821, 637);
            TCDataBase.TabIndex = 2;
            TCDataBase.DrawItem += new System.Windows.Forms.DrawItemEventHandler(TCDataBase_DrawItem);
            // 
            // tabPage4
            // 
            tabPage4.Location = new System.Drawing.Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new System.Drawing.Size(813, 611);
            tabPage4.TabIndex = 0;
            tabPage4.Text = "2";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // PageQuery
            // 
            PageQuery.Controls.Add(label10);
            PageQuery.Controls.Add(TBDAPeriod);
            PageQuery.Location = new System.Drawing.Point(4, 22);
            PageQuery.Name = "PageQuery";
            PageQuery.Padding = new System.Windows.Forms.Padding(3);
            PageQuery.Size = new System.Drawing.Size(813, 611);
            PageQuery.TabIndex = 3;
            PageQuery.Text = "Опрос";
            PageQuery.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(22, 21);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(84, 13);
            label10.TabIndex = 1;
            label10.Text = "Период опроса";
            // 
            // TBDAPeriod
            // 
            TBDAPeriod.Location = new System.Drawing.Point(25, 37);
            TBDAPeriod.Name = "TBDAPeriod";
            TBDAPeriod.Size = new System.Drawing.Size(132, 20);
            TBDAPeriod.TabIndex = 0;
            // 
            // tabPage5
            // 
            tabPage5.AutoScroll = true;
            tabPage5.Location = new System.Drawing.Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new System.Windows.Forms.Padding(3);
            tabPage5.Size = new System.Drawing.Size(813, 611);
            tabPage5.TabIndex = 1;
            tabPage5.Text = "Данные";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // TPParam
            // 
            TPParam.Controls.Add(label5);
            TPParam.Controls.Add(label4);
            TPParam.Controls.Add(label3);
            TPParam.Controls.Add(textBox4);
            TPParam.Controls.Add(textBox3);
            TPParam.Controls.Add(comboBox1);
            TPParam.Location = new System.Drawing.Point(4, 22);
            TPParam.Name = "TPParam";
            TPParam.Padding = new System.Windows.Forms.Padding(3);
            TPParam.Size = new System.Drawing.Size(813, 611);
            TPParam.TabIndex = 2;
            TPParam.Text = "Параметры базы данных";
            TPParam.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(29, 108);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(72, 13);
            label5.TabIndex = 5;
            label5.Text = "База данных";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(29, 67);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(44, 13);
            label4.TabIndex = 4;
            label4.Text = "Сервер";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(29, 24);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(95, 13);
            label3.TabIndex = 3;
            label3.Text = "Тип базы данных";
            // 
            // textBox4
            // 
            textBox4.Location = new System.Drawing.Point(131, 105);
            textBox4.Name = "textBox4";
            textBox4.Size = new System.Drawing.Size(189, 20);
            textBox4.TabIndex = 2;
            // 
            // textBox3
            // 
            textBox3.Location = new System.Drawing.Point(131, 60);
            textBox3.Name = "textBox3";
            textBox3.Size = new System.Drawing.Size(189, 20);
            textBox3.TabIndex = 1;
            // 
            // comboBox1
            // 
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(131, 21);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(189, 21);
            comboBox1.TabIndex = 0;
            // 
            // PageTag
            // 
            PageTag.Controls.Add(TCTag);
            PageTag.Location = new System.Drawing.Point(4, 22);
            PageTag.Name = "PageTag";
            PageTag.Padding = new System.Windows.Forms.Padding(3);
            PageTag.Size = new System.Drawing.Size(827, 643);
            PageTag.TabIndex = 1;
            PageTag.Text = "Тег";
            PageTag.UseVisualStyleBackColor = true;
            // 
            // TCTag
            // 
            TCTag.Controls.Add(tabPage1);
            TCTag.Controls.Add(PageTagDAData);
            TCTag.Dock = System.Windows.Forms.DockStyle.Fill;
            TCTag.Location = new System.Drawing.Point(3, 3);
            TCTag.Name = "TCTag";
            TCTag.SelectedIndex = 0;
            TCTag.Size = new System.Drawing.Size(821, 637);
            TCTag.TabIndex = 1;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(LStatus);
            tabPage1.Controls.Add(label7);
            tabPage1.Controls.Add(LTagType);
            tabPage1.Controls.Add(label19);
            tabPage1.Controls.Add(BApplyTag);
            tabPage1.Controls.Add(TBTagName);
            tabPage1.Controls.Add(label1);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(813, 611);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Общие";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // LStatus
            // 
            LStatus.AutoSize = true;
            LStatus.Location = new System.Drawing.Point(119, 115);
            LStatus.Name = "LStatus";
            LStatus.Size = new System.Drawing.Size(77, 13);
            LStatus.TabIndex = 8;
            LStatus.Text = "Нет запросов";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(12, 115);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(101, 13);
            label7.TabIndex = 7;
            label7.Text = "Состояние чтения:";
            // 
            // LTagType
            // 
            LTagType.AutoSize = true;
            LTagType.Location = new System.Drawing.Point(89, 37);
            LTagType.Name = "LTagType";
            LTagType.Size = new System.Drawing.Size(51, 13);
            LTagType.TabIndex = 5;
            LTagType.Text = "Тип тега";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(40, 37);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(29, 13);
            label19.TabIndex = 4;
            label19.Text = "Тип:";
            // 
            // BApplyTag
            // 
            BApplyTag.Location = new System.Drawing.Point(15, 64);
            BApplyTag.Name = "BApplyTag";
            BApplyTag.Size = new System.Drawing.Size(220, 25);
            BApplyTag.TabIndex = 2;
            BApplyTag.Text = "Применить";
            BApplyTag.UseVisualStyleBackColor = true;
            // 
            // TBTagName
            // 
            TBTagName.Location = new System.Drawing.Point(92, 9);
            TBTagName.Name = "TBTagName";
            TBTagName.ReadOnly = true;
            TBTagName.Size = new System.Drawing.Size(222, 20);
            TBTagName.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 13);
            label1.TabIndex = 0;
            label1.Text = "Имя";
            // 
            // PageTagDAData
            // 
            PageTagDAData.Controls.Add(splitContainer9);
            PageTagDAData.Location = new System.Drawing.Point(4, 22);
            PageTagDAData.Name = "PageTagDAData";
            PageTagDAData.Padding = new System.Windows.Forms.Padding(3);
            PageTagDAData.Size = new System.Drawing.Size(813, 611);
            PageTagDAData.TabIndex = 1;
            PageTagDAData.Text = "Данные";
            PageTagDAData.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer9.Location = new System.Drawing.Point(3, 3);
            splitContainer9.Name = "splitContainer9";
            splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer9.Panel1.Controls.Add(BTagUpdateAll);
            splitContainer9.Panel1.Controls.Add(label21);
            splitContainer9.Panel1.Controls.Add(BTagUpdate);
            splitContainer9.Panel1.Controls.Add(TBHours);
            splitContainer9.Panel1.Controls.Add(label20);
            splitContainer9.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(splitContainer9_Panel1_Paint);
            splitContainer9.Panel2.AutoScroll = true;
            splitContainer9.Panel2.Controls.Add(DGVDataTag);
            splitContainer9.Size = new System.Drawing.Size(807, 605);
            splitContainer9.SplitterDistance = 54;
            splitContainer9.SplitterWidth = 6;
            splitContainer9.TabIndex = 1;
            // 
            // BTagUpdateAll
            // 
            BTagUpdateAll.Location = new System.Drawing.Point(433, 11);
            BTagUpdateAll.Name = "BTagUpdateAll";
            BTagUpdateAll.Size = new System.Drawing.Size(121, 23);
            BTagUpdateAll.TabIndex = 4;
            BTagUpdateAll.Text = "Получить все";
            BTagUpdateAll.UseVisualStyleBackColor = true;
            BTagUpdateAll.Click += new System.EventHandler(BTagUpdateAll_Click);
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(230, 17);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(36, 13);
            label21.TabIndex = 3;
            label21.Text = "часов";
            // 
            // BTagUpdate
            // 
            BTagUpdate.Location = new System.Drawing.Point(302, 11);
            BTagUpdate.Name = "BTagUpdate";
            BTagUpdate.Size = new System.Drawing.Size(125, 23);
            BTagUpdate.TabIndex = 2;
            BTagUpdate.Text = "Получить";
            BTagUpdate.UseVisualStyleBackColor = true;
            BTagUpdate.Click += new System.EventHandler(BTagUpdate_Click);
            // 
            // TBHours
            // 
            TBHours.Location = new System.Drawing.Point(124, 14);
            TBHours.Name = "TBHours";
            TBHours.Size = new System.Drawing.Size(100, 20);
            TBHours.TabIndex = 1;
            TBHours.Text = "24";
            TBHours.TextChanged += new System.EventHandler(TBHours_TextChanged);
            TBHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TBHours_KeyPress);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(3, 17);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(115, 13);
            label20.TabIndex = 0;
            label20.Text = "Показать данные за ";
            // 
            // DGVDataTag
            // 
            DGVDataTag.AllowUserToAddRows = false;
            DGVDataTag.AllowUserToDeleteRows = false;
            DGVDataTag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVDataTag.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            ColTime,
            Column2,
            Column3,
            Column4});
            DGVDataTag.Dock = System.Windows.Forms.DockStyle.Fill;
            DGVDataTag.Location = new System.Drawing.Point(0, 0);
            DGVDataTag.Name = "DGVDataTag";
            DGVDataTag.ReadOnly = true;
            DGVDataTag.Size = new System.Drawing.Size(805, 543);
            DGVDataTag.TabIndex = 1;
            // 
            // ColTime
            // 
            ColTime.HeaderText = "Время";
            ColTime.Name = "ColTime";
            ColTime.ReadOnly = true;
            ColTime.Width = 150;
            // 
            // Column2
            // 
            Column2.HeaderText = "Время получения";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 150;
            // 
            // Column3
            // 
            Column3.HeaderText = "Значение";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 150;
            // 
            // Column4
            // 
            Column4.HeaderText = "Статус";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Width = 120;
            // 
            // PageComp
            // 
            PageComp.Controls.Add(tabControl1);
            PageComp.Location = new System.Drawing.Point(4, 22);
            PageComp.Name = "PageComp";
            PageComp.Padding = new System.Windows.Forms.Padding(3);
            PageComp.Size = new System.Drawing.Size(827, 643);
            PageComp.TabIndex = 2;
            PageComp.Text = "Компьютер";
            PageComp.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage8);
            tabControl1.Controls.Add(tabPage9);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(3, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(821, 637);
            tabControl1.TabIndex = 2;
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(BApplyCompProp);
            tabPage8.Controls.Add(TBCompName);
            tabPage8.Controls.Add(label6);
            tabPage8.Location = new System.Drawing.Point(4, 22);
            tabPage8.Name = "tabPage8";
            tabPage8.Padding = new System.Windows.Forms.Padding(3);
            tabPage8.Size = new System.Drawing.Size(813, 611);
            tabPage8.TabIndex = 0;
            tabPage8.Text = "Общие";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // BApplyCompProp
            // 
            BApplyCompProp.Image = ((System.Drawing.Image)(resources.GetObject("BApplyCompProp.Image")));
            BApplyCompProp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BApplyCompProp.Location = new System.Drawing.Point(15, 44);
            BApplyCompProp.Name = "BApplyCompProp";
            BApplyCompProp.Size = new System.Drawing.Size(278, 34);
            BApplyCompProp.TabIndex = 2;
            BApplyCompProp.Text = "Применить";
            BApplyCompProp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BApplyCompProp.UseVisualStyleBackColor = true;
            // 
            // TBCompName
            // 
            TBCompName.Location = new System.Drawing.Point(93, 6);
            TBCompName.Name = "TBCompName";
            TBCompName.ReadOnly = true;
            TBCompName.Size = new System.Drawing.Size(200, 20);
            TBCompName.TabIndex = 1;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(12, 9);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(57, 13);
            label6.TabIndex = 0;
            label6.Text = "Название";
            // 
            // tabPage9
            // 
            tabPage9.Controls.Add(dataGridView3);
            tabPage9.Location = new System.Drawing.Point(4, 22);
            tabPage9.Name = "tabPage9";
            tabPage9.Padding = new System.Windows.Forms.Padding(3);
            tabPage9.Size = new System.Drawing.Size(813, 611);
            tabPage9.TabIndex = 1;
            tabPage9.Text = "Данные";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // dataGridView3
            // 
            dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn5,
            dataGridViewTextBoxColumn6,
            dataGridViewTextBoxColumn7,
            dataGridViewTextBoxColumn8});
            dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView3.Location = new System.Drawing.Point(3, 3);
            dataGridView3.Name = "dataGridView3";
            dataGridView3.ReadOnly = true;
            dataGridView3.Size = new System.Drawing.Size(807, 605);
            dataGridView3.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.DataPropertyName = "Time";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewTextBoxColumn5.HeaderText = "Column1";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Width = 120;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.DataPropertyName = "LocalTime";
            dataGridViewCellStyle2.Format = "G";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewTextBoxColumn6.HeaderText = "Column2";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.Width = 120;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.DataPropertyName = "Value";
            dataGridViewTextBoxColumn7.HeaderText = "Column3";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            dataGridViewTextBoxColumn7.Width = 120;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.DataPropertyName = "Quality";
            dataGridViewTextBoxColumn8.HeaderText = "Column4";
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.Width = 120;
            // 
            // PageServerDA
            // 
            PageServerDA.Controls.Add(TCDAServer);
            PageServerDA.Location = new System.Drawing.Point(4, 22);
            PageServerDA.Name = "PageServerDA";
            PageServerDA.Padding = new System.Windows.Forms.Padding(3);
            PageServerDA.Size = new System.Drawing.Size(827, 643);
            PageServerDA.TabIndex = 3;
            PageServerDA.Text = "DAServer";
            PageServerDA.UseVisualStyleBackColor = true;
            // 
            // TCDAServer
            // 
            TCDAServer.Controls.Add(tabPage6);
            TCDAServer.Controls.Add(PageConfig);
            TCDAServer.Dock = System.Windows.Forms.DockStyle.Fill;
            TCDAServer.Location = new System.Drawing.Point(3, 3);
            TCDAServer.Name = "TCDAServer";
            TCDAServer.SelectedIndex = 0;
            TCDAServer.Size = new System.Drawing.Size(821, 637);
            TCDAServer.TabIndex = 3;
            TCDAServer.SelectedIndexChanged += new System.EventHandler(tabControl2_SelectedIndexChanged);
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(BApplyDAComm);
            tabPage6.Controls.Add(TBDAServerName);
            tabPage6.Controls.Add(label8);
            tabPage6.Controls.Add(TBDAFullPeriod);
            tabPage6.Controls.Add(LDAFullPeriod);
            tabPage6.Location = new System.Drawing.Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new System.Windows.Forms.Padding(3);
            tabPage6.Size = new System.Drawing.Size(813, 611);
            tabPage6.TabIndex = 0;
            tabPage6.Text = "Общие";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // BApplyDAComm
            // 
            BApplyDAComm.Image = ((System.Drawing.Image)(resources.GetObject("BApplyDAComm.Image")));
            BApplyDAComm.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BApplyDAComm.Location = new System.Drawing.Point(15, 64);
            BApplyDAComm.Name = "BApplyDAComm";
            BApplyDAComm.Size = new System.Drawing.Size(285, 34);
            BApplyDAComm.TabIndex = 2;
            BApplyDAComm.Text = "Применить";
            BApplyDAComm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BApplyDAComm.UseVisualStyleBackColor = true;
            BApplyDAComm.Click += new System.EventHandler(BApplyDAComm_Click);
            // 
            // TBDAServerName
            // 
            TBDAServerName.Enabled = false;
            TBDAServerName.Location = new System.Drawing.Point(68, 10);
            TBDAServerName.Name = "TBDAServerName";
            TBDAServerName.Size = new System.Drawing.Size(232, 20);
            TBDAServerName.TabIndex = 1;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(12, 13);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(32, 13);
            label8.TabIndex = 0;
            label8.Text = "Имя:";
            // 
            // TBDAFullPeriod
            // 
            TBDAFullPeriod.Location = new System.Drawing.Point(200, 36);
            TBDAFullPeriod.Name = "TBDAFullPeriod";
            TBDAFullPeriod.Size = new System.Drawing.Size(100, 20);
            TBDAFullPeriod.TabIndex = 4;
            // 
            // LDAFullPeriod
            // 
            LDAFullPeriod.AutoSize = true;
            LDAFullPeriod.Location = new System.Drawing.Point(12, 39);
            LDAFullPeriod.Name = "LDAFullPeriod";
            LDAFullPeriod.Size = new System.Drawing.Size(117, 13);
            LDAFullPeriod.TabIndex = 3;
            LDAFullPeriod.Text = "Период опроса, с:";
            // 
            // PageConfig
            // 
            PageConfig.Controls.Add(splitContainer3);
            PageConfig.Location = new System.Drawing.Point(4, 22);
            PageConfig.Name = "PageConfig";
            PageConfig.Padding = new System.Windows.Forms.Padding(3);
            PageConfig.Size = new System.Drawing.Size(813, 611);
            PageConfig.TabIndex = 2;
            PageConfig.Text = "Список доступных приборов";
            PageConfig.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer3.Location = new System.Drawing.Point(3, 3);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Panel1.Controls.Add(TVDAItem);
            splitContainer3.Panel1.Controls.Add(panel6);
            splitContainer3.Panel2.Controls.Add(splitContainer4);
            splitContainer3.Size = new System.Drawing.Size(807, 605);
            splitContainer3.SplitterDistance = 427;
            splitContainer3.SplitterWidth = 6;
            splitContainer3.TabIndex = 1;
            // 
            // TVDAItem
            // 
            TVDAItem.CheckBoxes = true;
            TVDAItem.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDAItem.HideSelection = false;
            TVDAItem.Location = new System.Drawing.Point(0, 27);
            TVDAItem.Name = "TVDAItem";
            TVDAItem.Size = new System.Drawing.Size(425, 576);
            TVDAItem.TabIndex = 1;
            TVDAItem.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(TVDAItem_AfterCheck);
            TVDAItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVDAItem_AfterSelect);
            // 
            // panel6
            // 
            panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel6.Controls.Add(TBSeekDA);
            panel6.Controls.Add(BSeekPrbDA);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.Name = "panel6";
            panel6.Padding = new System.Windows.Forms.Padding(2);
            panel6.Size = new System.Drawing.Size(425, 27);
            panel6.TabIndex = 5;
            // 
            // TBSeekDA
            // 
            TBSeekDA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TBSeekDA.Dock = System.Windows.Forms.DockStyle.Fill;
            TBSeekDA.Location = new System.Drawing.Point(2, 2);
            TBSeekDA.Name = "TBSeekDA";
            TBSeekDA.Size = new System.Drawing.Size(344, 20);
            TBSeekDA.TabIndex = 2;
            TBSeekDA.KeyDown += new System.Windows.Forms.KeyEventHandler(TBSeekDA_KeyDown);
            // 
            // BSeekPrbDA
            // 
            BSeekPrbDA.Dock = System.Windows.Forms.DockStyle.Right;
            BSeekPrbDA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BSeekPrbDA.Location = new System.Drawing.Point(346, 2);
            BSeekPrbDA.Name = "BSeekPrbDA";
            BSeekPrbDA.Size = new System.Drawing.Size(75, 21);
            BSeekPrbDA.TabIndex = 3;
            BSeekPrbDA.Text = "Найти";
            BSeekPrbDA.UseVisualStyleBackColor = true;
            BSeekPrbDA.Click += new System.EventHandler(BSeekPrbDA_Click);
            // 
            // splitContainer4
            // 
            splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer4.Location = new System.Drawing.Point(0, 0);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer4.Panel1.Controls.Add(BDAEditPribor);
            splitContainer4.Panel1.Controls.Add(BDADelPribor);
            splitContainer4.Panel1.Controls.Add(BDAAddPribor);
            splitContainer4.Panel2.Controls.Add(BApplyDA);
            splitContainer4.Size = new System.Drawing.Size(372, 603);
            splitContainer4.SplitterDistance = 537;
            splitContainer4.SplitterWidth = 6;
            splitContainer4.TabIndex = 1;
            // 
            // BDAEditPribor
            // 
            BDAEditPribor.Enabled = false;
            BDAEditPribor.Image = ((System.Drawing.Image)(resources.GetObject("BDAEditPribor.Image")));
            BDAEditPribor.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BDAEditPribor.Location = new System.Drawing.Point(50, 124);
            BDAEditPribor.Name = "BDAEditPribor";
            BDAEditPribor.Size = new System.Drawing.Size(213, 35);
            BDAEditPribor.TabIndex = 6;
            BDAEditPribor.Text = "Изменить настройки прибора";
            BDAEditPribor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BDAEditPribor.UseVisualStyleBackColor = true;
            BDAEditPribor.Click += new System.EventHandler(BDAEditPribor_Click);
            // 
            // BDADelPribor
            // 
            BDADelPribor.Enabled = false;
            BDADelPribor.Image = ((System.Drawing.Image)(resources.GetObject("BDADelPribor.Image")));
            BDADelPribor.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BDADelPribor.Location = new System.Drawing.Point(50, 69);
            BDADelPribor.Name = "BDADelPribor";
            BDADelPribor.Size = new System.Drawing.Size(213, 35);
            BDADelPribor.TabIndex = 5;
            BDADelPribor.Text = "Удалить прибор";
            BDADelPribor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BDADelPribor.UseVisualStyleBackColor = true;
            BDADelPribor.Click += new System.EventHandler(BDADelPribor_Click);
            // 
            // BDAAddPribor
            // 
            BDAAddPribor.Image = ((System.Drawing.Image)(resources.GetObject("BDAAddPribor.Image")));
            BDAAddPribor.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BDAAddPribor.Location = new System.Drawing.Point(50, 18);
            BDAAddPribor.Name = "BDAAddPribor";
            BDAAddPribor.Size = new System.Drawing.Size(213, 35);
            BDAAddPribor.TabIndex = 4;
            BDAAddPribor.Text = "Добавить прибор";
            BDAAddPribor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BDAAddPribor.UseVisualStyleBackColor = true;
            BDAAddPribor.Click += new System.EventHandler(BDAAddPribor_Click);
            // 
            // BApplyDA
            // 
            BApplyDA.Image = ((System.Drawing.Image)(resources.GetObject("BApplyDA.Image")));
            BApplyDA.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BApplyDA.Location = new System.Drawing.Point(50, 3);
            BApplyDA.Name = "BApplyDA";
            BApplyDA.Size = new System.Drawing.Size(213, 42);
            BApplyDA.TabIndex = 1;
            BApplyDA.Text = "Применить";
            BApplyDA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BApplyDA.UseVisualStyleBackColor = true;
            BApplyDA.Click += new System.EventHandler(BApply_Click);
            // 
            // PageServerHDA
            // 
            PageServerHDA.Controls.Add(TCHDAServer);
            PageServerHDA.Location = new System.Drawing.Point(4, 22);
            PageServerHDA.Name = "PageServerHDA";
            PageServerHDA.Padding = new System.Windows.Forms.Padding(3);
            PageServerHDA.Size = new System.Drawing.Size(827, 643);
            PageServerHDA.TabIndex = 4;
            PageServerHDA.Text = "HDAServer";
            PageServerHDA.UseVisualStyleBackColor = true;
            // 
            // TCHDAServer
            // 
            TCHDAServer.Controls.Add(PageProp);
            TCHDAServer.Controls.Add(PageConfigHDA);
            TCHDAServer.Controls.Add(PageReport);
            TCHDAServer.Dock = System.Windows.Forms.DockStyle.Fill;
            TCHDAServer.Location = new System.Drawing.Point(3, 3);
            TCHDAServer.Name = "TCHDAServer";
            TCHDAServer.SelectedIndex = 0;
            TCHDAServer.ShowToolTips = true;
            TCHDAServer.Size = new System.Drawing.Size(821, 637);
            TCHDAServer.TabIndex = 4;
            TCHDAServer.SelectedIndexChanged += new System.EventHandler(TCHDAServer_SelectedIndexChanged);
            // 
            // PageProp
            // 
            PageProp.Controls.Add(splitContainer2);
            PageProp.Location = new System.Drawing.Point(4, 22);
            PageProp.Name = "PageProp";
            PageProp.Padding = new System.Windows.Forms.Padding(3);
            PageProp.Size = new System.Drawing.Size(813, 611);
            PageProp.TabIndex = 0;
            PageProp.Text = "Общие";
            PageProp.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer2.Location = new System.Drawing.Point(3, 3);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(BHDARefresh);
            splitContainer2.Panel1.Controls.Add(BApplyHDAProp);
            splitContainer2.Panel1.Controls.Add(TBHDAServerName);
            splitContainer2.Panel1.Controls.Add(label9);
            splitContainer2.Panel1.Controls.Add(TBHDAAdvisePeriod);
            splitContainer2.Panel1.Controls.Add(LHDAAdvisePeriod);
            splitContainer2.Panel1.Controls.Add(TBHDAFirstHour);
            splitContainer2.Panel1.Controls.Add(LHDAFirstHour);
            splitContainer2.Panel1.Controls.Add(TBHDAFirstDay);
            splitContainer2.Panel1.Controls.Add(LHDAFirstDay);
            splitContainer2.Panel1.Controls.Add(TBHDAFirstMonth);
            splitContainer2.Panel1.Controls.Add(LHDAFirstMonth);
            splitContainer2.Panel2.Controls.Add(DGVHDALastTime);
            splitContainer2.Panel2.Controls.Add(label2);
            splitContainer2.Size = new System.Drawing.Size(807, 605);
            splitContainer2.SplitterDistance = 182;
            splitContainer2.SplitterWidth = 6;
            splitContainer2.TabIndex = 5;
            // 
            // BHDARefresh
            // 
            BHDARefresh.Image = ((System.Drawing.Image)(resources.GetObject("BHDARefresh.Image")));
            BHDARefresh.Location = new System.Drawing.Point(11, 141);
            BHDARefresh.Name = "BHDARefresh";
            BHDARefresh.Size = new System.Drawing.Size(285, 34);
            BHDARefresh.TabIndex = 3;
            BHDARefresh.Text = "Обновить информацию";
            BHDARefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BHDARefresh.UseVisualStyleBackColor = true;
            BHDARefresh.Click += new System.EventHandler(BHDARefresh_Click);
            // 
            // BApplyHDAProp
            // 
            BApplyHDAProp.Image = ((System.Drawing.Image)(resources.GetObject("BApplyHDAProp.Image")));
            BApplyHDAProp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BApplyHDAProp.Location = new System.Drawing.Point(325, 11);
            BApplyHDAProp.Name = "BApplyHDAProp";
            BApplyHDAProp.Size = new System.Drawing.Size(285, 34);
            BApplyHDAProp.TabIndex = 2;
            BApplyHDAProp.Text = "Применить";
            BApplyHDAProp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BApplyHDAProp.UseVisualStyleBackColor = true;
            BApplyHDAProp.Click += new System.EventHandler(BApplyHDAProp_Click);
            // 
            // TBHDAServerName
            // 
            TBHDAServerName.Enabled = false;
            TBHDAServerName.Location = new System.Drawing.Point(64, 11);
            TBHDAServerName.Name = "TBHDAServerName";
            TBHDAServerName.Size = new System.Drawing.Size(232, 20);
            TBHDAServerName.TabIndex = 1;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(8, 14);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(35, 13);
            label9.TabIndex = 0;
            label9.Text = "Имя :";
            // 
            // TBHDAAdvisePeriod
            // 
            TBHDAAdvisePeriod.Location = new System.Drawing.Point(262, 37);
            TBHDAAdvisePeriod.Name = "TBHDAAdvisePeriod";
            TBHDAAdvisePeriod.Size = new System.Drawing.Size(50, 20);
            TBHDAAdvisePeriod.TabIndex = 5;
            // 
            // LHDAAdvisePeriod
            // 
            LHDAAdvisePeriod.AutoSize = true;
            LHDAAdvisePeriod.Location = new System.Drawing.Point(8, 40);
            LHDAAdvisePeriod.Name = "LHDAAdvisePeriod";
            LHDAAdvisePeriod.Size = new System.Drawing.Size(248, 13);
            LHDAAdvisePeriod.TabIndex = 4;
            LHDAAdvisePeriod.Text = "Период подписки на архивы, мин:";
            // 
            // TBHDAFirstHour
            // 
            TBHDAFirstHour.Location = new System.Drawing.Point(262, 63);
            TBHDAFirstHour.Name = "TBHDAFirstHour";
            TBHDAFirstHour.Size = new System.Drawing.Size(50, 20);
            TBHDAFirstHour.TabIndex = 7;
            // 
            // LHDAFirstHour
            // 
            LHDAFirstHour.AutoSize = true;
            LHDAFirstHour.Location = new System.Drawing.Point(8, 66);
            LHDAFirstHour.Name = "LHDAFirstHour";
            LHDAFirstHour.Size = new System.Drawing.Size(248, 13);
            LHDAFirstHour.TabIndex = 6;
            LHDAFirstHour.Text = "Первое чтение почасового архива, дней:";
            // 
            // TBHDAFirstDay
            // 
            TBHDAFirstDay.Location = new System.Drawing.Point(262, 89);
            TBHDAFirstDay.Name = "TBHDAFirstDay";
            TBHDAFirstDay.Size = new System.Drawing.Size(50, 20);
            TBHDAFirstDay.TabIndex = 9;
            // 
            // LHDAFirstDay
            // 
            LHDAFirstDay.AutoSize = true;
            LHDAFirstDay.Location = new System.Drawing.Point(8, 92);
            LHDAFirstDay.Name = "LHDAFirstDay";
            LHDAFirstDay.Size = new System.Drawing.Size(248, 13);
            LHDAFirstDay.TabIndex = 8;
            LHDAFirstDay.Text = "Первое чтение посуточного архива, дней:";
            // 
            // TBHDAFirstMonth
            // 
            TBHDAFirstMonth.Location = new System.Drawing.Point(262, 115);
            TBHDAFirstMonth.Name = "TBHDAFirstMonth";
            TBHDAFirstMonth.Size = new System.Drawing.Size(50, 20);
            TBHDAFirstMonth.TabIndex = 11;
            // 
            // LHDAFirstMonth
            // 
            LHDAFirstMonth.AutoSize = true;
            LHDAFirstMonth.Location = new System.Drawing.Point(8, 118);
            LHDAFirstMonth.Name = "LHDAFirstMonth";
            LHDAFirstMonth.Size = new System.Drawing.Size(248, 13);
            LHDAFirstMonth.TabIndex = 10;
            LHDAFirstMonth.Text = "Первое чтение помесячного архива, дней:";
            // 
            // DGVHDALastTime
            // 
            DGVHDALastTime.AllowUserToAddRows = false;
            DGVHDALastTime.AllowUserToDeleteRows = false;
            DGVHDALastTime.AllowUserToOrderColumns = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGVHDALastTime.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            DGVHDALastTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVHDALastTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            ColName,
            ColHour,
            ColDay,
            ColMonth,
            ColAvarHour,
            CloAvarDay});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DGVHDALastTime.DefaultCellStyle = dataGridViewCellStyle4;
            DGVHDALastTime.Dock = System.Windows.Forms.DockStyle.Fill;
            DGVHDALastTime.Location = new System.Drawing.Point(0, 19);
            DGVHDALastTime.Name = "DGVHDALastTime";
            DGVHDALastTime.ReadOnly = true;
            DGVHDALastTime.RowHeadersVisible = false;
            DGVHDALastTime.Size = new System.Drawing.Size(805, 486);
            DGVHDALastTime.TabIndex = 4;
            DGVHDALastTime.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DGVHDALastTime_CellDoubleClick);
            // 
            // ColName
            // 
            ColName.HeaderText = "Прибор";
            ColName.Name = "ColName";
            ColName.ReadOnly = true;
            // 
            // ColHour
            // 
            ColHour.HeaderText = "Почасовой архив";
            ColHour.Name = "ColHour";
            ColHour.ReadOnly = true;
            // 
            // ColDay
            // 
            ColDay.HeaderText = "Посуточный архив";
            ColDay.Name = "ColDay";
            ColDay.ReadOnly = true;
            // 
            // ColMonth
            // 
            ColMonth.HeaderText = "Помесячный архив";
            ColMonth.Name = "ColMonth";
            ColMonth.ReadOnly = true;
            // 
            // ColAvarHour
            // 
            ColAvarHour.HeaderText = "Почасовой аварийный архив";
            ColAvarHour.Name = "ColAvarHour";
            ColAvarHour.ReadOnly = true;
            // 
            // CloAvarDay
            // 
            CloAvarDay.HeaderText = "Посуточный аварийный архив";
            CloAvarDay.Name = "CloAvarDay";
            CloAvarDay.ReadOnly = true;
            // 
            // label2
            // 
            label2.Dock = System.Windows.Forms.DockStyle.Top;
            label2.Location = new System.Drawing.Point(0, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(805, 19);
            label2.TabIndex = 4;
            label2.Text = "Последние архивные записи";
            // 
            // PageConfigHDA
            // 
            PageConfigHDA.Controls.Add(splitContainer5);
            PageConfigHDA.Location = new System.Drawing.Point(4, 22);
            PageConfigHDA.Name = "PageConfigHDA";
            PageConfigHDA.Padding = new System.Windows.Forms.Padding(3);
            PageConfigHDA.Size = new System.Drawing.Size(813, 611);
            PageConfigHDA.TabIndex = 2;
            PageConfigHDA.Text = "Список доступных приборов";
            PageConfigHDA.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer5.Location = new System.Drawing.Point(3, 3);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Panel1.Controls.Add(TVHDAItem);
            splitContainer5.Panel1.Controls.Add(panel5);
            splitContainer5.Panel2.Controls.Add(splitContainer6);
            splitContainer5.Size = new System.Drawing.Size(807, 605);
            splitContainer5.SplitterDistance = 427;
            splitContainer5.SplitterWidth = 6;
            splitContainer5.TabIndex = 1;
            // 
            // TVHDAItem
            // 
            TVHDAItem.CheckBoxes = true;
            TVHDAItem.Dock = System.Windows.Forms.DockStyle.Fill;
            TVHDAItem.HideSelection = false;
            TVHDAItem.Location = new System.Drawing.Point(0, 27);
            TVHDAItem.Name = "TVHDAItem";
            TVHDAItem.Size = new System.Drawing.Size(425, 576);
            TVHDAItem.TabIndex = 1;
            TVHDAItem.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(TVHDAItem_AfterCheck);
            TVHDAItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TVHDAItem_AfterSelect);
            // 
            // panel5
            // 
            panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel5.Controls.Add(TBSeekHDA);
            panel5.Controls.Add(BSeekPrbHDA);
            panel5.Dock = System.Windows.Forms.DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Padding = new System.Windows.Forms.Padding(2);
            panel5.Size = new System.Drawing.Size(425, 27);
            panel5.TabIndex = 4;
            // 
            // TBSeekHDA
            // 
            TBSeekHDA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TBSeekHDA.Dock = System.Windows.Forms.DockStyle.Fill;
            TBSeekHDA.Location = new System.Drawing.Point(2, 2);
            TBSeekHDA.Name = "TBSeekHDA";
            TBSeekHDA.Size = new System.Drawing.Size(344, 20);
            TBSeekHDA.TabIndex = 2;
            TBSeekHDA.KeyDown += new System.Windows.Forms.KeyEventHandler(TBSeekHDA_KeyDown);
            // 
            // BSeekPrbHDA
            // 
            BSeekPrbHDA.Dock = System.Windows.Forms.DockStyle.Right;
            BSeekPrbHDA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BSeekPrbHDA.Location = new System.Drawing.Point(346, 2);
            BSeekPrbHDA.Name = "BSeekPrbHDA";
            BSeekPrbHDA.Size = new System.Drawing.Size(75, 21);
            BSeekPrbHDA.TabIndex = 3;
            BSeekPrbHDA.Text = "Найти";
            BSeekPrbHDA.UseVisualStyleBackColor = true;
            BSeekPrbHDA.Click += new System.EventHandler(BSeekPrbHDA_Click);
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer6.Location = new System.Drawing.Point(0, 0);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer6.Panel1.Controls.Add(BHDAEditPribor);
            splitContainer6.Panel1.Controls.Add(BHDADelPribor);
            splitContainer6.Panel1.Controls.Add(BAddPribor);
            splitContainer6.Panel2.Controls.Add(BApplyHDA);
            splitContainer6.Size = new System.Drawing.Size(374, 605);
            splitContainer6.SplitterDistance = 532;
            splitContainer6.SplitterWidth = 6;
            splitContainer6.TabIndex = 1;
            // 
            // BHDAEditPribor
            // 
            BHDAEditPribor.Enabled = false;
            BHDAEditPribor.Image = ((System.Drawing.Image)(resources.GetObject("BHDAEditPribor.Image")));
            BHDAEditPribor.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BHDAEditPribor.Location = new System.Drawing.Point(55, 121);
            BHDAEditPribor.Name = "BHDAEditPribor";
            BHDAEditPribor.Size = new System.Drawing.Size(213, 35);
            BHDAEditPribor.TabIndex = 2;
            BHDAEditPribor.Text = "Изменить настройки прибора";
            BHDAEditPribor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BHDAEditPribor.UseVisualStyleBackColor = true;
            BHDAEditPribor.Click += new System.EventHandler(BHDAEditPribor_Click);
            // 
            // BHDADelPribor
            // 
            BHDADelPribor.Enabled = false;
            BHDADelPribor.Image = ((System.Drawing.Image)(resources.GetObject("BHDADelPribor.Image")));
            BHDADelPribor.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BHDADelPribor.Location = new System.Drawing.Point(55, 69);
            BHDADelPribor.Name = "BHDADelPribor";
            BHDADelPribor.Size = new System.Drawing.Size(213, 35);
            BHDADelPribor.TabIndex = 1;
            BHDADelPribor.Text = "Удалить прибор";
            BHDADelPribor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BHDADelPribor.UseVisualStyleBackColor = true;
            BHDADelPribor.Click += new System.EventHandler(BHDADelPribor_Click);
            // 
            // BAddPribor
            // 
            BAddPribor.Image = ((System.Drawing.Image)(resources.GetObject("BAddPribor.Image")));
            BAddPribor.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BAddPribor.Location = new System.Drawing.Point(55, 19);
            BAddPribor.Name = "BAddPribor";
            BAddPribor.Size = new System.Drawing.Size(213, 35);
            BAddPribor.TabIndex = 0;
            BAddPribor.Text = "Добавить прибор";
            BAddPribor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BAddPribor.UseVisualStyleBackColor = true;
            BAddPribor.Click += new System.EventHandler(BAddPribor_Click);
            // 
            // BApplyHDA
            // 
            BApplyHDA.Image = ((System.Drawing.Image)(resources.GetObject("BApplyHDA.Image")));
            BApplyHDA.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BApplyHDA.Location = new System.Drawing.Point(55, 3);
            BApplyHDA.Name = "BApplyHDA";
            BApplyHDA.Size = new System.Drawing.Size(213, 45);
            BApplyHDA.TabIndex = 1;
            BApplyHDA.Text = "Применить";
            BApplyHDA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BApplyHDA.UseVisualStyleBackColor = true;
            BApplyHDA.Click += new System.EventHandler(BApplyHDA_Click);
            // 
            // PageReport
            // 
            PageReport.Controls.Add(label31);
            PageReport.Controls.Add(LVBuildRep);
            PageReport.Controls.Add(label29);
            PageReport.Controls.Add(label30);
            PageReport.Controls.Add(DTPCommEnd);
            PageReport.Controls.Add(DTPCommBeg);
            PageReport.Controls.Add(label28);
            PageReport.Controls.Add(panel4);
            PageReport.Controls.Add(panel3);
            PageReport.Controls.Add(BPrintReportCommHDA);
            PageReport.Controls.Add(label32);
            PageReport.Location = new System.Drawing.Point(4, 22);
            PageReport.Name = "PageReport";
            PageReport.Padding = new System.Windows.Forms.Padding(3);
            PageReport.Size = new System.Drawing.Size(813, 611);
            PageReport.TabIndex = 4;
            PageReport.Text = "Отчеты";
            PageReport.ToolTipText = "ВЫберите тип отчета и тип архива и печатайте отчеты сразу по всем приборам";
            PageReport.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(21, 318);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(147, 13);
            label31.TabIndex = 40;
            label31.Text = "Информация о выполнении";
            // 
            // LVBuildRep
            // 
            LVBuildRep.Location = new System.Drawing.Point(24, 334);
            LVBuildRep.Name = "LVBuildRep";
            LVBuildRep.Size = new System.Drawing.Size(483, 175);
            LVBuildRep.TabIndex = 39;
            LVBuildRep.UseCompatibleStateImageBehavior = false;
            LVBuildRep.View = System.Windows.Forms.View.List;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(299, 218);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(38, 13);
            label29.TabIndex = 38;
            label29.Text = "Конец";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(24, 218);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(44, 13);
            label30.TabIndex = 37;
            label30.Text = "Начало";
            // 
            // DTPCommEnd
            // 
            DTPCommEnd.Location = new System.Drawing.Point(302, 234);
            DTPCommEnd.Name = "DTPCommEnd";
            DTPCommEnd.Size = new System.Drawing.Size(205, 20);
            DTPCommEnd.TabIndex = 36;
            // 
            // DTPCommBeg
            // 
            DTPCommBeg.Location = new System.Drawing.Point(24, 234);
            DTPCommBeg.Name = "DTPCommBeg";
            DTPCommBeg.Size = new System.Drawing.Size(213, 20);
            DTPCommBeg.TabIndex = 35;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(21, 100);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(89, 13);
            label28.TabIndex = 34;
            label28.Text = "Выберите архив";
            // 
            // panel4
            // 
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel4.Controls.Add(RBCommArchMonth);
            panel4.Controls.Add(RBCommArchDay);
            panel4.Controls.Add(RBCommArchHour);
            panel4.Controls.Add(RBCommArchOper);
            panel4.Location = new System.Drawing.Point(24, 116);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(483, 90);
            panel4.TabIndex = 33;
            // 
            // RBCommArchMonth
            // 
            RBCommArchMonth.AutoSize = true;
            RBCommArchMonth.Location = new System.Drawing.Point(13, 62);
            RBCommArchMonth.Name = "RBCommArchMonth";
            RBCommArchMonth.Size = new System.Drawing.Size(122, 17);
            RBCommArchMonth.TabIndex = 29;
            RBCommArchMonth.TabStop = true;
            RBCommArchMonth.Text = "Помесячный архив";
            RBCommArchMonth.UseVisualStyleBackColor = true;
            // 
            // RBCommArchDay
            // 
            RBCommArchDay.AutoSize = true;
            RBCommArchDay.Location = new System.Drawing.Point(13, 43);
            RBCommArchDay.Name = "RBCommArchDay";
            RBCommArchDay.Size = new System.Drawing.Size(118, 17);
            RBCommArchDay.TabIndex = 28;
            RBCommArchDay.TabStop = true;
            RBCommArchDay.Text = "Посуточный архив";
            RBCommArchDay.UseVisualStyleBackColor = true;
            // 
            // RBCommArchHour
            // 
            RBCommArchHour.AutoSize = true;
            RBCommArchHour.Location = new System.Drawing.Point(13, 24);
            RBCommArchHour.Name = "RBCommArchHour";
            RBCommArchHour.Size = new System.Drawing.Size(112, 17);
            RBCommArchHour.TabIndex = 27;
            RBCommArchHour.TabStop = true;
            RBCommArchHour.Text = "Почасовой архив";
            RBCommArchHour.UseVisualStyleBackColor = true;
            // 
            // RBCommArchOper
            // 
            RBCommArchOper.AutoSize = true;
            RBCommArchOper.Location = new System.Drawing.Point(13, 5);
            RBCommArchOper.Name = "RBCommArchOper";
            RBCommArchOper.Size = new System.Drawing.Size(126, 17);
            RBCommArchOper.TabIndex = 26;
            RBCommArchOper.TabStop = true;
            RBCommArchOper.Text = "Оперативный архив";
            RBCommArchOper.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel3.Controls.Add(RBCommReport3);
            panel3.Controls.Add(RBCommReport2);
            panel3.Controls.Add(RBCommReport1);
            panel3.Location = new System.Drawing.Point(24, 28);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(483, 66);
            panel3.TabIndex = 32;
            // 
            // RBCommReport3
            // 
            RBCommReport3.AutoSize = true;
            RBCommReport3.Location = new System.Drawing.Point(13, 43);
            RBCommReport3.Name = "RBCommReport3";
            RBCommReport3.Size = new System.Drawing.Size(89, 17);
            RBCommReport3.TabIndex = 28;
            RBCommReport3.TabStop = true;
            RBCommReport3.Text = "Не назначен";
            RBCommReport3.UseVisualStyleBackColor = true;
            // 
            // RBCommReport2
            // 
            RBCommReport2.AutoSize = true;
            RBCommReport2.Location = new System.Drawing.Point(13, 24);
            RBCommReport2.Name = "RBCommReport2";
            RBCommReport2.Size = new System.Drawing.Size(89, 17);
            RBCommReport2.TabIndex = 27;
            RBCommReport2.TabStop = true;
            RBCommReport2.Text = "Не назначен";
            RBCommReport2.UseVisualStyleBackColor = true;
            // 
            // RBCommReport1
            // 
            RBCommReport1.AutoSize = true;
            RBCommReport1.Location = new System.Drawing.Point(13, 5);
            RBCommReport1.Name = "RBCommReport1";
            RBCommReport1.Size = new System.Drawing.Size(89, 17);
            RBCommReport1.TabIndex = 26;
            RBCommReport1.TabStop = true;
            RBCommReport1.Text = "Не назначен";
            RBCommReport1.UseVisualStyleBackColor = true;
            // 
            // BPrintReportCommHDA
            // 
            BPrintReportCommHDA.Location = new System.Drawing.Point(24, 275);
            BPrintReportCommHDA.Name = "BPrintReportCommHDA";
            BPrintReportCommHDA.Size = new System.Drawing.Size(483, 28);
            BPrintReportCommHDA.TabIndex = 31;
            BPrintReportCommHDA.Text = "Печать отчета";
            BPrintReportCommHDA.UseVisualStyleBackColor = true;
            BPrintReportCommHDA.Click += new System.EventHandler(BPrintReportCommHDA_Click);
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(21, 12);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(87, 13);
            label32.TabIndex = 28;
            label32.Text = "Выберите отчет";
            // 
            // PageProject
            // 
            PageProject.Controls.Add(TCProject);
            PageProject.Location = new System.Drawing.Point(4, 22);
            PageProject.Name = "PageProject";
            PageProject.Size = new System.Drawing.Size(827, 643);
            PageProject.TabIndex = 5;
            PageProject.Text = "Проект";
            PageProject.UseVisualStyleBackColor = true;
            // 
            // TCProject
            // 
            TCProject.Controls.Add(PageProjProp);
            TCProject.Controls.Add(PageProjRead);
            TCProject.Controls.Add(PageVed);
            TCProject.Dock = System.Windows.Forms.DockStyle.Fill;
            TCProject.Location = new System.Drawing.Point(0, 0);
            TCProject.Name = "TCProject";
            TCProject.SelectedIndex = 0;
            TCProject.Size = new System.Drawing.Size(827, 643);
            TCProject.TabIndex = 3;
            TCProject.SelectedIndexChanged += new System.EventHandler(TCProject_SelectedIndexChanged);
            // 
            // PageProjProp
            // 
            PageProjProp.Controls.Add(BApplyProjectProp);
            PageProjProp.Controls.Add(TBProjectName);
            PageProjProp.Controls.Add(LProjectName);
            PageProjProp.Location = new System.Drawing.Point(4, 22);
            PageProjProp.Name = "PageProjProp";
            PageProjProp.Padding = new System.Windows.Forms.Padding(3);
            PageProjProp.Size = new System.Drawing.Size(819, 617);
            PageProjProp.TabIndex = 0;
            PageProjProp.Text = "Общие";
            PageProjProp.UseVisualStyleBackColor = true;
            // 
            // BApplyProjectProp
            // 
            BApplyProjectProp.Enabled = false;
            BApplyProjectProp.Image = ((System.Drawing.Image)(resources.GetObject("BApplyProjectProp.Image")));
            BApplyProjectProp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            BApplyProjectProp.Location = new System.Drawing.Point(15, 47);
            BApplyProjectProp.Name = "BApplyProjectProp";
            BApplyProjectProp.Size = new System.Drawing.Size(289, 34);
            BApplyProjectProp.TabIndex = 2;
            BApplyProjectProp.Text = "Применить";
            BApplyProjectProp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BApplyProjectProp.UseVisualStyleBackColor = true;
            // 
            // TBProjectName
            // 
            TBProjectName.Enabled = false;
            TBProjectName.Location = new System.Drawing.Point(97, 8);
            TBProjectName.Name = "TBProjectName";
            TBProjectName.Size = new System.Drawing.Size(207, 20);
            TBProjectName.TabIndex = 1;
            // 
            // LProjectName
            // 
            LProjectName.AutoSize = true;
            LProjectName.Location = new System.Drawing.Point(11, 11);
            LProjectName.Name = "LProjectName";
            LProjectName.Size = new System.Drawing.Size(57, 13);
            LProjectName.TabIndex = 0;
            LProjectName.Text = "Название";
            // 
            // PageProjRead
            // 
            PageProjRead.Controls.Add(splitContainer14);
            PageProjRead.Location = new System.Drawing.Point(4, 22);
            PageProjRead.Name = "PageProjRead";
            PageProjRead.Padding = new System.Windows.Forms.Padding(3);
            PageProjRead.Size = new System.Drawing.Size(819, 617);
            PageProjRead.TabIndex = 1;
            PageProjRead.Text = "Карта опроса";
            PageProjRead.UseVisualStyleBackColor = true;
            // 
            // splitContainer14
            // 
            splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer14.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            splitContainer14.Location = new System.Drawing.Point(3, 3);
            splitContainer14.Name = "splitContainer14";
            splitContainer14.Panel1.Controls.Add(DGVProjRead);
            splitContainer14.Panel2.Controls.Add(CBJournalRead);
            splitContainer14.Panel2.Controls.Add(CBOperPrb);
            splitContainer14.Panel2.Controls.Add(CbCurrPrb);
            splitContainer14.Panel2.Controls.Add(CBHourPrb);
            splitContainer14.Panel2.Controls.Add(CBErrPrb);
            splitContainer14.Panel2.Controls.Add(CBMonthPrb);
            splitContainer14.Panel2.Controls.Add(CBDayPrb);
            splitContainer14.Panel2.Controls.Add(CBAllPribor);
            splitContainer14.Size = new System.Drawing.Size(813, 611);
            splitContainer14.SplitterDistance = 603;
            splitContainer14.SplitterWidth = 6;
            splitContainer14.TabIndex = 1;
            // 
            // DGVProjRead
            // 
            DGVProjRead.AllowUserToAddRows = false;
            DGVProjRead.AllowUserToDeleteRows = false;
            DGVProjRead.AllowUserToOrderColumns = true;
            DGVProjRead.AllowUserToResizeRows = false;
            DGVProjRead.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            DGVProjRead.BackgroundColor = System.Drawing.SystemColors.Window;
            DGVProjRead.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedVertical;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGVProjRead.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            DGVProjRead.ColumnHeadersHeight = 60;
            DGVProjRead.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DGVProjRead.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            PriborName,
            pCur,
            pOper,
            pHour,
            pDay,
            pMonth,
            ColIntegr,
            pError,
            ColErrDay,
            ColMess});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGVProjRead.DefaultCellStyle = dataGridViewCellStyle6;
            DGVProjRead.Dock = System.Windows.Forms.DockStyle.Fill;
            DGVProjRead.GridColor = System.Drawing.SystemColors.Control;
            DGVProjRead.Location = new System.Drawing.Point(0, 0);
            DGVProjRead.MultiSelect = false;
            DGVProjRead.Name = "DGVProjRead";
            DGVProjRead.RowHeadersVisible = false;
            DGVProjRead.RowHeadersWidth = 20;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGVProjRead.RowsDefaultCellStyle = dataGridViewCellStyle7;
            DGVProjRead.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            DGVProjRead.Size = new System.Drawing.Size(601, 609);
            DGVProjRead.TabIndex = 0;
            DGVProjRead.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(DGVProjRead_CellMouseUp);
            DGVProjRead.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(DGVProjRead_CellMouseClick);
            DGVProjRead.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(DGVProjRead_RowPrePaint);
            DGVProjRead.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(DGVProjRead_RowPostPaint);
            DGVProjRead.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(DGVProjRead_CellEndEdit);
            DGVProjRead.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(DGVProjRead_CellPainting);
            DGVProjRead.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(DGVProjRead_CellClick);
            DGVProjRead.Resize += new System.EventHandler(DGVProjRead_Resize);
            // 
            // PriborName
            // 
            PriborName.HeaderText = "Прибор";
            PriborName.Name = "PriborName";
            PriborName.ReadOnly = true;
            PriborName.Width = 220;
            // 
            // pCur
            // 
            pCur.HeaderText = "Текущие";
            pCur.Name = "pCur";
            pCur.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            pCur.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            pCur.Width = 50;
            // 
            // pOper
            // 
            pOper.HeaderText = "Опера- тивный";
            pOper.Name = "pOper";
            pOper.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            pOper.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            pOper.Width = 50;
            // 
            // pHour
            // 
            pHour.HeaderText = "Поча- совой";
            pHour.Name = "pHour";
            pHour.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            pHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            pHour.Width = 50;
            // 
            // pDay
            // 
            pDay.HeaderText = "Посу- точный";
            pDay.Name = "pDay";
            pDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            pDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            pDay.Width = 50;
            // 
            // pMonth
            // 
            pMonth.HeaderText = "Поме- сячный";
            pMonth.Name = "pMonth";
            pMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            pMonth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            pMonth.Width = 50;
            // 
            // ColIntegr
            // 
            ColIntegr.HeaderText = "Интег- ратор";
            ColIntegr.Name = "ColIntegr";
            ColIntegr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColIntegr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            ColIntegr.Width = 50;
            // 
            // pError
            // 
            pError.HeaderText = "Поча- совой ава- рийный";
            pError.Name = "pError";
            pError.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            pError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            pError.Width = 50;
            // 
            // ColErrDay
            // 
            ColErrDay.HeaderText = "Посу- точный ава- рийный";
            ColErrDay.Name = "ColErrDay";
            ColErrDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColErrDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            ColErrDay.Width = 50;
            // 
            // ColMess
            // 
            ColMess.HeaderText = "Журнал сообщ.";
            ColMess.Name = "ColMess";
            ColMess.Width = 50;
            // 
            // CBJournalRead
            // 
            CBJournalRead.AutoSize = true;
            CBJournalRead.Checked = true;
            CBJournalRead.CheckState = System.Windows.Forms.CheckState.Checked;
            CBJournalRead.Location = new System.Drawing.Point(6, 188);
            CBJournalRead.Name = "CBJournalRead";
            CBJournalRead.Size = new System.Drawing.Size(66, 17);
            CBJournalRead.TabIndex = 12;
            CBJournalRead.Text = "Журнал";
            CBJournalRead.UseVisualStyleBackColor = true;
            CBJournalRead.CheckedChanged += new System.EventHandler(CBJournalRead_CheckedChanged);
            // 
            // CBOperPrb
            // 
            CBOperPrb.AutoSize = true;
            CBOperPrb.Checked = true;
            CBOperPrb.CheckState = System.Windows.Forms.CheckState.Checked;
            CBOperPrb.Location = new System.Drawing.Point(6, 75);
            CBOperPrb.Name = "CBOperPrb";
            CBOperPrb.Size = new System.Drawing.Size(95, 17);
            CBOperPrb.TabIndex = 11;
            CBOperPrb.Text = "Оперативный";
            CBOperPrb.UseVisualStyleBackColor = true;
            CBOperPrb.Click += new System.EventHandler(CBOperPrb_Click);
            // 
            // CbCurrPrb
            // 
            CbCurrPrb.AutoSize = true;
            CbCurrPrb.Checked = true;
            CbCurrPrb.CheckState = System.Windows.Forms.CheckState.Checked;
            CbCurrPrb.Location = new System.Drawing.Point(6, 55);
            CbCurrPrb.Name = "CbCurrPrb";
            CbCurrPrb.Size = new System.Drawing.Size(71, 17);
            CbCurrPrb.TabIndex = 10;
            CbCurrPrb.Text = "Текущие";
            CbCurrPrb.UseVisualStyleBackColor = true;
            CbCurrPrb.CheckedChanged += new System.EventHandler(CbCurrPrb_CheckedChanged);
            // 
            // CBHourPrb
            // 
            CBHourPrb.AutoSize = true;
            CBHourPrb.Checked = true;
            CBHourPrb.CheckState = System.Windows.Forms.CheckState.Checked;
            CBHourPrb.Location = new System.Drawing.Point(6, 96);
            CBHourPrb.Name = "CBHourPrb";
            CBHourPrb.Size = new System.Drawing.Size(83, 17);
            CBHourPrb.TabIndex = 9;
            CBHourPrb.Text = "Почасовые";
            CBHourPrb.UseVisualStyleBackColor = true;
            CBHourPrb.Click += new System.EventHandler(CBHourPrb_Click);
            // 
            // CBErrPrb
            // 
            CBErrPrb.AutoSize = true;
            CBErrPrb.Checked = true;
            CBErrPrb.CheckState = System.Windows.Forms.CheckState.Checked;
            CBErrPrb.Location = new System.Drawing.Point(6, 165);
            CBErrPrb.Name = "CBErrPrb";
            CBErrPrb.Size = new System.Drawing.Size(83, 17);
            CBErrPrb.TabIndex = 8;
            CBErrPrb.Text = "Аварийные";
            CBErrPrb.UseVisualStyleBackColor = true;
            CBErrPrb.Click += new System.EventHandler(CBerrPrb_Click);
            CBErrPrb.CheckedChanged += new System.EventHandler(CBErrPrb_CheckedChanged);
            // 
            // CBMonthPrb
            // 
            CBMonthPrb.AutoSize = true;
            CBMonthPrb.Checked = true;
            CBMonthPrb.CheckState = System.Windows.Forms.CheckState.Checked;
            CBMonthPrb.Location = new System.Drawing.Point(6, 142);
            CBMonthPrb.Name = "CBMonthPrb";
            CBMonthPrb.Size = new System.Drawing.Size(91, 17);
            CBMonthPrb.TabIndex = 2;
            CBMonthPrb.Text = "Помесячные";
            CBMonthPrb.UseVisualStyleBackColor = true;
            CBMonthPrb.Click += new System.EventHandler(CBMonthPrb_Click);
            // 
            // CBDayPrb
            // 
            CBDayPrb.AutoSize = true;
            CBDayPrb.Checked = true;
            CBDayPrb.CheckState = System.Windows.Forms.CheckState.Checked;
            CBDayPrb.Location = new System.Drawing.Point(6, 119);
            CBDayPrb.Name = "CBDayPrb";
            CBDayPrb.Size = new System.Drawing.Size(87, 17);
            CBDayPrb.TabIndex = 1;
            CBDayPrb.Text = "Посуточные";
            CBDayPrb.UseVisualStyleBackColor = true;
            CBDayPrb.Click += new System.EventHandler(CBDayPrb_Click);
            // 
            // CBAllPribor
            // 
            CBAllPribor.AutoSize = true;
            CBAllPribor.Checked = true;
            CBAllPribor.CheckState = System.Windows.Forms.CheckState.Checked;
            CBAllPribor.Location = new System.Drawing.Point(6, 16);
            CBAllPribor.Name = "CBAllPribor";
            CBAllPribor.Size = new System.Drawing.Size(92, 17);
            CBAllPribor.TabIndex = 0;
            CBAllPribor.Text = "Все приборы";
            CBAllPribor.UseVisualStyleBackColor = true;
            CBAllPribor.CheckedChanged += new System.EventHandler(CBAllPribor_CheckedChanged);
            // 
            // PageVed
            // 
            PageVed.Controls.Add(splitContainer15);
            PageVed.Location = new System.Drawing.Point(4, 22);
            PageVed.Name = "PageVed";
            PageVed.Size = new System.Drawing.Size(819, 617);
            PageVed.TabIndex = 2;
            PageVed.Text = "Ведомость за месяц";
            PageVed.UseVisualStyleBackColor = true;
            // 
            // splitContainer15
            // 
            splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            splitContainer15.Location = new System.Drawing.Point(0, 0);
            splitContainer15.Name = "splitContainer15";
            splitContainer15.Panel1.Controls.Add(groupBox1);
            splitContainer15.Panel2.Controls.Add(LMonthVed);
            splitContainer15.Panel2.Controls.Add(label12);
            splitContainer15.Panel2.Controls.Add(button1);
            splitContainer15.Panel2.Controls.Add(button2);
            splitContainer15.Panel2.Controls.Add(radioButton1);
            splitContainer15.Panel2.Controls.Add(RBMonthC);
            splitContainer15.Panel2.Controls.Add(button3);
            splitContainer15.Panel2.Controls.Add(label14);
            splitContainer15.Panel2.Controls.Add(label18);
            splitContainer15.Panel2.Controls.Add(CBVedMonth);
            splitContainer15.Panel2.Controls.Add(CBVedYear);
            splitContainer15.Panel2.Controls.Add(button4);
            splitContainer15.Size = new System.Drawing.Size(819, 617);
            splitContainer15.SplitterDistance = 286;
            splitContainer15.SplitterWidth = 6;
            splitContainer15.TabIndex = 4;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(LVRepMonth);
            groupBox1.Controls.Add(groupBox4);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(284, 615);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Список приборов (только для Эльфов и КАРАТ-КОМПАКТОВ)";
            // 
            // LVRepMonth
            // 
            LVRepMonth.CheckBoxes = true;
            LVRepMonth.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1});
            LVRepMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            LVRepMonth.Location = new System.Drawing.Point(3, 16);
            LVRepMonth.Name = "LVRepMonth";
            LVRepMonth.Size = new System.Drawing.Size(278, 515);
            LVRepMonth.TabIndex = 0;
            LVRepMonth.UseCompatibleStateImageBehavior = false;
            LVRepMonth.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Прибор";
            columnHeader1.Width = 200;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(CBVedomKompakt);
            groupBox4.Controls.Add(CBVedomElf);
            groupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupBox4.Location = new System.Drawing.Point(3, 531);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(278, 81);
            groupBox4.TabIndex = 2;
            groupBox4.TabStop = false;
            groupBox4.Text = "Выберите приборы";
            // 
            // CBVedomKompakt
            // 
            CBVedomKompakt.AutoSize = true;
            CBVedomKompakt.Location = new System.Drawing.Point(6, 42);
            CBVedomKompakt.Name = "CBVedomKompakt";
            CBVedomKompakt.Size = new System.Drawing.Size(110, 17);
            CBVedomKompakt.TabIndex = 1;
            CBVedomKompakt.Text = "Карат компакты";
            CBVedomKompakt.UseVisualStyleBackColor = true;
            CBVedomKompakt.CheckedChanged += new System.EventHandler(CBVedomKompakt_CheckedChanged);
            // 
            // CBVedomElf
            // 
            CBVedomElf.AutoSize = true;
            CBVedomElf.Location = new System.Drawing.Point(6, 19);
            CBVedomElf.Name = "CBVedomElf";
            CBVedomElf.Size = new System.Drawing.Size(61, 17);
            CBVedomElf.TabIndex = 0;
            CBVedomElf.Text = "Эльфы";
            CBVedomElf.UseVisualStyleBackColor = true;
            CBVedomElf.CheckedChanged += new System.EventHandler(CBVedomElf_CheckedChanged);
            // 
            // LMonthVed
            // 
            LMonthVed.AutoSize = true;
            LMonthVed.Location = new System.Drawing.Point(123, 123);
            LMonthVed.Name = "LMonthVed";
            LMonthVed.Size = new System.Drawing.Size(41, 13);
            LMonthVed.TabIndex = 13;
            LMonthVed.Text = "label37";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(23, 123);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(97, 13);
            label12.TabIndex = 12;
            label12.Text = "Файл ведомости:";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(26, 159);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(258, 27);
            button1.TabIndex = 11;
            button1.Text = "Назначить шаблон";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(BSetVedom_Click);
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(26, 190);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(258, 27);
            button2.TabIndex = 10;
            button2.Text = "Создать ведомость по умолчанию";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(BCreateVedom_Click);
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new System.Drawing.Point(26, 94);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(180, 17);
            radioButton1.TabIndex = 9;
            radioButton1.Text = "Печатать нарастющим итогом";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // RBMonthC
            // 
            RBMonthC.AutoSize = true;
            RBMonthC.Checked = true;
            RBMonthC.Location = new System.Drawing.Point(26, 71);
            RBMonthC.Name = "RBMonthC";
            RBMonthC.Size = new System.Drawing.Size(190, 17);
            RBMonthC.TabIndex = 8;
            RBMonthC.TabStop = true;
            RBMonthC.Text = "Печатать потребелние за месяц";
            RBMonthC.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(26, 223);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(258, 27);
            button3.TabIndex = 7;
            button3.Text = "Редактировать ведомость";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(BeditVedom_Click);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(160, 28);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(92, 13);
            label14.TabIndex = 6;
            label14.Text = "Выберите месяц";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(23, 28);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(77, 13);
            label18.TabIndex = 5;
            label18.Text = "Выберите год";
            // 
            // CBVedMonth
            // 
            CBVedMonth.FormattingEnabled = true;
            CBVedMonth.Items.AddRange(new object[] {
            "Январь",
            "Февраль",
            "Март",
            "Апрель",
            "Май",
            "Июнь",
            "Июль",
            "Август",
            "Сентябрь",
            "Октябрь",
            "Ноябрь",
            "Декабрь"});
            CBVedMonth.Location = new System.Drawing.Point(163, 44);
            CBVedMonth.Name = "CBVedMonth";
            CBVedMonth.Size = new System.Drawing.Size(121, 21);
            CBVedMonth.TabIndex = 4;
            // 
            // CBVedYear
            // 
            CBVedYear.FormattingEnabled = true;
            CBVedYear.Items.AddRange(new object[] {
            "2009",
            "2010"});
            CBVedYear.Location = new System.Drawing.Point(26, 44);
            CBVedYear.Name = "CBVedYear";
            CBVedYear.Size = new System.Drawing.Size(121, 21);
            CBVedYear.TabIndex = 3;
            // 
            // button4
            // 
            button4.Location = new System.Drawing.Point(26, 256);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(258, 27);
            button4.TabIndex = 2;
            button4.Text = "Напечатать ведомость";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new System.EventHandler(BPrintVedom_Click);
            // 
            // PageBranch
            // 
            PageBranch.Controls.Add(TCBranch);
            PageBranch.Location = new System.Drawing.Point(4, 22);
            PageBranch.Name = "PageBranch";
            PageBranch.Padding = new System.Windows.Forms.Padding(3);
            PageBranch.Size = new System.Drawing.Size(827, 643);
            PageBranch.TabIndex = 6;
            PageBranch.Text = "p";
            PageBranch.UseVisualStyleBackColor = true;
            // 
            // TCBranch
            // 
            TCBranch.Controls.Add(tabPage3);
            TCBranch.Controls.Add(tabPage12);
            TCBranch.Controls.Add(PageBransRep);
            TCBranch.Dock = System.Windows.Forms.DockStyle.Fill;
            TCBranch.Location = new System.Drawing.Point(3, 3);
            TCBranch.Name = "TCBranch";
            TCBranch.SelectedIndex = 0;
            TCBranch.Size = new System.Drawing.Size(821, 637);
            TCBranch.TabIndex = 2;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(splitContainer7);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new System.Drawing.Size(813, 611);
            tabPage3.TabIndex = 0;
            tabPage3.Text = "Общие";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer7.Location = new System.Drawing.Point(3, 3);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer7.Panel1.AutoScroll = true;
            splitContainer7.Panel1.Controls.Add(splitContainer11);
            splitContainer7.Panel2.AutoScroll = true;
            splitContainer7.Panel2.Controls.Add(splitContainer8);
            splitContainer7.Size = new System.Drawing.Size(807, 605);
            splitContainer7.SplitterDistance = 320;
            splitContainer7.SplitterWidth = 6;
            splitContainer7.TabIndex = 12;
            // 
            // splitContainer11
            // 
            splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer11.Location = new System.Drawing.Point(0, 0);
            splitContainer11.Name = "splitContainer11";
            splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer11.Panel1.Controls.Add(BCalcLastDate);
            splitContainer11.Panel1.Controls.Add(LLastTime);
            splitContainer11.Panel1.Controls.Add(DGVLastDataTime);
            splitContainer11.Panel1.Controls.Add(LLastDate);
            splitContainer11.Panel1.Controls.Add(panel1);
            splitContainer11.Panel1.Controls.Add(button5);
            splitContainer11.Panel1.Controls.Add(TBBranchName);
            splitContainer11.Panel1.Controls.Add(label23);
            splitContainer11.Panel2.AutoScroll = true;
            splitContainer11.Panel2.Controls.Add(tPriborRaspDataGridView);
            splitContainer11.Panel2.Controls.Add(BNPriborRasp);
            splitContainer11.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(splitContainer11_Panel2_Paint);
            splitContainer11.Size = new System.Drawing.Size(807, 320);
            splitContainer11.SplitterDistance = 223;
            splitContainer11.SplitterWidth = 6;
            splitContainer11.TabIndex = 18;
            // 
            // BCalcLastDate
            // 
            BCalcLastDate.Location = new System.Drawing.Point(22, 189);
            BCalcLastDate.Name = "BCalcLastDate";
            BCalcLastDate.Size = new System.Drawing.Size(316, 28);
            BCalcLastDate.TabIndex = 29;
            BCalcLastDate.Text = "Перерассчитать дату последней записи";
            BCalcLastDate.UseVisualStyleBackColor = true;
            BCalcLastDate.Visible = false;
            BCalcLastDate.Click += new System.EventHandler(BCalcLastDate_Click);
            // 
            // LLastTime
            // 
            LLastTime.Location = new System.Drawing.Point(144, 99);
            LLastTime.Name = "LLastTime";
            LLastTime.Size = new System.Drawing.Size(445, 20);
            LLastTime.TabIndex = 28;
            LLastTime.Text = "Последние данные";
            // 
            // DGVLastDataTime
            // 
            DGVLastDataTime.AllowUserToAddRows = false;
            DGVLastDataTime.AllowUserToDeleteRows = false;
            DGVLastDataTime.AllowUserToResizeColumns = false;
            DGVLastDataTime.AllowUserToResizeRows = false;
            DGVLastDataTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGVLastDataTime.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            DGVLastDataTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVLastDataTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Column1,
            Column5,
            Column6,
            Column7,
            Column8});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DGVLastDataTime.DefaultCellStyle = dataGridViewCellStyle9;
            DGVLastDataTime.Location = new System.Drawing.Point(22, 121);
            DGVLastDataTime.Name = "DGVLastDataTime";
            DGVLastDataTime.ReadOnly = true;
            DGVLastDataTime.RowHeadersVisible = false;
            DGVLastDataTime.Size = new System.Drawing.Size(561, 62);
            DGVLastDataTime.TabIndex = 27;
            // 
            // Column1
            // 
            Column1.HeaderText = "Почасовой архив";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // Column5
            // 
            Column5.HeaderText = "Посуточный архив";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            // 
            // Column6
            // 
            Column6.HeaderText = "Помесячный архив";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            // 
            // Column7
            // 
            Column7.HeaderText = "Почасовой аварийный архив";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column7.Width = 130;
            // 
            // Column8
            // 
            Column8.HeaderText = "Посуточный аварийный архив";
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            Column8.Width = 130;
            // 
            // LLastDate
            // 
            LLastDate.Location = new System.Drawing.Point(19, 99);
            LLastDate.Name = "LLastDate";
            LLastDate.Size = new System.Drawing.Size(120, 20);
            LLastDate.TabIndex = 26;
            LLastDate.Text = "Последние данные";
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(PBoxInfo);
            panel1.Controls.Add(PBRead);
            panel1.Controls.Add(LBranchStatusReq);
            panel1.Controls.Add(label15);
            panel1.Location = new System.Drawing.Point(21, 53);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(568, 43);
            panel1.TabIndex = 25;
            // 
            // PBoxInfo
            // 
            PBoxInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            PBoxInfo.Dock = System.Windows.Forms.DockStyle.Left;
            PBoxInfo.ErrorImage = null;
            PBoxInfo.Image = ((System.Drawing.Image)(resources.GetObject("PBoxInfo.Image")));
            PBoxInfo.InitialImage = null;
            PBoxInfo.Location = new System.Drawing.Point(0, 0);
            PBoxInfo.Name = "PBoxInfo";
            PBoxInfo.Size = new System.Drawing.Size(41, 41);
            PBoxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PBoxInfo.TabIndex = 28;
            PBoxInfo.TabStop = false;
            // 
            // PBRead
            // 
            PBRead.Location = new System.Drawing.Point(48, 20);
            PBRead.Maximum = 20;
            PBRead.Name = "PBRead";
            PBRead.Size = new System.Drawing.Size(515, 18);
            PBRead.TabIndex = 27;
            PBRead.Visible = false;
            // 
            // LBranchStatusReq
            // 
            LBranchStatusReq.Location = new System.Drawing.Point(181, 4);
            LBranchStatusReq.Name = "LBranchStatusReq";
            LBranchStatusReq.Size = new System.Drawing.Size(382, 34);
            LBranchStatusReq.TabIndex = 26;
            LBranchStatusReq.Text = "Нет запросов";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(45, 4);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(101, 13);
            label15.TabIndex = 25;
            label15.Text = "Состояние чтения:";
            // 
            // button5
            // 
            button5.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
            button5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            button5.Location = new System.Drawing.Point(21, 34);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(285, 13);
            button5.TabIndex = 20;
            button5.Text = "Применить";
            button5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            button5.UseVisualStyleBackColor = true;
            button5.Visible = false;
            // 
            // TBBranchName
            // 
            TBBranchName.Location = new System.Drawing.Point(98, 8);
            TBBranchName.Name = "TBBranchName";
            TBBranchName.ReadOnly = true;
            TBBranchName.Size = new System.Drawing.Size(491, 20);
            TBBranchName.TabIndex = 19;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(18, 11);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(29, 13);
            label23.TabIndex = 18;
            label23.Text = "Имя";
            // 
            // tPriborRaspDataGridView
            // 
            tPriborRaspDataGridView.AllowUserToAddRows = false;
            tPriborRaspDataGridView.AutoGenerateColumns = false;
            tPriborRaspDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tPriborRaspDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn32,
            dataGridViewTextBoxColumn33,
            dataGridViewTextBoxColumn34,
            dataGridViewCheckBoxColumn1,
            dataGridViewCheckBoxColumn2,
            dataGridViewCheckBoxColumn3,
            dataGridViewCheckBoxColumn4,
            dataGridViewCheckBoxColumn5,
            dataGridViewCheckBoxColumn6,
            dataGridViewCheckBoxColumn7,
            dataGridViewTextBoxColumn31});
            tPriborRaspDataGridView.DataSource = tPriborRaspBindingSource8;
            tPriborRaspDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            tPriborRaspDataGridView.Location = new System.Drawing.Point(0, 0);
            tPriborRaspDataGridView.Name = "tPriborRaspDataGridView";
            tPriborRaspDataGridView.Size = new System.Drawing.Size(805, 89);
            tPriborRaspDataGridView.TabIndex = 0;
            tPriborRaspDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(dataGridView1_RowsAdded);
            tPriborRaspDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(tPriborRaspDataGridView_CellContentClick);
            // 
            // dataGridViewTextBoxColumn32
            // 
            dataGridViewTextBoxColumn32.DataPropertyName = "RaspNum";
            dataGridViewTextBoxColumn32.HeaderText = "№";
            dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            dataGridViewTextBoxColumn32.Width = 60;
            // 
            // dataGridViewTextBoxColumn33
            // 
            dataGridViewTextBoxColumn33.DataPropertyName = "BeginTime";
            dataGridViewCellStyle10.Format = "T";
            dataGridViewTextBoxColumn33.DefaultCellStyle = dataGridViewCellStyle10;
            dataGridViewTextBoxColumn33.HeaderText = "Начало";
            dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            dataGridViewTextBoxColumn33.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn33.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn34
            // 
            dataGridViewTextBoxColumn34.DataPropertyName = "EndTime";
            dataGridViewCellStyle11.Format = "T";
            dataGridViewTextBoxColumn34.DefaultCellStyle = dataGridViewCellStyle11;
            dataGridViewTextBoxColumn34.HeaderText = "Конец";
            dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            dataGridViewTextBoxColumn34.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            dataGridViewCheckBoxColumn1.DataPropertyName = "Day1";
            dataGridViewCheckBoxColumn1.HeaderText = "Пн";
            dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            dataGridViewCheckBoxColumn2.DataPropertyName = "Day2";
            dataGridViewCheckBoxColumn2.HeaderText = "Вт";
            dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            dataGridViewCheckBoxColumn2.Width = 50;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            dataGridViewCheckBoxColumn3.DataPropertyName = "Day3";
            dataGridViewCheckBoxColumn3.HeaderText = "Ср";
            dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            dataGridViewCheckBoxColumn3.Width = 50;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            dataGridViewCheckBoxColumn4.DataPropertyName = "Day4";
            dataGridViewCheckBoxColumn4.HeaderText = "Чт";
            dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            dataGridViewCheckBoxColumn4.Width = 50;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            dataGridViewCheckBoxColumn5.DataPropertyName = "Day5";
            dataGridViewCheckBoxColumn5.HeaderText = "Пт";
            dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            dataGridViewCheckBoxColumn5.Width = 50;
            // 
            // dataGridViewCheckBoxColumn6
            // 
            dataGridViewCheckBoxColumn6.DataPropertyName = "Day6";
            dataGridViewCheckBoxColumn6.HeaderText = "Сб";
            dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            dataGridViewCheckBoxColumn6.Width = 50;
            // 
            // dataGridViewCheckBoxColumn7
            // 
            dataGridViewCheckBoxColumn7.DataPropertyName = "Day7";
            dataGridViewCheckBoxColumn7.HeaderText = "Вс";
            dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            dataGridViewCheckBoxColumn7.Width = 50;
            // 
            // dataGridViewTextBoxColumn31
            // 
            dataGridViewTextBoxColumn31.DataPropertyName = "PriborCode";
            dataGridViewTextBoxColumn31.HeaderText = "PriborCode";
            dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            dataGridViewTextBoxColumn31.Visible = false;
            // 
            // tPriborRaspBindingSource8
            // 
            tPriborRaspBindingSource8.DataMember = "TPriborRasp";
            tPriborRaspBindingSource8.DataSource = dataSetPribor;
            // 
            // dataSetPribor
            // 
            dataSetPribor.DataSetName = "DataSetPribor";
            dataSetPribor.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // BNPriborRasp
            // 
            BNPriborRasp.AddNewItem = TSBAdd;
            BNPriborRasp.BindingSource = tPriborRaspBindingSource8;
            BNPriborRasp.CountItem = null;
            TSBDelRasp.Click += new System.EventHandler(TSBDelRasp_Click);
            BNPriborRasp.DeleteItem = TSBDelRasp;
            BNPriborRasp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripSeparator1,
            toolStripLabel2,
            toolStripSeparator2,
            TSBAdd,
            TSBDelRasp,
            toolStripButton1});
            BNPriborRasp.Location = new System.Drawing.Point(0, 0);
            BNPriborRasp.MoveFirstItem = null;
            BNPriborRasp.MoveLastItem = null;
            BNPriborRasp.MoveNextItem = null;
            BNPriborRasp.MovePreviousItem = null;
            BNPriborRasp.Name = "BNPriborRasp";
            BNPriborRasp.PositionItem = null;
            BNPriborRasp.Size = new System.Drawing.Size(679, 25);
            BNPriborRasp.TabIndex = 14;
            BNPriborRasp.Text = "bindingNavigator1";
            BNPriborRasp.Visible = true;
            // 
            // TSBAdd
            // 
            TSBAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TSBAdd.Image = ((System.Drawing.Image)(resources.GetObject("TSBAdd.Image")));
            TSBAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            TSBAdd.Name = "TSBAdd";
            TSBAdd.Size = new System.Drawing.Size(23, 22);
            TSBAdd.Text = "toolStripButton2";
            TSBAdd.ToolTipText = "Добавить расписание";
            TSBAdd.Click += new System.EventHandler(TSBAdd_Click);
            // 
            // TSBDelRasp
            // 
            TSBDelRasp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TSBDelRasp.Image = ((System.Drawing.Image)(resources.GetObject("TSBDelRasp.Image")));
            TSBDelRasp.ImageTransparentColor = System.Drawing.Color.Magenta;
            TSBDelRasp.Name = "TSBDelRasp";
            TSBDelRasp.Size = new System.Drawing.Size(23, 22);
            TSBDelRasp.Text = "toolStripButton2";
            TSBDelRasp.ToolTipText = "Удалить расписание";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(227, 22);
            toolStripLabel2.Text = "Настройте расписание опроса для прибора";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(23, 22);
            toolStripButton1.Text = "Save Data";
            toolStripButton1.ToolTipText = "Сохранить изменения";
            toolStripButton1.Click += new System.EventHandler(toolStripButton1_Click);
            // 
            // splitContainer8
            // 
            splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer8.Location = new System.Drawing.Point(0, 0);
            splitContainer8.Name = "splitContainer8";
            splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer8.Panel1.Controls.Add(refPropertyTypeBindingNavigator);
            splitContainer8.Panel2.Controls.Add(DGVProp);
            splitContainer8.Size = new System.Drawing.Size(807, 279);
            splitContainer8.SplitterDistance = 28;
            splitContainer8.TabIndex = 1;
            // 
            // refPropertyTypeBindingNavigator
            // 
            refPropertyTypeBindingNavigator.AddNewItem = null;
            refPropertyTypeBindingNavigator.BindingSource = refPropertyTypeBindingSource;
            refPropertyTypeBindingNavigator.CountItem = null;
            refPropertyTypeBindingNavigator.DeleteItem = null;
            refPropertyTypeBindingNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            refPropertyTypeBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            bindingNavigatorSeparator,
            toolStripLabel1,
            bindingNavigatorSeparator2,
            TSBPropertySave});
            refPropertyTypeBindingNavigator.Location = new System.Drawing.Point(0, 0);
            refPropertyTypeBindingNavigator.MoveFirstItem = null;
            refPropertyTypeBindingNavigator.MoveLastItem = null;
            refPropertyTypeBindingNavigator.MoveNextItem = null;
            refPropertyTypeBindingNavigator.MovePreviousItem = null;
            refPropertyTypeBindingNavigator.Name = "refPropertyTypeBindingNavigator";
            refPropertyTypeBindingNavigator.PositionItem = null;
            refPropertyTypeBindingNavigator.Size = new System.Drawing.Size(681, 28);
            refPropertyTypeBindingNavigator.TabIndex = 13;
            refPropertyTypeBindingNavigator.Text = "bindingNavigator1";
            refPropertyTypeBindingNavigator.Visible = true;
            // 
            // refPropertyTypeBindingSource
            // 
            refPropertyTypeBindingSource.DataMember = "refPropertyType";
            refPropertyTypeBindingSource.DataSource = dataSetPribor;
            // 
            // bindingNavigatorSeparator
            // 
            bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(177, 25);
            toolStripLabel1.Text = "Настройте свойства для прибора";
            // 
            // bindingNavigatorSeparator2
            // 
            bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // TSBPropertySave
            // 
            TSBPropertySave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TSBPropertySave.Image = ((System.Drawing.Image)(resources.GetObject("TSBPropertySave.Image")));
            TSBPropertySave.Name = "TSBPropertySave";
            TSBPropertySave.Size = new System.Drawing.Size(23, 25);
            TSBPropertySave.Text = "Save Data";
            TSBPropertySave.ToolTipText = "Сохранить изменения";
            TSBPropertySave.Click += new System.EventHandler(toolStripButton7_Click);
            // 
            // DGVProp
            // 
            DGVProp.AllowUserToAddRows = false;
            DGVProp.AllowUserToDeleteRows = false;
            DGVProp.AllowUserToResizeColumns = false;
            DGVProp.AllowUserToResizeRows = false;
            DGVProp.AutoGenerateColumns = false;
            DGVProp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVProp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn13,
            Value,
            dataGridViewTextBoxColumn15,
            dataGridViewTextBoxColumn16,
            dataGridViewTextBoxColumn17,
            dataGridViewTextBoxColumn18,
            dataGridViewTextBoxColumn19,
            dataGridViewTextBoxColumn20,
            DGVPropCodeSort,
            dataGridViewTextBoxColumn11,
            dataGridViewTextBoxColumn12});
            DGVProp.DataSource = refPropertyBindingSource;
            DGVProp.Dock = System.Windows.Forms.DockStyle.Fill;
            DGVProp.Location = new System.Drawing.Point(0, 0);
            DGVProp.Name = "DGVProp";
            DGVProp.Size = new System.Drawing.Size(807, 247);
            DGVProp.TabIndex = 1;
            DGVProp.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(DGVProp_CellValidating);
            DGVProp.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(DGVProp_RowsAdded);
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.DataPropertyName = "PropName";
            dataGridViewTextBoxColumn13.HeaderText = "Свойство";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn13.Width = 150;
            // 
            // Value
            // 
            Value.DS = null;
            Value.HeaderText = "Значение";
            Value.Name = "Value";
            Value.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            Value.Width = 250;
            // 
            // dataGridViewTextBoxColumn15
            // 
            dataGridViewTextBoxColumn15.DataPropertyName = "ObjectCode";
            dataGridViewTextBoxColumn15.HeaderText = "ObjectCode";
            dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            dataGridViewTextBoxColumn15.Visible = false;
            dataGridViewTextBoxColumn15.Width = 150;
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewTextBoxColumn16.DataPropertyName = "ObjectType";
            dataGridViewTextBoxColumn16.HeaderText = "ObjectType";
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.Visible = false;
            dataGridViewTextBoxColumn16.Width = 150;
            // 
            // dataGridViewTextBoxColumn17
            // 
            dataGridViewTextBoxColumn17.DataPropertyName = "PropValueS";
            dataGridViewTextBoxColumn17.HeaderText = "PropValueS";
            dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            dataGridViewTextBoxColumn17.Visible = false;
            dataGridViewTextBoxColumn17.Width = 400;
            // 
            // dataGridViewTextBoxColumn18
            // 
            dataGridViewTextBoxColumn18.DataPropertyName = "PropValueI";
            dataGridViewTextBoxColumn18.HeaderText = "PropValueI";
            dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            dataGridViewTextBoxColumn18.Visible = false;
            dataGridViewTextBoxColumn18.Width = 150;
            // 
            // dataGridViewTextBoxColumn19
            // 
            dataGridViewTextBoxColumn19.DataPropertyName = "PropValueF";
            dataGridViewTextBoxColumn19.HeaderText = "PropValueF";
            dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            dataGridViewTextBoxColumn19.Visible = false;
            dataGridViewTextBoxColumn19.Width = 400;
            // 
            // dataGridViewTextBoxColumn20
            // 
            dataGridViewTextBoxColumn20.DataPropertyName = "PropValueD";
            dataGridViewTextBoxColumn20.HeaderText = "PropValueD";
            dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            dataGridViewTextBoxColumn20.Visible = false;
            dataGridViewTextBoxColumn20.Width = 150;
            // 
            // DGVPropCodeSort
            // 
            DGVPropCodeSort.DataPropertyName = "PropTypeCode";
            DGVPropCodeSort.HeaderText = "PropTypeCode";
            DGVPropCodeSort.Name = "DGVPropCodeSort";
            DGVPropCodeSort.Visible = false;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.DataPropertyName = "PropCode";
            dataGridViewTextBoxColumn11.HeaderText = "PropCode";
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.Visible = false;
            dataGridViewTextBoxColumn11.Width = 150;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.DataPropertyName = "DateChange";
            dataGridViewTextBoxColumn12.HeaderText = "DateChange";
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.Visible = false;
            dataGridViewTextBoxColumn12.Width = 400;
            // 
            // refPropertyBindingSource
            // 
            refPropertyBindingSource.DataMember = "refProperty";
            refPropertyBindingSource.DataSource = dataSetPribor;
            // 
            // tabPage12
            // 
            tabPage12.Controls.Add(splitContainer10);
            tabPage12.Location = new System.Drawing.Point(4, 22);
            tabPage12.Name = "tabPage12";
            tabPage12.Padding = new System.Windows.Forms.Padding(3);
            tabPage12.Size = new System.Drawing.Size(813, 611);
            tabPage12.TabIndex = 1;
            tabPage12.Text = "Данные";
            tabPage12.UseVisualStyleBackColor = true;
            // 
            // splitContainer10
            // 
            splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer10.Location = new System.Drawing.Point(3, 3);
            splitContainer10.Name = "splitContainer10";
            splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer10.Panel1.Controls.Add(BReadBlank);
            splitContainer10.Panel1.Controls.Add(GBInterval);
            splitContainer10.Panel1.Controls.Add(GBOneDayM);
            splitContainer10.Panel1.Controls.Add(GBPeriod);
            splitContainer10.Panel1.Controls.Add(ExportK20);
            splitContainer10.Panel1.Controls.Add(BExportExel);
            splitContainer10.Panel1.Controls.Add(BReqData);
            splitContainer10.Panel1.Controls.Add(label25);
            splitContainer10.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(splitContainer9_Panel1_Paint);
            splitContainer10.Panel2.Controls.Add(TCDataGraph);
            splitContainer10.Size = new System.Drawing.Size(807, 605);
            splitContainer10.SplitterDistance = 110;
            splitContainer10.SplitterWidth = 6;
            splitContainer10.TabIndex = 1;
            // 
            // BReadBlank
            // 
            BReadBlank.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            BReadBlank.Location = new System.Drawing.Point(539, 61);
            BReadBlank.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            BReadBlank.Name = "BReadBlank";
            BReadBlank.Size = new System.Drawing.Size(136, 35);
            BReadBlank.TabIndex = 15;
            BReadBlank.Text = "Заполнить отсутствующие данные";
            BReadBlank.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BReadBlank.UseVisualStyleBackColor = true;
            BReadBlank.Click += new System.EventHandler(BReadBlank_Click);
            // 
            // GBInterval
            // 
            GBInterval.Controls.Add(TBHoursDataBranch);
            GBInterval.Controls.Add(LShowPeriod);
            GBInterval.Location = new System.Drawing.Point(350, 22);
            GBInterval.Name = "GBInterval";
            GBInterval.Size = new System.Drawing.Size(165, 42);
            GBInterval.TabIndex = 14;
            GBInterval.TabStop = false;
            GBInterval.Text = "Отобразить записи за";
            // 
            // TBHoursDataBranch
            // 
            TBHoursDataBranch.Location = new System.Drawing.Point(27, 19);
            TBHoursDataBranch.Name = "TBHoursDataBranch";
            TBHoursDataBranch.Size = new System.Drawing.Size(70, 20);
            TBHoursDataBranch.TabIndex = 1;
            TBHoursDataBranch.TextChanged += new System.EventHandler(TBHoursDataBranch_TextChanged);
            TBHoursDataBranch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TBHoursDataBranch_KeyPress);
            // 
            // LShowPeriod
            // 
            LShowPeriod.AutoSize = true;
            LShowPeriod.Location = new System.Drawing.Point(109, 22);
            LShowPeriod.Name = "LShowPeriod";
            LShowPeriod.Size = new System.Drawing.Size(36, 13);
            LShowPeriod.TabIndex = 3;
            LShowPeriod.Text = "часов";
            // 
            // GBOneDayM
            // 
            GBOneDayM.Controls.Add(tabControl2);
            GBOneDayM.Location = new System.Drawing.Point(187, 22);
            GBOneDayM.Name = "GBOneDayM";
            GBOneDayM.Size = new System.Drawing.Size(157, 75);
            GBOneDayM.TabIndex = 13;
            GBOneDayM.TabStop = false;
            GBOneDayM.Text = "Отобразить записи за";
            GBOneDayM.Enter += new System.EventHandler(groupBox3_Enter);
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tabPage13);
            tabControl2.Controls.Add(tabPage14);
            tabControl2.Location = new System.Drawing.Point(6, 15);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(137, 54);
            tabControl2.TabIndex = 8;
            // 
            // tabPage13
            // 
            tabPage13.Controls.Add(DTPOneDay);
            tabPage13.Location = new System.Drawing.Point(4, 22);
            tabPage13.Name = "tabPage13";
            tabPage13.Padding = new System.Windows.Forms.Padding(3);
            tabPage13.Size = new System.Drawing.Size(129, 28);
            tabPage13.TabIndex = 1;
            tabPage13.Text = "День";
            tabPage13.UseVisualStyleBackColor = true;
            // 
            // DTPOneDay
            // 
            DTPOneDay.Location = new System.Drawing.Point(6, 4);
            DTPOneDay.Name = "DTPOneDay";
            DTPOneDay.Size = new System.Drawing.Size(120, 20);
            DTPOneDay.TabIndex = 0;
            DTPOneDay.ValueChanged += new System.EventHandler(dateTimePicker3_ValueChanged);
            DTPOneDay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DTPReqDateBeg_KeyPress);
            // 
            // tabPage14
            // 
            tabPage14.Controls.Add(CBMonthSelect);
            tabPage14.Location = new System.Drawing.Point(4, 22);
            tabPage14.Name = "tabPage14";
            tabPage14.Padding = new System.Windows.Forms.Padding(3);
            tabPage14.Size = new System.Drawing.Size(129, 28);
            tabPage14.TabIndex = 2;
            tabPage14.Text = "Месяц";
            tabPage14.UseVisualStyleBackColor = true;
            // 
            // CBMonthSelect
            // 
            CBMonthSelect.FormattingEnabled = true;
            CBMonthSelect.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            CBMonthSelect.Location = new System.Drawing.Point(6, 3);
            CBMonthSelect.Name = "CBMonthSelect";
            CBMonthSelect.Size = new System.Drawing.Size(122, 21);
            CBMonthSelect.TabIndex = 1;
            CBMonthSelect.SelectedIndexChanged += new System.EventHandler(comboBox4_SelectedIndexChanged);
            CBMonthSelect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DTPReqDateBeg_KeyPress);
            // 
            // GBPeriod
            // 
            GBPeriod.Controls.Add(DTPReqDateBeg);
            GBPeriod.Controls.Add(label17);
            GBPeriod.Controls.Add(DTPReqDateEnd);
            GBPeriod.Controls.Add(label24);
            GBPeriod.ForeColor = System.Drawing.Color.Black;
            GBPeriod.Location = new System.Drawing.Point(7, 22);
            GBPeriod.Name = "GBPeriod";
            GBPeriod.Size = new System.Drawing.Size(174, 75);
            GBPeriod.TabIndex = 12;
            GBPeriod.TabStop = false;
            GBPeriod.Text = "Отобразить записи";
            // 
            // DTPReqDateBeg
            // 
            DTPReqDateBeg.Location = new System.Drawing.Point(34, 19);
            DTPReqDateBeg.Name = "DTPReqDateBeg";
            DTPReqDateBeg.Size = new System.Drawing.Size(134, 20);
            DTPReqDateBeg.TabIndex = 4;
            DTPReqDateBeg.ValueChanged += new System.EventHandler(DTPReqDateBeg_ValueChanged);
            DTPReqDateBeg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DTPReqDateBeg_KeyPress);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(10, 23);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(13, 13);
            label17.TabIndex = 6;
            label17.Text = "c";
            // 
            // DTPReqDateEnd
            // 
            DTPReqDateEnd.Location = new System.Drawing.Point(35, 45);
            DTPReqDateEnd.Name = "DTPReqDateEnd";
            DTPReqDateEnd.Size = new System.Drawing.Size(133, 20);
            DTPReqDateEnd.TabIndex = 5;
            DTPReqDateEnd.ValueChanged += new System.EventHandler(DTPReqDateBeg_ValueChanged);
            DTPReqDateEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DTPReqDateBeg_KeyPress);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(4, 49);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(19, 13);
            label24.TabIndex = 7;
            label24.Text = "по";
            // 
            // ExportK20
            // 
            ExportK20.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            ExportK20.Location = new System.Drawing.Point(667, 63);
            ExportK20.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            ExportK20.Name = "ExportK20";
            ExportK20.Size = new System.Drawing.Size(39, 31);
            ExportK20.TabIndex = 11;
            ExportK20.Text = "Экспорт в K20";
            ExportK20.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ExportK20.UseVisualStyleBackColor = true;
            ExportK20.Visible = false;
            // 
            // BExportExel
            // 
            BExportExel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            BExportExel.Location = new System.Drawing.Point(539, 28);
            BExportExel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            BExportExel.Name = "BExportExel";
            BExportExel.Size = new System.Drawing.Size(136, 29);
            BExportExel.TabIndex = 10;
            BExportExel.Text = "Экспорт в Exel";
            BExportExel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BExportExel.UseVisualStyleBackColor = true;
            BExportExel.Click += new System.EventHandler(BExportExel_Click);
            // 
            // BReqData
            // 
            BReqData.Image = ((System.Drawing.Image)(resources.GetObject("BReqData.Image")));
            BReqData.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            BReqData.Location = new System.Drawing.Point(350, 66);
            BReqData.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            BReqData.Name = "BReqData";
            BReqData.Size = new System.Drawing.Size(165, 31);
            BReqData.TabIndex = 2;
            BReqData.Text = "Получить";
            BReqData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BReqData.UseVisualStyleBackColor = true;
            BReqData.Click += new System.EventHandler(BReqData_Click);
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(3, 2);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(341, 13);
            label25.TabIndex = 0;
            label25.Text = "Для показа данных выберите период и нажмите кнопку получить";
            // 
            // TCDataGraph
            // 
            TCDataGraph.Controls.Add(tabPage2);
            TCDataGraph.Controls.Add(tabPage10);
            TCDataGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            TCDataGraph.Location = new System.Drawing.Point(0, 0);
            TCDataGraph.Name = "TCDataGraph";
            TCDataGraph.SelectedIndex = 0;
            TCDataGraph.Size = new System.Drawing.Size(805, 487);
            TCDataGraph.TabIndex = 2;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(DGVDataBranch);
            tabPage2.Controls.Add(GBLegend);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(797, 461);
            tabPage2.TabIndex = 0;
            tabPage2.Text = "Данные";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // DGVDataBranch
            // 
            DGVDataBranch.AllowUserToAddRows = false;
            DGVDataBranch.AllowUserToDeleteRows = false;
            DGVDataBranch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVDataBranch.Dock = System.Windows.Forms.DockStyle.Fill;
            DGVDataBranch.Location = new System.Drawing.Point(3, 3);
            DGVDataBranch.Name = "DGVDataBranch";
            DGVDataBranch.ReadOnly = true;
            DGVDataBranch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DGVDataBranch.Size = new System.Drawing.Size(791, 398);
            DGVDataBranch.TabIndex = 2;
            DGVDataBranch.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(DGVDataBranch_ColumnWidthChanged);
            // 
            // GBLegend
            // 
            GBLegend.Controls.Add(label35);
            GBLegend.Controls.Add(label34);
            GBLegend.Controls.Add(label27);
            GBLegend.Controls.Add(label26);
            GBLegend.Controls.Add(label11);
            GBLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            GBLegend.Location = new System.Drawing.Point(3, 401);
            GBLegend.Name = "GBLegend";
            GBLegend.Size = new System.Drawing.Size(791, 57);
            GBLegend.TabIndex = 17;
            GBLegend.TabStop = false;
            GBLegend.Text = "Легенда";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(356, 35);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(174, 13);
            label35.TabIndex = 4;
            label35.Text = "Er - аппаратная ошибка прибора;";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(6, 35);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(350, 13);
            label34.TabIndex = 3;
            label34.Text = "Ar - физическое состояние теплоносителя не ссотв. конфигурации;";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(354, 16);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(159, 13);
            label27.TabIndex = 2;
            label27.Text = "Min - выход за нижний предел";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(169, 16);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(168, 13);
            label26.TabIndex = 1;
            label26.Text = "Max-  выход за верхний предел;";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(6, 16);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(139, 13);
            label11.TabIndex = 0;
            label11.Text = "Ilg-некорректно настроен;";
            // 
            // tabPage10
            // 
            tabPage10.Controls.Add(splitContainer12);
            tabPage10.Location = new System.Drawing.Point(4, 22);
            tabPage10.Name = "tabPage10";
            tabPage10.Padding = new System.Windows.Forms.Padding(3);
            tabPage10.Size = new System.Drawing.Size(797, 461);
            tabPage10.TabIndex = 1;
            tabPage10.Text = "Графики";
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // splitContainer12
            // 
            splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer12.Location = new System.Drawing.Point(3, 3);
            splitContainer12.Name = "splitContainer12";
            splitContainer12.Panel1.Controls.Add(LVPlots);
            splitContainer12.Panel2.Controls.Add(plotSurface2D1);
            splitContainer12.Size = new System.Drawing.Size(791, 455);
            splitContainer12.SplitterDistance = 248;
            splitContainer12.SplitterWidth = 6;
            splitContainer12.TabIndex = 2;
            // 
            // LVPlots
            // 
            LVPlots.CheckBoxes = true;
            LVPlots.Dock = System.Windows.Forms.DockStyle.Fill;
            LVPlots.LargeImageList = imageList1;
            LVPlots.Location = new System.Drawing.Point(0, 0);
            LVPlots.Name = "LVPlots";
            LVPlots.Size = new System.Drawing.Size(244, 451);
            LVPlots.SmallImageList = imageList1;
            LVPlots.TabIndex = 2;
            LVPlots.UseCompatibleStateImageBehavior = false;
            LVPlots.View = System.Windows.Forms.View.List;
            LVPlots.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(LVPlots_ItemChecked);
            LVPlots.Click += new System.EventHandler(LVPlots_Click);
            // 
            // plotSurface2D1
            // 
            plotSurface2D1.AutoScaleAutoGeneratedAxes = false;
            plotSurface2D1.AutoScaleTitle = true;
            plotSurface2D1.BackColor = System.Drawing.SystemColors.Info;
            plotSurface2D1.DateTimeToolTip = false;
            plotSurface2D1.Dock = System.Windows.Forms.DockStyle.Fill;
            plotSurface2D1.Legend = null;
            plotSurface2D1.LegendZOrder = -1;
            plotSurface2D1.Location = new System.Drawing.Point(0, 0);
            plotSurface2D1.Name = "plotSurface2D1";
            plotSurface2D1.RightMenu = null;
            plotSurface2D1.ShowCoordinates = false;
            plotSurface2D1.Size = new System.Drawing.Size(533, 451);
            plotSurface2D1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            plotSurface2D1.TabIndex = 1;
            plotSurface2D1.Text = "plotSurface2D1";
            plotSurface2D1.Title = "График";
            plotSurface2D1.TitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            plotSurface2D1.XAxis1 = null;
            plotSurface2D1.XAxis2 = null;
            plotSurface2D1.YAxis1 = null;
            plotSurface2D1.YAxis2 = null;
            // 
            // PageBransRep
            // 
            PageBransRep.Controls.Add(GBReport);
            PageBransRep.Location = new System.Drawing.Point(4, 22);
            PageBransRep.Name = "PageBransRep";
            PageBransRep.Padding = new System.Windows.Forms.Padding(3);
            PageBransRep.Size = new System.Drawing.Size(813, 611);
            PageBransRep.TabIndex = 2;
            PageBransRep.Text = "Отчеты";
            PageBransRep.UseVisualStyleBackColor = true;
            // 
            // GBReport
            // 
            GBReport.Controls.Add(groupBox3);
            GBReport.Controls.Add(panel2);
            GBReport.Controls.Add(BStandTempl);
            GBReport.Controls.Add(BSelectTemplate);
            GBReport.Controls.Add(BPrintCur);
            GBReport.Controls.Add(BEditReport);
            GBReport.Controls.Add(BApplyReport);
            GBReport.Controls.Add(label22);
            GBReport.Controls.Add(label16);
            GBReport.Controls.Add(label13);
            GBReport.Controls.Add(DTPEnd);
            GBReport.Controls.Add(DTPBeg);
            GBReport.Controls.Add(BRepBranch);
            GBReport.Location = new System.Drawing.Point(6, 6);
            GBReport.Name = "GBReport";
            GBReport.Size = new System.Drawing.Size(640, 457);
            GBReport.TabIndex = 14;
            GBReport.TabStop = false;
            GBReport.Text = "Отчеты для архивов";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(RBFillCurr);
            groupBox3.Controls.Add(RBFillAveOne);
            groupBox3.Controls.Add(RBNotFill);
            groupBox3.Location = new System.Drawing.Point(364, 105);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(270, 111);
            groupBox3.TabIndex = 28;
            groupBox3.TabStop = false;
            groupBox3.Text = "Заполнение недостающего интервала усредненными значениями параметров";
            // 
            // RBFillCurr
            // 
            RBFillCurr.AutoSize = true;
            RBFillCurr.Location = new System.Drawing.Point(17, 83);
            RBFillCurr.Name = "RBFillCurr";
            RBFillCurr.Size = new System.Drawing.Size(196, 17);
            RBFillCurr.TabIndex = 2;
            RBFillCurr.TabStop = true;
            RBFillCurr.Text = "Рассчитанными для каждой даты";
            RBFillCurr.UseVisualStyleBackColor = true;
            // 
            // RBFillAveOne
            // 
            RBFillAveOne.AutoSize = true;
            RBFillAveOne.Location = new System.Drawing.Point(17, 60);
            RBFillAveOne.Name = "RBFillAveOne";
            RBFillAveOne.Size = new System.Drawing.Size(154, 17);
            RBFillAveOne.TabIndex = 1;
            RBFillAveOne.TabStop = true;
            RBFillAveOne.Text = "Рассчитанными один раз";
            RBFillAveOne.UseVisualStyleBackColor = true;
            // 
            // RBNotFill
            // 
            RBNotFill.AutoSize = true;
            RBNotFill.Location = new System.Drawing.Point(17, 37);
            RBNotFill.Name = "RBNotFill";
            RBNotFill.Size = new System.Drawing.Size(95, 17);
            RBNotFill.TabIndex = 0;
            RBNotFill.TabStop = true;
            RBNotFill.Text = "Не заполнять";
            RBNotFill.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel2.Controls.Add(LReport3);
            panel2.Controls.Add(LReport1);
            panel2.Controls.Add(LReport2);
            panel2.Controls.Add(RBReport3);
            panel2.Controls.Add(RBReport2);
            panel2.Controls.Add(RBReport1);
            panel2.Location = new System.Drawing.Point(1, 32);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(637, 66);
            panel2.TabIndex = 27;
            // 
            // LReport3
            // 
            LReport3.AutoSize = true;
            LReport3.Location = new System.Drawing.Point(22, 43);
            LReport3.Name = "LReport3";
            LReport3.Size = new System.Drawing.Size(77, 13);
            LReport3.TabIndex = 31;
            LReport3.Text = "Не назначено";
            // 
            // LReport1
            // 
            LReport1.AutoSize = true;
            LReport1.Location = new System.Drawing.Point(22, 5);
            LReport1.Name = "LReport1";
            LReport1.Size = new System.Drawing.Size(77, 13);
            LReport1.TabIndex = 30;
            LReport1.Text = "Не назначено";
            // 
            // LReport2
            // 
            LReport2.AutoSize = true;
            LReport2.Location = new System.Drawing.Point(22, 24);
            LReport2.Name = "LReport2";
            LReport2.Size = new System.Drawing.Size(77, 13);
            LReport2.TabIndex = 29;
            LReport2.Text = "Не назначено";
            // 
            // RBReport3
            // 
            RBReport3.AutoSize = true;
            RBReport3.Location = new System.Drawing.Point(173, 41);
            RBReport3.Name = "RBReport3";
            RBReport3.Size = new System.Drawing.Size(89, 17);
            RBReport3.TabIndex = 28;
            RBReport3.TabStop = true;
            RBReport3.Text = "Не назначен";
            RBReport3.UseVisualStyleBackColor = true;
            // 
            // RBReport2
            // 
            RBReport2.AutoSize = true;
            RBReport2.Location = new System.Drawing.Point(173, 22);
            RBReport2.Name = "RBReport2";
            RBReport2.Size = new System.Drawing.Size(89, 17);
            RBReport2.TabIndex = 27;
            RBReport2.TabStop = true;
            RBReport2.Text = "Не назначен";
            RBReport2.UseVisualStyleBackColor = true;
            // 
            // RBReport1
            // 
            RBReport1.AutoSize = true;
            RBReport1.Location = new System.Drawing.Point(173, 3);
            RBReport1.Name = "RBReport1";
            RBReport1.Size = new System.Drawing.Size(89, 17);
            RBReport1.TabIndex = 26;
            RBReport1.TabStop = true;
            RBReport1.Text = "Не назначен";
            RBReport1.UseVisualStyleBackColor = true;
            RBReport1.CheckedChanged += new System.EventHandler(RBReport1_CheckedChanged);
            // 
            // BStandTempl
            // 
            BStandTempl.Location = new System.Drawing.Point(9, 177);
            BStandTempl.Name = "BStandTempl";
            BStandTempl.Size = new System.Drawing.Size(340, 28);
            BStandTempl.TabIndex = 25;
            BStandTempl.Text = "Автоматическое создание шаблона";
            BStandTempl.UseVisualStyleBackColor = true;
            BStandTempl.Click += new System.EventHandler(BStandTempl_Click);
            // 
            // BSelectTemplate
            // 
            BSelectTemplate.Location = new System.Drawing.Point(9, 143);
            BSelectTemplate.Name = "BSelectTemplate";
            BSelectTemplate.Size = new System.Drawing.Size(340, 28);
            BSelectTemplate.TabIndex = 24;
            BSelectTemplate.Text = "Выбрать  шаблон из списка";
            BSelectTemplate.UseVisualStyleBackColor = true;
            BSelectTemplate.Click += new System.EventHandler(BSelectTemplate_Click);
            // 
            // BPrintCur
            // 
            BPrintCur.Location = new System.Drawing.Point(9, 368);
            BPrintCur.Name = "BPrintCur";
            BPrintCur.Size = new System.Drawing.Size(340, 30);
            BPrintCur.TabIndex = 23;
            BPrintCur.Text = "Печать последних считанных значений";
            BPrintCur.UseVisualStyleBackColor = true;
            // 
            // BEditReport
            // 
            BEditReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            BEditReport.Location = new System.Drawing.Point(9, 211);
            BEditReport.Name = "BEditReport";
            BEditReport.Size = new System.Drawing.Size(340, 35);
            BEditReport.TabIndex = 22;
            BEditReport.Text = "Редактировать шаблон";
            BEditReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BEditReport.UseVisualStyleBackColor = true;
            BEditReport.Click += new System.EventHandler(BEditReport_Click);
            // 
            // BApplyReport
            // 
            BApplyReport.Location = new System.Drawing.Point(9, 108);
            BApplyReport.Name = "BApplyReport";
            BApplyReport.Size = new System.Drawing.Size(340, 28);
            BApplyReport.TabIndex = 21;
            BApplyReport.Text = "Назначить шаблон";
            BApplyReport.UseVisualStyleBackColor = true;
            BApplyReport.Click += new System.EventHandler(BApplyReport_Click);
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(6, 16);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(114, 13);
            label22.TabIndex = 19;
            label22.Text = "Назначенные отчеты";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(179, 259);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(38, 13);
            label16.TabIndex = 18;
            label16.Text = "Конец";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(3, 259);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(44, 13);
            label13.TabIndex = 17;
            label13.Text = "Начало";
            // 
            // DTPEnd
            // 
            DTPEnd.Location = new System.Drawing.Point(182, 275);
            DTPEnd.Name = "DTPEnd";
            DTPEnd.Size = new System.Drawing.Size(167, 20);
            DTPEnd.TabIndex = 16;
            // 
            // DTPBeg
            // 
            DTPBeg.Location = new System.Drawing.Point(3, 275);
            DTPBeg.Name = "DTPBeg";
            DTPBeg.Size = new System.Drawing.Size(173, 20);
            DTPBeg.TabIndex = 15;
            // 
            // BRepBranch
            // 
            BRepBranch.Location = new System.Drawing.Point(9, 325);
            BRepBranch.Name = "BRepBranch";
            BRepBranch.Size = new System.Drawing.Size(340, 37);
            BRepBranch.TabIndex = 14;
            BRepBranch.Text = "Печать отчета";
            BRepBranch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BRepBranch.UseVisualStyleBackColor = true;
            BRepBranch.Click += new System.EventHandler(BReport_Click);
            // 
            // ProgressTimer
            // 
            ProgressTimer.Interval = 50;
            ProgressTimer.Tick += new System.EventHandler(ProgressTimer_Tick);
            // 
            // TimerStatus
            // 
            TimerStatus.Interval = 2000;
            TimerStatus.Tick += new System.EventHandler(TimerStatus_Tick);
            // 
            // calendarColumn1
            // 
            calendarColumn1.DataPropertyName = "BeginTime";
            dataGridViewCellStyle12.Format = "T";
            calendarColumn1.DefaultCellStyle = dataGridViewCellStyle12;
            calendarColumn1.HeaderText = "Начало";
            calendarColumn1.Name = "calendarColumn1";
            calendarColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            calendarColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // calendarColumn2
            // 
            calendarColumn2.DataPropertyName = "EndTime";
            dataGridViewCellStyle13.Format = "T";
            calendarColumn2.DefaultCellStyle = dataGridViewCellStyle13;
            calendarColumn2.HeaderText = "Конец";
            calendarColumn2.Name = "calendarColumn2";
            calendarColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            calendarColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewUTPropertyColumn1
            // 
            dataGridViewUTPropertyColumn1.DS = null;
            dataGridViewUTPropertyColumn1.HeaderText = "Значение";
            dataGridViewUTPropertyColumn1.Name = "dataGridViewUTPropertyColumn1";
            dataGridViewUTPropertyColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewUTPropertyColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewUTPropertyColumn1.Width = 250;
            // 
            // dDataBindingSource1
            // 
            dDataBindingSource1.DataMember = "DData";
            dDataBindingSource1.DataSource = dataSetBase;
            // 
            // dataSetBase
            // 
            dataSetBase.DataSetName = "DataSetBase";
            dataSetBase.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataBindingSource
            // 
            dataBindingSource.DataMember = "Data";
            dataBindingSource.DataSource = dataSetBase;
            // 
            // dDataBindingSource
            // 
            dDataBindingSource.DataMember = "DData";
            dDataBindingSource.DataSource = dataSetBase;
            // 
            // tPriborRaspBindingSource
            // 
            tPriborRaspBindingSource.DataSource = dataSetBase;
            tPriborRaspBindingSource.Position = 0;
            // 
            // dataTableAdapter
            // 
            dataTableAdapter.ClearBeforeFill = true;
            // 
            // dTPriborDataBindingSource
            // 
            dTPriborDataBindingSource.DataMember = "DTPriborData";
            dTPriborDataBindingSource.DataSource = dataSetBase;
            // 
            // tableAdapterManager1
            // 
            tableAdapterManager1.BackupDataSetBeforeUpdate = false;
            tableAdapterManager1.Data1TableAdapter = null;
            tableAdapterManager1.DataTableAdapter = dataTableAdapter;
            tableAdapterManager1.DDataTableAdapter = null;
            tableAdapterManager1.ItemsTableAdapter = null;
            tableAdapterManager1.refLinkTableAdapter = null;
            tableAdapterManager1.refPropertyTypeComboTableAdapter = null;
            tableAdapterManager1.refPropertyTypeTableAdapter = null;
            tableAdapterManager1.TextDataTableAdapter = null;
            tableAdapterManager1.TProjectPropsTableAdapter = null;
            tableAdapterManager1.TTreePropTableAdapter = null;
            tableAdapterManager1.TTreeTableAdapter = null;
            tableAdapterManager1.UpdateOrder = OPCClient.DataSets.DataSetBaseTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // refPropertyTypeBindingSource1
            // 
            refPropertyTypeBindingSource1.DataSource = tPriborRaspBindingSource;
            refPropertyTypeBindingSource1.Position = 0;
            // 
            // refPropertyTableAdapter
            // 
            refPropertyTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            tableAdapterManager.BackupDataSetBeforeUpdate = false;
            tableAdapterManager.DBProjectListTA = null;
            tableAdapterManager.refParamTagsTableAdapter = null;
            tableAdapterManager.refParamTransTableAdapter = null;
            tableAdapterManager.refPriborTableAdapter = null;
            tableAdapterManager.refPropertyTableAdapter = refPropertyTableAdapter;
            tableAdapterManager.refPropertyTypeComboTableAdapter = null;
            tableAdapterManager.refPropertyTypeTableAdapter = null;
            tableAdapterManager.TConfigHistoryTableAdapter = null;
            tableAdapterManager.TListReportTableAdapter = null;
            tableAdapterManager.TPriborRaspTableAdapter = null;
            tableAdapterManager.UpdateOrder = OPCClient.DataSets.DataSetPriborTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // refPropertyTypeTableAdapter
            // 
            refPropertyTypeTableAdapter.ClearBeforeFill = true;
            // 
            // tPriborRaspTableAdapter1
            // 
            tPriborRaspTableAdapter1.ClearBeforeFill = true;
            // 
            // dDataTableAdapter
            // 
            dDataTableAdapter.ClearBeforeFill = true;
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = dataSetBase;
            bindingSource1.Position = 0;
            // 
            // calendarColumn3
            // 
            calendarColumn3.DataPropertyName = "BeginTime";
            dataGridViewCellStyle14.Format = "T";
            calendarColumn3.DefaultCellStyle = dataGridViewCellStyle14;
            calendarColumn3.HeaderText = "Начало";
            calendarColumn3.Name = "calendarColumn3";
            calendarColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            calendarColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // calendarColumn4
            // 
            calendarColumn4.DataPropertyName = "EndTime";
            dataGridViewCellStyle15.Format = "T";
            calendarColumn4.DefaultCellStyle = dataGridViewCellStyle15;
            calendarColumn4.HeaderText = "Конец";
            calendarColumn4.Name = "calendarColumn4";
            calendarColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            calendarColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewUTPropertyColumn2
            // 
            dataGridViewUTPropertyColumn2.DS = null;
            dataGridViewUTPropertyColumn2.HeaderText = "Значение";
            dataGridViewUTPropertyColumn2.Name = "dataGridViewUTPropertyColumn2";
            dataGridViewUTPropertyColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewUTPropertyColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewUTPropertyColumn2.Width = 250;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "Время";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "Время получения";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.HeaderText = "Значение";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 150;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.HeaderText = "Статус";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.Width = 120;
            // 
            // calendarColumn5
            // 
            calendarColumn5.DataPropertyName = "BeginTime";
            dataGridViewCellStyle16.Format = "T";
            calendarColumn5.DefaultCellStyle = dataGridViewCellStyle16;
            calendarColumn5.HeaderText = "Начало";
            calendarColumn5.Name = "calendarColumn5";
            calendarColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            calendarColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // calendarColumn6
            // 
            calendarColumn6.DataPropertyName = "EndTime";
            dataGridViewCellStyle17.Format = "T";
            calendarColumn6.DefaultCellStyle = dataGridViewCellStyle17;
            calendarColumn6.HeaderText = "Конец";
            calendarColumn6.Name = "calendarColumn6";
            calendarColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            calendarColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn21
            // 
            dataGridViewTextBoxColumn21.DataPropertyName = "PropName";
            dataGridViewTextBoxColumn21.HeaderText = "PropName";
            dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            dataGridViewTextBoxColumn21.Visible = false;
            dataGridViewTextBoxColumn21.Width = 120;
            // 
            // dataGridViewTextBoxColumn22
            // 
            dataGridViewTextBoxColumn22.DataPropertyName = "PropCode";
            dataGridViewTextBoxColumn22.HeaderText = "PropCode";
            dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            dataGridViewTextBoxColumn22.Visible = false;
            dataGridViewTextBoxColumn22.Width = 150;
            // 
            // dataGridViewUTPropertyColumn3
            // 
            dataGridViewUTPropertyColumn3.DS = null;
            dataGridViewUTPropertyColumn3.HeaderText = "Значение";
            dataGridViewUTPropertyColumn3.Name = "dataGridViewUTPropertyColumn3";
            dataGridViewUTPropertyColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewUTPropertyColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewUTPropertyColumn3.Width = 250;
            // 
            // dataGridViewTextBoxColumn23
            // 
            dataGridViewTextBoxColumn23.DataPropertyName = "DateChange";
            dataGridViewTextBoxColumn23.HeaderText = "DateChange";
            dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            dataGridViewTextBoxColumn23.Visible = false;
            dataGridViewTextBoxColumn23.Width = 400;
            // 
            // dataGridViewTextBoxColumn24
            // 
            dataGridViewTextBoxColumn24.DataPropertyName = "PropTypeCode";
            dataGridViewTextBoxColumn24.HeaderText = "PropTypeCode";
            dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            dataGridViewTextBoxColumn24.Visible = false;
            dataGridViewTextBoxColumn24.Width = 150;
            // 
            // dataGridViewTextBoxColumn25
            // 
            dataGridViewTextBoxColumn25.DataPropertyName = "ObjectCode";
            dataGridViewTextBoxColumn25.HeaderText = "ObjectCode";
            dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            dataGridViewTextBoxColumn25.Visible = false;
            // 
            // dataGridViewTextBoxColumn26
            // 
            dataGridViewTextBoxColumn26.DataPropertyName = "ObjectType";
            dataGridViewTextBoxColumn26.HeaderText = "ObjectType";
            dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            dataGridViewTextBoxColumn26.Visible = false;
            // 
            // dataGridViewTextBoxColumn27
            // 
            dataGridViewTextBoxColumn27.DataPropertyName = "PropValueS";
            dataGridViewTextBoxColumn27.HeaderText = "PropValueS";
            dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            dataGridViewTextBoxColumn27.Visible = false;
            // 
            // dataGridViewTextBoxColumn28
            // 
            dataGridViewTextBoxColumn28.DataPropertyName = "PropValueI";
            dataGridViewTextBoxColumn28.HeaderText = "PropValueI";
            dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            dataGridViewTextBoxColumn28.Visible = false;
            // 
            // dataGridViewTextBoxColumn29
            // 
            dataGridViewTextBoxColumn29.DataPropertyName = "PropValueF";
            dataGridViewTextBoxColumn29.HeaderText = "PropValueF";
            dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            dataGridViewTextBoxColumn29.Visible = false;
            // 
            // dataGridViewTextBoxColumn30
            // 
            dataGridViewTextBoxColumn30.DataPropertyName = "PropValueD";
            dataGridViewTextBoxColumn30.HeaderText = "PropValueD";
            dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            dataGridViewTextBoxColumn30.Visible = false;
            // 
            // refPropertyTypeTableAdapter1
            // 
            refPropertyTypeTableAdapter1.ClearBeforeFill = true;
            // 
            // FormOPCProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 673);
            this.Controls.Add(splitContainer1);
            this.Name = "FormOPCProject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Окно проекта";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.MinimumSizeChanged += new System.EventHandler(FormOPCProject_MinimumSizeChanged);
            this.Load += new System.EventHandler(FormOPCProject_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormOPCProject_FormClosing);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            TCCom.ResumeLayout(false);
            PageBase.ResumeLayout(false);
            TCDataBase.ResumeLayout(false);
            PageQuery.ResumeLayout(false);
            PageQuery.PerformLayout();
            TPParam.ResumeLayout(false);
            TPParam.PerformLayout();
            PageTag.ResumeLayout(false);
            TCTag.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            PageTagDAData.ResumeLayout(false);
            splitContainer9.Panel1.ResumeLayout(false);
            splitContainer9.Panel1.PerformLayout();
            splitContainer9.Panel2.ResumeLayout(false);
            splitContainer9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DGVDataTag)).EndInit();
            PageComp.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            tabPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dataGridView3)).EndInit();
            PageServerDA.ResumeLayout(false);
            TCDAServer.ResumeLayout(false);
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            PageConfig.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            splitContainer3.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            splitContainer4.ResumeLayout(false);
            PageServerHDA.ResumeLayout(false);
            TCHDAServer.ResumeLayout(false);
            PageProp.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DGVHDALastTime)).EndInit();
            PageConfigHDA.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel2.ResumeLayout(false);
            splitContainer5.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel2.ResumeLayout(false);
            splitContainer6.ResumeLayout(false);
            PageReport.ResumeLayout(false);
            PageReport.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            PageProject.ResumeLayout(false);
            TCProject.ResumeLayout(false);
            PageProjProp.ResumeLayout(false);
            PageProjProp.PerformLayout();
            PageProjRead.ResumeLayout(false);
            splitContainer14.Panel1.ResumeLayout(false);
            splitContainer14.Panel2.ResumeLayout(false);
            splitContainer14.Panel2.PerformLayout();
            splitContainer14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DGVProjRead)).EndInit();
            PageVed.ResumeLayout(false);
            splitContainer15.Panel1.ResumeLayout(false);
            splitContainer15.Panel2.ResumeLayout(false);
            splitContainer15.Panel2.PerformLayout();
            splitContainer15.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            PageBranch.ResumeLayout(false);
            TCBranch.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            splitContainer7.Panel1.ResumeLayout(false);
            splitContainer7.Panel2.ResumeLayout(false);
            splitContainer7.ResumeLayout(false);
            splitContainer11.Panel1.ResumeLayout(false);
            splitContainer11.Panel1.PerformLayout();
            splitContainer11.Panel2.ResumeLayout(false);
            splitContainer11.Panel2.PerformLayout();
            splitContainer11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DGVLastDataTime)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(PBoxInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tPriborRaspDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tPriborRaspBindingSource8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataSetPribor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(BNPriborRasp)).EndInit();
            BNPriborRasp.ResumeLayout(false);
            BNPriborRasp.PerformLayout();
            splitContainer8.Panel1.ResumeLayout(false);
            splitContainer8.Panel1.PerformLayout();
            splitContainer8.Panel2.ResumeLayout(false);
            splitContainer8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(refPropertyTypeBindingNavigator)).EndInit();
            refPropertyTypeBindingNavigator.ResumeLayout(false);
            refPropertyTypeBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(refPropertyTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DGVProp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(refPropertyBindingSource)).EndInit();
            tabPage12.ResumeLayout(false);
            splitContainer10.Panel1.ResumeLayout(false);
            splitContainer10.Panel1.PerformLayout();
            splitContainer10.Panel2.ResumeLayout(false);
            splitContainer10.ResumeLayout(false);
            GBInterval.ResumeLayout(false);
            GBInterval.PerformLayout();
            GBOneDayM.ResumeLayout(false);
            tabControl2.ResumeLayout(false);
            tabPage13.ResumeLayout(false);
            tabPage14.ResumeLayout(false);
            GBPeriod.ResumeLayout(false);
            GBPeriod.PerformLayout();
            TCDataGraph.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DGVDataBranch)).EndInit();
            GBLegend.ResumeLayout(false);
            GBLegend.PerformLayout();
            tabPage10.ResumeLayout(false);
            splitContainer12.Panel1.ResumeLayout(false);
            splitContainer12.Panel2.ResumeLayout(false);
            splitContainer12.ResumeLayout(false);
            PageBransRep.ResumeLayout(false);
            GBReport.ResumeLayout(false);
            GBReport.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dDataBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataSetBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tPriborRaspBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dTPriborDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(refPropertyTypeBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
