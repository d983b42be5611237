/*
 * Holds one open project: a tree of TreeNode elements whose TreeData tags are loaded from and
 * saved to a Jet database, the OPC DA and HDA server wrappers keyed by element index, and a
 * separate report database. The constructor builds the form, table adapters, timers and log, then
 * calls InitProject; ReadProject rebuilds the tree, and the Start, ReadOne, ReadCurPrb and
 * ReadSelect paths connect servers, register leaf items and begin reads. Server callbacks hand
 * values to AddDAData and AddHDAData, which write through CBase under LockThis, and SaveDataToBase
 * flushes them every minute. Report methods share MParam, NFields and the field strings, so
 * GetItemStruct or BuildReportTable must run before the steps that read them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using Interop.OPCDAHDA;
using OpcRcw.Da;
using System.Threading;
using System.Xml;
using System.IO;
using System.Text;
using System.Globalization;
using System.Data.OleDb;
using OPCClient.DataSets;
using DataSetBaseTableAdapters = OPCClient.DataSets.DataSetBaseTableAdapters;
using DataSetPriborTableAdapters = OPCClient.DataSets.DataSetPriborTableAdapters;
using OPCClient.OPC_Lib;
using System.Diagnostics;
using System.Runtime.InteropServices;
using OPCClient.CommonLib;
using FastReport;


namespace OPCClient.LibUtil
{
    /// <summary>
    /// Класс описывает проект программы
    /// </summary>
    public class ClProject
    {
        /// <summary>
        /// Библиотека проекта
        /// </summary>
        public ProjectLib CProjectLib;

        /// <summary>
        /// Описывает все активные DA
        /// </summary>
        public SortedList<int, OPC_ProjectDA> CArrayDA;              // Список DA-серверов

        /// <summary>
        /// Описывает все активные HDA
        /// </summary>
        public SortedList<int, OPC_ProjectHDA> CArrayHDA;          // Список HD-серверов

        /// <summary>
        /// Текущий активный сервер
        /// </summary>
        public OPC_ProjectHDA MyOPCHDA;

        /// <summary>
        /// Set from the constructor's name argument; SaveProject appends it to CProjectLib.InitPath
        /// when no file name has been given yet.
        /// </summary>
        public string ProjectName;                      // Имя проекта
        /// <summary>
        /// Path of the project's Jet file. The constructor and ReadProject point every connection
        /// string at it, and SaveProject keeps it unless it is given a new name.
        /// </summary>
        public string ProjectFileName;                  // Имя проекта
        /// <summary>
        /// Starts empty; SaveProj only turns a null value into an empty string.
        /// </summary>
        public string NServer;					        // Имя SQL сервера
        /// <summary>
        /// Holds the same path as ProjectFileName once the constructor or ReadProject has run; the
        /// connection strings are built from this field.
        /// </summary>
        public string NDataBase;				        // Имя Базы данных
        public bool BDataBase;
        /// <summary>
        /// False after construction; when true, Stop hides and disposes the mnemo form CFMnemo and
        /// brings the project form back maximized.
        /// </summary>
        public bool BMnemoStart;
        /// <summary>
        /// Reading state: 1 after construction, Stop and StopOneRead, 2 while a read started by
        /// this class runs. SaveProject runs the property-table update on a background thread while
        /// Mode is below 4 and inline otherwise.
        /// </summary>
        public int  Mode;

        /// <summary>
        /// Текущий уровень загрузки из таблиц
        /// </summary>
        public int iLevel;

        /// <summary>
        /// Next element index handed out by ReadTree; each element takes the current value and the
        /// counter moves on. These indexes are the keys of CArrayDA and CArrayHDA.
        /// </summary>
        public int CurMyIndex;					        // Для свойств

        /// <summary>
        /// 0 - Не модифицирован, 1 - Модифицирован
        /// </summary>
        public int ProjectChange;

        /// <summary>
        /// Инкремент для позиции восстановления из БД
        /// </summary>
        int iPos;   

        /// <summary>
        /// Код данных - глобальный
        /// </summary>
        public int MaxDataCode;         

        /// <summary>
        /// Raised by ReadRecurse as linked element codes are met while loading.
        /// </summary>
        public int MaxElemCode;

        /// <summary>
        /// Initialised in InitProject; its RootData becomes the data of the project root and the
        /// parent of the default DA and HDA branches.
        /// </summary>
        TreeLib CTreeLib;

        private XmlWriter CWriter;
        private XmlReader MyXmlR;

        /// <summary>
        /// Project form, created and shown by the constructor. Many methods read its selected node
        /// MyNode, its current data and its buttons, so it must exist before any read or report.
        /// </summary>
        public FormOPCProject CPForm;
        public FormAction CFMnemo;
        public MainForm MyMainForm;
        FormProgress MyFPB;
        /// <summary>
        /// Root of the current-data branch. InitProject replaces the placeholder made in the
        /// constructor, and ReadOPCDA replaces it with each DA element it loads; the start methods
        /// check its child count before starting DA reads.
        /// </summary>
        public TreeNode TopNodeDA;				        // Корневые вершины
        /// <summary>
        /// Root of the archive branch, replaced in the same way by InitProject and ReadOPCHDA.
        /// ReadHDAData takes its server from the MyIndex of this node's data.
        /// </summary>
        public TreeNode TopNodeHDA;				        // Корневые вершины
        public TreeNode TopNode;				        // Корневые вершины
        /// <summary>
        /// Root of the whole tree; SaveTree and UpdateBase start their walks here.
        /// </summary>
        public TreeNode ProjectNode;				    // Главная корневая запись проекта
        /// <summary>
        /// Lookup from DA client handle to element, 50000 slots. StartNode stores each leaf under
        /// its hClientDA and DAReadComplete reads it back by the handle the server reports.
        /// </summary>
        TreeData[] MClients;
        /// <summary>
        /// Next client handle. It starts at 1 and grows by one for each leaf registered by
        /// ReadOPCDAData or ReadOPCHDAData, so DA and HDA items share one sequence; only the
        /// constructor sets it back.
        /// </summary>
        int lClient;
        /// <summary>
        /// Writer for LogWork.txt beside the executable, also handed to CBase. Dispose closes it
        /// and sets it to null; only WriteLog and SaveDataToBase check for null before writing.
        /// </summary>
        StreamWriter CWr;
        public StreamWriter CWrLog;

        public int TransIDDA;   
        public int TransIDHDA; 

        /// <summary>
        /// Data access object for the project file. Its own dataset CBase.CDSBase holds the tree
        /// and link tables read by ReadTree and ReadRecurse, and it stores, closes and flushes
        /// readings.
        /// </summary>
        public AccessBase CBase;

        /// <summary>
        /// Period and node last shown by DoGetDataBranch; ReadNullBlank relies on these three to
        /// know which stored series to scan for gaps.
        /// </summary>
        public DateTime CurShowBeg;
        public DateTime CurShowEnd;
        public TreeNode CurShowNode;
        /// <summary>
        /// A dataset separate from CBase.CDSBase. Its TTreeProp table is the one read by ReadOPCDA,
        /// ReadOPCHDA, ReadBranch and GetPropInt and saved by SaveUpdateTables; its Data, DData and
        /// TextData tables are refilled for every series read in views and reports.
        /// </summary>
        DataSetBase CDSBase;
        DataSetBaseTableAdapters.QueriesTableAdapter CQueriesTA;
        DataSetBaseTableAdapters.TProjectPropsTableAdapter CTProjectPropTA;
        DataSetBaseTableAdapters.TTreePropTableAdapter CTTreePropTA;
        DataSetBaseTableAdapters.DataTableAdapter CTDataTA;
        DataSetBaseTableAdapters.DDataTableAdapter CTDDataTA;

        DataSetBaseTableAdapters.TextDataTableAdapter CDataTextTA;

        /// <summary>
        /// Device reference data: refProperty gives the extra display text and report properties,
        /// refPropertyType the report columns of PropRep, and TPriborRasp the schedules read by
        /// GetMayStart.
        /// </summary>
        DataSetPribor CDSPribor;
        DataSetPriborTableAdapters.refPropertyTableAdapter CRefPropertyTA;
        DataSetPriborTableAdapters.refPropertyTypeTableAdapter CRefPropertyTypeTA;
        DataSetPriborTableAdapters.TPriborRaspTableAdapter CTPriborRaspTA;

        /// <summary>
        /// Fires every 120000 ms, two minutes, and calls Start; it is created disabled and Stop
        /// turns it off.
        /// </summary>
        public System.Windows.Forms.Timer MyTimerDA;
        /// <summary>
        /// Fires every 60000 ms on the UI thread and calls SaveDataToBase; it is enabled at the end
        /// of the constructor and this class never disables it.
        /// </summary>
        public System.Windows.Forms.Timer MyTimerSave;

        /// <summary>
        /// Guards CBase and the report adapter between the UI thread, the worker threads and server
        /// callbacks. Callers run SleepLock first and then take the lock themselves.
        /// </summary>
        private object LockThis;

        /// <summary>
        /// The last HDA wrapper created by ReadOPCHDA.
        /// </summary>
        public OPC_ProjectHDA CurHDAServer;

        StreamWriter CSWritter;
        BinaryWriter CBWritter;
        StreamReader CSReader;
        int iOffset;
        /// <summary>
        /// Shared cursor: ReadTree uses it as the index of the next TTree row to consume, while
        /// SaveTree counts saved elements with it and the SaveOPC methods key their rows by it.
        /// SaveProject resets it to 0.
        /// </summary>
        int iElemCode;
        /// <summary>
        /// 1 makes InitProject add the default current-data and archive branches; any other value
        /// leaves only the root for ReadProject to fill.
        /// </summary>
        int CreateMode;

        public int BTypeBase = 1;

        /// <summary>
        /// Report or view period. The report methods set both; CreateBlank, GetItemDataCurr and
        /// ReadNullBlank read them.
        /// </summary>
        DateTime DTBeg;
        DateTime DTEnd;
        /// <summary>
        /// In-memory copy of TableReport_Data, filled through CDAReport and written back with its
        /// Update, so its columns follow the table last built by BuildReportTable or DoReportMonth.
        /// </summary>
        DataTable TReport;
        /// <summary>
        /// Adapter on TableReport_Data in the report database. Its insert and update commands come
        /// from a command builder attached in each report method before Update is called.
        /// </summary>
        OleDbDataAdapter CDAReport;
        /// <summary>
        /// Report database connection opened by BuildReportTable and DoReportMonth; DropTable and
        /// BuildTableTitle need it open, and BuildTableTitle closes it at the end.
        /// </summary>
        public OleDbConnection MyConnection;
        double[] MValFields;
        double[] MValIntFields;
        /// <summary>
        /// Column definitions built by GetItemStruct inside BuildReportTable: data columns, _Avg
        /// columns and _Fin summary columns. BuildTableTitle reuses the first two, so it must run
        /// after BuildReportTable for the same node.
        /// </summary>
        string SCmdFields;
        string SFieldsAVG;
        string SFieldsSumm;

        /// <summary>
        /// Number of parameters collected by GetItemStruct, and the shared index into mCodeFields,
        /// MFields and MParam. It is capped at 100, the size those arrays are given.
        /// </summary>
        public int NFields;

        /// <summary>
        /// Database code of each collected parameter in collection order; the view and gap-filling
        /// loops load each series by this code.
        /// </summary>
        int[] mCodeFields;
        /// <summary>
        /// Averaging window and last date with data, set by GetItemData and written into the title
        /// and summary tables by BuildTableTitle.
        /// </summary>
        DateTime CDTAVGBeg;
        DateTime CDTAVGEnd;
        DateTime CDTExistEnd;

        /// <summary>
        /// Parameters of the current view or report. GetItemStruct keeps it in step with NFields,
        /// while GetItemStruct_C appends only unseen names and leaves NFields alone.
        /// </summary>
        public List<RecParam> MParam;
        /// <summary>
        /// Field name and variant type for each collected parameter, indexed like mCodeFields.
        /// </summary>
        FieldRec[] MFields;

        /// <summary>
        /// One RecPlot per numeric column of the last DoGetDataBranch view, cleared before each
        /// fill.
        /// </summary>
        public ArrayList ListPlots;
        /// <summary>
        /// Nodes waiting to be removed from the database; SaveProject deletes their rows with mode
        /// 1 before saving the tree and then empties the list.
        /// </summary>
        public ArrayList MDelNode;
        /// <summary>
        /// Taken from the project form. Read starts call ServerHandle, StopOneRead calls
        /// FTerminateThread and Dispose calls FHideIconTrey, each inside a try.
        /// </summary>
        public IUTConfigServer MyConfig;


        /// <summary>
        /// The three worker threads are created unstarted by the constructor, so IsAlive can be
        /// read at any time. A started Thread cannot be run again, which is why DAApply, HDAApply
        /// and SaveProject make a new object for each run.
        /// </summary>
        public System.Threading.Thread UpdateThread;
        public System.Threading.Thread ReadHDADataThread;
        public System.Threading.Thread SaveThread;

        /// <summary>
        /// Описывает объект FastReport
        /// </summary>
        public FastReport.TfrxReportClass FRep;

        /// <summary>
        /// Hours requested, hours with data and their difference, set by BuildTableTitle and
        /// written into TableReport_Summ.
        /// </summary>
        float ReqRange;
        float ExistRange;
        float ErrorRange;
        float EmptyRange;

        /// <summary>
        /// GetItemDataIntegral clears it before each SeekData call, and SeekData appends every node
        /// name it passes so repeats can be numbered.
        /// </summary>
        ArrayList MOList;       // Копия для поиска одинаковых имен параметров для файла отчета
        ArrayList MRead;
        ArrayList MAdvise;
        ArrayList RHDAList;

        /// <summary>
        /// Written as TimeWorkM by BuildTableTitle; the report methods set it to 0 before filling.
        /// </summary>
        float CWorkM;
        /// <summary>
        /// Loop counters used by SeekData, kept as fields.
        /// </summary>
        int nl, il;


        /// <summary>
        /// Labels indexed by bit number, 32 entries: GetElfErrors and GetItemData append entry m
        /// for each set bit m, and empty entries add nothing.
        /// </summary>
        private string[] SErr = {   "P>max;","P<min;","PErr;","Дог. знач.;","P>max;","P<min;","PErr;","Дог. знач.;"
                                      ,"T>max;","T<min;","ТErr;","","T>max;","T<min;","ТErr;","","V>max;","V<min;","PowErr;","","V>max;","V<min;","PowErr;","","","","Tпод<Тобр;","","","On;","Off;","Err;"};
        // Ошибки КАРАТ-307
        private string[] SErr307 = { "Авария Vmin","Авария Vmax","Авария V","Авария Gvtp","НС Vmin","НС Vmax","НС V","НС G","Авария Tmin","Авария Tmax","Авария T","","НС Tmin","НС Tmax","НС T","",
                                  "Авария Pmin","Авария Pmax","Авария P","","НС Pmin","НС Pmax","НС P","","","","Авария Qgtp","","","","НС Q",""};
        // Ошибки КАРАТ-2001
        public string[] SEKarat2001 = { "llg;", "WrO;","WrA;","WrH;","max;","min;","Er;","","","","","Wo;","","Wa;","","Wh;" };
        /// <summary>
        /// Sixteen labels in bit order; DoGetDataBranch passes this or SEKarat2001 to
        /// GetKaratErrors8, which reaches only the first eight.
        /// </summary>
        public string[] SEKaratM = { "llg;","Max1;","Min1;","Ar1;","llg2;","Max2;","Min2;","Ar2;","llg3;","Max3;","Min3;","Ar3;","llg4;","Max4;","Min4;","Ar4;" };
        /// <summary>
        /// Eight labels read in reverse by GetKaratErrors8: bit m shows entry 7 − m. Example: 0x88
        /// sets bits 3 and 7 and gives "Max;llg;".
        /// </summary>
        public string[] SEKarat2001A = { "llg;", "","","","Max;","Min;","Ar;","Er;" };
        /// <summary>
        /// Same eight-entry reversed layout for the other device family; DoGetDataBranch picks it
        /// from the form's current data full name.
        /// </summary>
        public string[] SEKaratMA = { "llg;","Max;","Min;","Ar;","Er;","","","" };


        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pName">Имя проекта</param>
        public ClProject(string pName, ProjectLib pProjectLib, string FileName, int pCreateMode)
        {
            // Stored first because InitProject, called below, decides from it whether to build the
            // default server branches.
            CreateMode = pCreateMode;
            ProjectName = pName;
            NServer = "";
            NDataBase = "";
            CProjectLib = pProjectLib;
            CTreeLib = new TreeLib();
            Mode = 1;
            CurMyIndex = 1;
            // Placeholder top nodes with data tags, so the top-node fields are never null;
            // InitProject or loading replaces them.
            TopNodeDA= new TreeNode("Устройства");
            TopNodeHDA = new TreeNode("Устройства");
            TreeData TFirstData = new TreeData(this, 1, 1);
            TFirstData.OrigName = TopNodeHDA.Text;
            TFirstData.TechNodes = new ArrayList();
            TFirstData.TechType = 1;
            TopNodeDA.Tag = TFirstData;
      
            TFirstData = new TreeData(this, 1, 1);
            TFirstData.OrigName = TopNodeHDA.Text;
            TopNodeHDA.Tag = TFirstData;
 
            // Handle 0 is never issued, since lClient starts at 1 and only grows.
            MClients = new TreeData[50000];
            lClient = 1;
            MaxDataCode = 0;

            TransIDDA = 0;
            TransIDHDA = 0;


            // Save writes the current settings out before the indexer assignments below; those
            // assignments change the values in memory and reach the file only at a later Save.
            OPCClient.Properties.Settings MyProps = OPCClient.Properties.Settings.Default;
            MyProps.Save();

            NDataBase = FileName;
            ProjectFileName = FileName;
            // All four connection strings point at the same Jet file, so every generated adapter
            // opens the project database.
            MyProps["ConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False";
            MyProps["WorkConnection"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False";
            MyProps["WorkConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False";
            MyProps["UTRempBaseConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False";

            // Created only after the connection strings point at the project file.
            CBase = new AccessBase();
            BMnemoStart = false;

            CDSBase = new DataSetBase();
            CQueriesTA = new DataSetBaseTableAdapters.QueriesTableAdapter();
            CTProjectPropTA = new DataSetBaseTableAdapters.TProjectPropsTableAdapter();
            CTTreePropTA = new DataSetBaseTableAdapters.TTreePropTableAdapter();

            CTDataTA = new DataSetBaseTableAdapters.DataTableAdapter();
            CTDDataTA = new DataSetBaseTableAdapters.DDataTableAdapter();

            CDataTextTA = new DataSetBaseTableAdapters.TextDataTableAdapter();


            CDSPribor = new DataSetPribor();
            CRefPropertyTA = new DataSetPriborTableAdapters.refPropertyTableAdapter();
            CRefPropertyTypeTA = new DataSetPriborTableAdapters.refPropertyTypeTableAdapter();
            CTPriborRaspTA = new DataSetPriborTableAdapters.TPriborRaspTableAdapter();

            // Created disabled; its Tick runs Start.
            MyTimerDA = new System.Windows.Forms.Timer();
            MyTimerDA.Enabled = false;
            MyTimerDA.Interval = 120000;
            MyTimerDA.Tick += new EventHandler(MyTimerDA_Tick);


            // The form must exist before InitProject, which adds nodes through it, and MyConfig is
            // taken from it.
            CPForm = new FormOPCProject();
            CPForm.CurProject = this;
            MyConfig = CPForm.MyConfig;
            CPForm.LMonthVed.Text = CProjectLib.MonthVedPath;
            CPForm.Show();
            // Both server lists must exist before InitProject, because AddDAServer and
            // AddHDAServer add to them.
            CArrayDA = new SortedList<int, OPC_ProjectDA>();
            CArrayHDA = new SortedList<int, OPC_ProjectHDA>();
            CPForm.SetListServersDA(CProjectLib.ServersDA, CProjectLib.ServersDAGuid);
            CPForm.SetListServersHDA(CProjectLib.ServersHDA, CProjectLib.ServersHDAGuid);
            InitProject();
            // Created after InitProject, which takes no lock.
            LockThis = new object();
            iPos = 0;
            // The report database path is read from this adapter's connection, not from the
            // project file.
            CDAReport = new OleDbDataAdapter("SELECT * FROM TableReport_Data", (string)MyProps["DBReportConnectionString"]);
            // База отчетов создается, если ее еще нет
            string SReportFile = CDAReport.SelectCommand.Connection.DataSource;
            if (!File.Exists(SReportFile))
            {
                DBSchema.CreateDatabase(SReportFile, "Report");
            }
            ListPlots = new ArrayList();

            //  Получаем сведения об интерфейсах COM-объекта
            string sGuid = "{B158641B-142F-4459-9708-63DA5916BEA6}";
            Guid CGuid = new Guid(sGuid);
            Type CType = Type.GetTypeFromCLSID(CGuid);

            // Threads are made but not started, so WaitThreads and IsWaitThread can read IsAlive
            // before any run.
            UpdateThread = new Thread(new ThreadStart(UpdateBase));
            SaveThread = new Thread(new ThreadStart(SaveUpdateTables));
            ReadHDADataThread = new Thread(new ThreadStart(ReadHDAData));



            // The log file lives in the executable's folder.
            String DirName = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

            // An existing log below 10000000 bytes is appended to; a larger one is opened empty,
            // so a 12 MB log restarts from zero; a missing log is created.
            if (File.Exists(DirName + @"\LogWork.txt"))
            {
                FileInfo IntFile = new FileInfo(DirName + @"\LogWork.txt");
                if (IntFile.Length < 10000000)
                {
                    CWr = new StreamWriter(DirName + @"\LogWork.txt", true, System.Text.Encoding.Default);
                }
                else
                {
                    CWr = new StreamWriter(DirName + @"\LogWork.txt", false, System.Text.Encoding.Default);
                }
            }
            else
            {
                CWr = new System.IO.StreamWriter(DirName + @"\LogWork.txt", false, System.Text.Encoding.Default);
            }
            
            
            // AutoFlush sends each line to disk as soon as it is written.
            CWr.AutoFlush = true;
            CWr.WriteLine("Log 1.0 - " + System.DateTime.Now.ToString());

            // CBase logs to the same file through this writer.
            CBase.CWr = CWr;

            ProjectChange = 0;
            // The save timer is configured disabled, its handler attached, then enabled, so
            // SaveDataToBase runs every minute on the UI thread from here on.
            MyTimerSave = new System.Windows.Forms.Timer();
            MyTimerSave.Enabled = false;
            MyTimerSave.Interval = 60000;
  
            MyTimerSave.Tick += new System.EventHandler(this.SaveDataToBase);
            MyTimerSave.Enabled = true;
           
            MParam = new List<RecParam>();

            MDelNode = new System.Collections.ArrayList();

            MOList = new System.Collections.ArrayList();

            MRead = new System.Collections.ArrayList();

            MAdvise = new System.Collections.ArrayList();

        }

        public void MyDestructor()
        {

        }

        ~ClProject()
        {
        }


        /// <summary>
        /// Очистка проекта
        /// </summary>
        public void Dispose()
        {
            // Waits for the save, update and HDA-read threads (mode 4) before servers are
            // disconnected and CBase is disposed, so no worker runs on released objects.
            WaitThreads(4);
            int i, j;
            j = CArrayDA.Count;
            // A failure while hiding the tray icon is ignored so the rest of the shutdown still
            // runs.
            try
            {
                MyConfig.FHideIconTrey();
            }
            catch { }
            MyConfig = null;

            // Every DA server is disconnected first, then every HDA server.
            for (i = 0; i < j; i++)
            {
                CArrayDA.Values[i].Disconnect();
            }
            j = CArrayHDA.Count;
            for (i = 0; i < j; i++)
            {
                CArrayHDA.Values[i].Disconnect();
            }
            GC.Collect();
            CPForm.Close();
            CPForm.Dispose();
            CBase.Dispose();

            // Only the first process named OPCDAHDA that is found gets killed.
            Process[] myProcess = Process.GetProcessesByName("OPCDAHDA");
            if (myProcess.Length > 0)
            {
                myProcess[0].Kill();
            }
            // After this the writer is null: WriteLog and SaveDataToBase skip logging, while
            // WriteLogHdr and Stop write to it directly and must not run after Dispose.
            CWr.Close();
            CWr = null;
        }

        /// <summary>
        /// True while any of the three worker threads is still running.
        /// </summary>
        public bool IsWaitThread()
        {
            if (SaveThread.IsAlive || UpdateThread.IsAlive || ReadHDADataThread.IsAlive)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Ожидает окончания выполнения потоков
        /// </summary>
        public void WaitThreads(int pThread)
        {
            // pThread selects what to wait for: 1 the save thread, 2 the update thread, 3 the
            // HDA-read thread, 4 all three in that order. The main form is disabled for each wait
            // and re-enabled in finally, even when the wait throws.
            if (pThread == 1 || pThread == 4)
            {
                if (SaveThread.IsAlive)
                {
                    MyMainForm.Enabled = false;
                    FormWait MyFormWait = new FormWait();
                    WriteLog("Начато ожидание потока");
                    try
                    {
                        MyFormWait.Show();
                        Application.DoEvents();
                        // Join blocks the UI thread; the wait form is painted only by the DoEvents
                        // just before. Because the main form is already disabled, SaveUpdateTables
                        // skips its status-text calls while it is waited on.
                        SaveThread.Join();
                    }
                    finally
                    {
                        MyFormWait.Close();
                        MyMainForm.Enabled = true;
                        WriteLog("Закончено ожидание потока");
                    }
                    MyMainForm.SetStatusText("Завершено");
                }
            }

            if (pThread == 2 || pThread == 4)
            {
                if (UpdateThread.IsAlive)
                {
                    MyMainForm.Enabled = false;
                    FormWait MyFormWait = new FormWait();
                    WriteLog("Начато ожидание потока");
                    try
                    {
                        MyFormWait.Show();
                        Application.DoEvents();
                        // This wait polls every 50 ms and pumps messages, so the wait form keeps
                        // repainting while the thread runs.
                        do
                        {
                            Thread.Sleep(50);
                            Application.DoEvents();
                           
                        } while (UpdateThread.IsAlive);
                    }
                    finally
                    {
                        MyFormWait.Close();
                        MyMainForm.Enabled = true;
                        WriteLog("Закончено ожидание потока");
                    }
                    MyMainForm.SetStatusText("Завершено");

                }
            }

            if (pThread == 3 || pThread == 4)
            {
                if (ReadHDADataThread.IsAlive)
                {
                    MyMainForm.Enabled = false;
                    FormWait MyFormWait = new FormWait();
                    WriteLog("Начато ожидание потока");
                    try
                    {
                        MyFormWait.Show();
                        Application.DoEvents();
                        do
                        {
                            Thread.Sleep(50);
                            Application.DoEvents();
                            
                        } while (ReadHDADataThread.IsAlive);
                    }
                    finally
                    {
                        MyFormWait.Close();
                        MyMainForm.Enabled = true;
                        WriteLog("Закончено ожидание потока");
                    }
                    MyMainForm.SetStatusText("Завершено");
                }
            }
        }

        /// <summary>
        /// Добавлено для обновления текущих параметров
        /// </summary>
        private void MyTimerDA_Tick(Object Sender, EventArgs e)
        {
            // Each tick reruns the whole Start sequence, including its period checks, thread wait
            // and flush.
            Start();
        }


        /// <summary>
        /// Загружает проект из файла
        /// </summary>
        /// <param name="pFileName">Имя файла</param>
        public int ReadProject(string pFileName)
        {
            // Loads a project: points the connection strings at the file, rebuilds the tree from
            // the database, then refreshes the form and the data-code counter. FileInfo.Length
            // throws if the file does not exist, which stops the load before the database is
            // opened.
            ProjectFileName = pFileName;
            System.IO.FileInfo TestFile = new FileInfo(ProjectFileName);
            long coProject = TestFile.Length;

            NDataBase = ProjectFileName;
            OPCClient.Properties.Settings MyProps = OPCClient.Properties.Settings.Default;
            MyProps.Save();

            // During loading this string carries an extra Jet locking-mode option; after loading
            // it is set again without it.
            MyProps["UTRempBaseConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False; Jet OLEDB:Database Locking Mode=1";
            iLevel = 0;
            CPForm.BegUpd();
            // refProperty is filled before the tree walk so lookups into it during loading find
            // their rows.
            CRefPropertyTA.Fill(CDSPribor.refProperty);
            // The root gets fresh data of type 1, which the loaders use as the parent of the first
            // level.
            TreeData TData = new TreeData(this, 1, 0);
            ProjectNode.Tag = TData;
            TData.pNode = ProjectNode;

            // Fills CBase.CDSBase, whose TTree and refLink tables decide which loader runs below.
            CBase.LoadData();

            // With link rows the tree is rebuilt from parent-child links, starting at the first
            // element with ElemType 1; without them ReadTree consumes TTree rows in stored order.
            // If no element has ElemType 1 the tree stays empty.
            if (CBase.CDSBase.refLink.Rows.Count > 0)
            {
                DataRow[] SelRows = CBase.CDSBase.TTree.Select("ElemType = 1");
                if (SelRows.Length > 0)
                {
                    TData.ElemCode = (int)SelRows[0]["ElemCode"];
                    TData.TypeReq = 3;
                    TData.ReadListProp();
                    ReadRecurse(TData);
                }
            }
            else
            {
                ReadTree(ref ProjectNode);
            }

            CPForm.EndUpd();

            // Settings are saved first, then all four connection strings are set back to the plain
            // form.
            MyProps.Save();
            MyProps["ConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False";
            MyProps["WorkConnection"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False";
            MyProps["WorkConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False";
            MyProps["UTRempBaseConnectionString"] = "Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=" + NDataBase + ";Persist Security Info=False";
            CPForm.BaseInit();
            CBase.CheckExProcs();
            CPForm.CalcCountPrb();

            // MaxDataCode ends one above the larger of the form's maximum and the loaded value, so
            // the next GetDataCode(-1) issues an unused code. Example: a loaded 40 and a form
            // maximum of 57 give 58.
            int iMax = CPForm.GetMaxCode();
            if (iMax > MaxDataCode) MaxDataCode = iMax;
            MaxDataCode++;

            // Selects the first root node and the project page, so the form opens on the project.
            CPForm.TWTreeMain.Select();
            CPForm.TWTreeMain.SelectedNode = CPForm.TWTreeMain.Nodes[0];
            CPForm.MyNode = CPForm.TWTreeMain.Nodes[0];
            CPForm.TCCom.SelectedIndex = CPForm.TCCom.TabPages.IndexOf(CPForm.PageProject);

            return (0);
        }

        /// <summary>
        /// Сохраняет проект по указанному имени
        /// </summary>
        /// <param name="pFileName">Имя файла для сохранения проекта</param>
        public int SaveProject(string pFileName)
        {
            // All workers are waited for before the datasets are touched.
            WaitThreads(4);
            // SaveTree counts elements from zero again.
            iElemCode = 0;
            CDSBase.TProjectProps.Clear();

            WriteLog("Начато сохранение проекта");

            // File name chosen in order: the argument if not empty, else the current name, else
            // InitPath plus ProjectName, with no extension added.
            if (pFileName != "")
            {
                ProjectFileName = pFileName;
            }
            else
            if (ProjectFileName == "")
            {
                ProjectFileName = CProjectLib.InitPath + ProjectName;
            }

            MyMainForm.Text = "Карат Экспресс 3 - " + Path.GetFileNameWithoutExtension(ProjectFileName);                     

            // Deletions queued in MDelNode are applied first with mode 1, which removes tree,
            // property and link rows but not stored values. The list is then cleared so nothing is
            // deleted twice.
            int i = MDelNode.Count;

            for(int j=0; j < i; j++)
            {
                TreeNode TSaveNode = (TreeNode)MDelNode[j];
                RemoveNodeBase(TSaveNode, 1);
            }

            MDelNode.Clear();

            iLevel = 0;
            WriteLog("Cохраняем дерево");
            // Each element writes itself to CBase while SaveTree walks the tree.
            SaveTree(ProjectNode);
            
            // With Mode 1 or 2, the values this class sets, the property update runs on a new
            // SaveThread unless one is still running; from Mode 4 up it runs inline.
            if (Mode < 4)
            {
                if (!SaveThread.IsAlive)
                {                  
                    
                    SaveThread = new Thread(new ThreadStart(SaveUpdateTables));
                    SaveThread.Start();
                   
                }
            }
            else
            {
                SaveUpdateTables();
            }

            // The change flag is cleared even while the background update may still be writing.
            ProjectChange = 0;
            WriteLog("Проект сохранен - выходим из процедуры");

            return (0);
        }

        /// <summary>
        /// После сохранения карты
        /// </summary>
        public void SaveUpdateTables()
        {
            // Pushes the pending changes of CDSBase.TTreeProp through its adapter. Status text is
            // shown only while the main form is enabled, which keeps it quiet during WaitThreads.
            if (MyMainForm.Enabled) MyMainForm.SetStatusText("Идет обработка");
            CTTreePropTA.Update(CDSBase.TTreeProp);
            if (MyMainForm.Enabled) MyMainForm.SetStatusText("Завершено");
        }

        public int SaveProjectToBase()
        {
            return (0);
        }

        /// <summary>
        /// Saves in pre-order: the node first, then its children, taken from the visible Nodes when
        /// TechType is 1 and from the hidden TechNodes list otherwise. A node without data shows a
        /// message and its subtree is skipped.
        /// </summary>
        private void SaveTree(TreeNode pNode)
        {
            TreeData MyData = (TreeData)pNode.Tag;
            if (MyData == null)
            {
                System.Windows.Forms.MessageBox.Show("Ошибка при сохранении элемента " + pNode.Text, "Сообщение программы", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            iElemCode++;
            MyData.SaveTree(CBase);

            // iLevel only grows here, so after a save it holds the number of nodes visited, not
            // the depth.
            iLevel++;
            int i;
            int j;

            if (MyData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = MyData.TechNodes.Count;
            }

            for (i = 0; i < j; i++)
            {
                TreeNode TempNode;
                if (MyData.TechType == 1)
                {
                    TempNode = pNode.Nodes[i];
                }
                else
                {
                    TempNode = (TreeNode)MyData.TechNodes[i];
                }
                SaveTree(TempNode);
            }
        }

        /// <summary>
        /// Only replaces null server and database names with empty strings.
        /// </summary>
        private void SaveProj(TreeData pData)
        {
            if (NServer == null) NServer = "";
            if (NDataBase == null) NDataBase = "";
        }

        /// <summary>
        /// Writes six TTreeProp rows keyed by iElemCode and property type: types 1 to 5, then 9.
        /// ReadOPCDA reads the first five back by position after sorting on the type, so the
        /// numbering must stay continuous.
        /// </summary>
        private void SaveOPCDA(TreeData pData)
        {
            DataRow NProp;
            NProp = CDSBase.TTreeProp.NewRow();
            NProp["ElemCode"] = iElemCode;
            NProp["ElemPropType"] = 1;
            NProp["ElemPropValueS"] = CArrayDA[pData.MyIndex].ServerName;
            CDSBase.TTreeProp.Rows.Add(NProp);

            NProp = CDSBase.TTreeProp.NewRow();
            NProp["ElemCode"] = iElemCode;
            NProp["ElemPropType"] = 2;
            NProp["ElemPropValueS"] = CArrayDA[pData.MyIndex].sGuid;
            CDSBase.TTreeProp.Rows.Add(NProp);

            NProp = CDSBase.TTreeProp.NewRow();
            NProp["ElemCode"] = iElemCode;
            NProp["ElemPropType"] = 3;
            // The period goes into the float column; ReadOPCDA turns it back into an integer with
            // Convert.ToInt32.
            NProp["ElemPropValueF"] = CArrayDA[pData.MyIndex].FullPeriod;
            CDSBase.TTreeProp.Rows.Add(NProp);

            NProp = CDSBase.TTreeProp.NewRow();
            NProp["ElemCode"] = iElemCode;
            NProp["ElemPropType"] = 4;
            NProp["ElemPropValueS"] = pData.OPCHead;
            CDSBase.TTreeProp.Rows.Add(NProp);

            NProp = CDSBase.TTreeProp.NewRow();
            NProp["ElemCode"] = iElemCode;
            NProp["ElemPropType"] = 5;
            NProp["ElemPropValueS"] = pData.ProjHead;
            CDSBase.TTreeProp.Rows.Add(NProp);

            NProp = CDSBase.TTreeProp.NewRow();
            NProp["ElemCode"] = iElemCode;
            NProp["ElemPropType"] = 9;
            NProp["ElemPropValueI"] = pData.TechType;
            CDSBase.TTreeProp.Rows.Add(NProp);

        }

        /// <summary>
        /// Writes nine rows, types 1 to 9, for the HDA server under iElemCode. ReadOPCHDA finds
        /// types 1 to 5 by key but takes 6 to 8 by positions 5 to 7, so all nine must be present.
        /// </summary>
        private void SaveOPCHDA(TreeData pData)
        {
            DataRow NProp;
            NProp = CDSBase.TTreeProp.NewRow();
            NProp["ElemCode"] = iElemCode;
            NProp["ElemPropType"] = 1;
            NProp["ElemPropValueS"] = CArrayHDA[pData.MyIndex].ServerName;
            CDSBase.TTreeProp.Rows.Add(NProp);


                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 2;
                NProp["ElemPropValueS"] = CArrayHDA[pData.MyIndex].sGuid;
                CDSBase.TTreeProp.Rows.Add(NProp);

                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 3;
                NProp["ElemPropValueI"] = CArrayHDA[pData.MyIndex].FirstIntervalHour;
                CDSBase.TTreeProp.Rows.Add(NProp);

                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 4;
                NProp["ElemPropValueI"] = CArrayHDA[pData.MyIndex].FirstIntervalDay;
                CDSBase.TTreeProp.Rows.Add(NProp);

                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 5;
                NProp["ElemPropValueI"] = CArrayHDA[pData.MyIndex].FirstIntervalMonth;
                CDSBase.TTreeProp.Rows.Add(NProp);

                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 6;
                NProp["ElemPropValueI"] = CArrayHDA[pData.MyIndex].AdvisePeriod;
                CDSBase.TTreeProp.Rows.Add(NProp);

                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 7;
                NProp["ElemPropValueS"] = pData.OPCHead;
                CDSBase.TTreeProp.Rows.Add(NProp);

                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 8;
                NProp["ElemPropValueS"] = pData.ProjHead;
                CDSBase.TTreeProp.Rows.Add(NProp);

                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 9;
                NProp["ElemPropValueI"] = pData.TechType;
                CDSBase.TTreeProp.Rows.Add(NProp);
        }

        /// <summary>
        /// Elements with archive type 128 store no rows; others store the report name (1), the data
        /// code (2) and TechType (9), the layout ReadBranch reads back by position.
        /// </summary>
        private void SaveBranch(TreeData pData)
        {
            if (pData.TypeArh != 128)
            {
                DataRow NProp;
                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 1;
                NProp["ElemPropValueS"] = pData.SReport1;
                CDSBase.TTreeProp.Rows.Add(NProp);


                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 2;
                NProp["ElemPropValueI"] = pData.DataCode;
                CDSBase.TTreeProp.Rows.Add(NProp);

                NProp = CDSBase.TTreeProp.NewRow();
                NProp["ElemCode"] = iElemCode;
                NProp["ElemPropType"] = 9;
                NProp["ElemPropValueI"] = pData.TechType;
                CDSBase.TTreeProp.Rows.Add(NProp);

            }

        }

        /// <summary>
        /// Метод для рекурсивного обхода и построения дерева проекта в самом начале
        /// </summary>
        /// <param name="pNode">Текущий узел для начала</param>
        private void ReadTree(ref TreeNode pNode)
        {
            // Rebuilds the tree from TTree rows in pre-order: the row at iElemCode describes this
            // node and its NodesCount children follow one after another. Example: rows A(2), B(0),
            // C(1), D(0) give A the children B and C, and C the child D.
            iPos++;
            if (iPos > 100)
            {
                iPos = 0;
            }

            iLevel++;
            int i, j, CType, CReqType, CArhType;
            TreeNode BranchNode;

            // When the rows run out the method returns without changes, so a child node already
            // added for a missing row keeps whatever AddSimpNode gave it.
            if (CBase.CDSBase.TTree.Rows.Count > iElemCode)
            {
                pNode.Text = (String)CBase.CDSBase.TTree.Rows[iElemCode]["ElemName"];


                j = (int)CBase.CDSBase.TTree.Rows[iElemCode]["NodesCount"];
                CType = (int)CBase.CDSBase.TTree.Rows[iElemCode]["ElemType"];
                CReqType = (int)CBase.CDSBase.TTree.Rows[iElemCode]["ReqType"];
                CArhType = (int)CBase.CDSBase.TTree.Rows[iElemCode]["ArhType"];

                // TechType is forced to 1 before ReadProps; the child loop reads it afterwards, so
                // ReadProps decides whether children become visible nodes or hidden TechNodes.
                TreeData TFirstData = new TreeData(this, CType, 0);
                TFirstData.ElemCode = (int)CBase.CDSBase.TTree.Rows[iElemCode]["ElemCode"];
                TFirstData.TypeReq = CReqType;
                TFirstData.TypeArh = CArhType;
                TFirstData.TechNodes = new ArrayList();
                TFirstData.TechType = 1;
                TFirstData.OrigName = pNode.Text;
                TFirstData.bAddLink = 1;
                TFirstData.pNode = pNode;
                TFirstData.MyIndex = CurMyIndex;
                CurMyIndex++;



                // The node named "Устройства" gets no parent. A node with no tree parent, such as
                // the project root, takes the data still in its own tag, which ReadProject set
                // before calling in.
                if (pNode.Text != "Устройства")
                {
                    if (pNode.Parent == null)
                    {
                        TFirstData.PParent = (TreeData)pNode.Tag;
                    }
                    else
                    {
                        TFirstData.PParent = (TreeData)pNode.Parent.Tag;
                    }
                }
                TFirstData.ReadProps();
                // The extra display text is shown only for type 5 with archive type 10 and a
                // non-empty value.
                if (CType == 5 && TFirstData.TypeArh == 10 && TFirstData.AddDisplay != "")
                {
                    pNode.Text += " (" + TFirstData.AddDisplay + ")";
                }

                pNode.Tag = TFirstData;

                iElemCode++;

                // Visible children are added through the form; hidden ones go into TechNodes,
                // tagged with this node's data until the recursive call replaces the tag.
                for (i = 0; i < j; i++)
                {
                    if (TFirstData.TechType == 1)
                    {
                        BranchNode = CPForm.AddSimpNode(pNode, "Node");
                    }
                    else
                    {
                        BranchNode = new TreeNode();
                        TFirstData.TechNodes.Add(BranchNode);
                        BranchNode.Tag = TFirstData;
                    }
                    ReadTree(ref BranchNode);
                }
            }
        }

        /// <summary>
        /// Метод рекурсивного вызова при чтении базы данных
        /// </summary>
        /// <param name="pData">Данные рекурсивного дерева</param>
        private void ReadRecurse(TreeData pData)
        {
            // Builds children from refLink rows whose ObjectMainCode is this element's code,
            // looking each child up in TTree by its code; links to missing TTree rows are skipped.
            // Recursion is depth-first, so a child's whole subtree is built before its next
            // sibling.
            int i, j, ElemCode, CType;
            string CName;
            TreeData MyTreeData;
            TreeNode MyTreeNode;

            DataRow[] SelRows = CBase.CDSBase.refLink.Select("ObjectMainCode = " + pData.ElemCode);
            j = SelRows.Length;

            for (i = 0; i < j; i++)
            {
                ElemCode = (int)SelRows[i]["ObjectSubCode"];
                if (ElemCode > MaxElemCode) MaxElemCode = ElemCode + 1;
                DataRow TreeRow = CBase.CDSBase.TTree.FindByElemCode(ElemCode);
                
                if (TreeRow != null)
                {
                    CType = (int)TreeRow["ElemType"];
                    if (Convert.IsDBNull(TreeRow["ElemName"]))
                    {
                        // A null name is shown as "Empty".
                        CName = "Empty";
                    }
                    else
                    {
                        CName = (String)TreeRow["ElemName"];
                    }
                    // Type 0 in the table means the child takes its parent's type.
                    if (CType == 0)
                    {
                        CType = pData.Type;
                    }
	                MyTreeData = new TreeData(this, CType, 0);
                    
                    MyTreeData.PParent = pData;
                    MyTreeData.ElemCode = ElemCode;
                    MyTreeData.TypeArh = (int)TreeRow["ArhType"];
                    MyTreeData.TypeReq = (int)TreeRow["ReqType"];
    
                    if (pData.TechType == 1)
                    {
                        MyTreeNode = CPForm.AddSimpNode(pData.pNode, CName);
                    }
                    else
                    {
                        MyTreeNode = new TreeNode();
                        pData.TechNodes.Add(MyTreeNode);
                        MyTreeNode.Tag = MyTreeData;
                    }
                    if (CType == 5 && MyTreeData.TypeArh == 10 && MyTreeData.AddDisplay != "")
                    {
                            MyTreeNode.Text += " (" + MyTreeData.AddDisplay + ")";
                    }
                    // The plain name replaces any text set above, so the display suffix that stays
                    // is the one added after ReadProps.
                    MyTreeNode.Text = CName;
                    MyTreeNode.Tag = MyTreeData;
                    MyTreeData.pNode = MyTreeNode;
                    MyTreeData.OrigName = MyTreeNode.Text;
                    // Only types 5 and 6 get a dotted FullName built from the parent's, e.g.
                    // parent "A" and child "T1" give "A.T1".
                    if (CType == 5 || CType ==6)
                    {
                        MyTreeData.FullName = pData.FullName + "." + MyTreeData.OrigName;
                    }
                    MyTreeData.ReadProps();

                    if (CType == 5 && MyTreeData.TypeArh == 10 && MyTreeData.AddDisplay != "")
                    {
                        MyTreeNode.Text += " (" + MyTreeData.AddDisplay + ")";
                    }
                    ReadRecurse(MyTreeData);
                }
            }
            // Once all children are in place, the visible children of type 3 and 4 nodes are
            // sorted.
            if (pData.Type == 4 || pData.Type== 3)
            {
                if (pData.TechType == 1)
                {
                    pData.SortNodes();
                }
            }
        }

        /// <summary>
        /// Прочитать свойства OPCDA
        /// </summary>
        /// <param name="pData">""</param>
        private void ReadOPCDA(TreeData pData)
        {
            // Creates the DA wrapper for this element and makes this node TopNodeDA.
            pData.pNode.ImageIndex = 17;
            pData.pNode.SelectedImageIndex = 17;
            pData.TypeReq = 2;

            object oVal;

            OPC_ProjectDA pDAServer = new OPC_ProjectDA();
            pDAServer.pNode = pData.pNode;
            pDAServer.ServerName = pData.pNode.Text;
            pDAServer.CurProject = this;
            // SortedList.Add throws if this MyIndex is already present.
            CArrayDA.Add(pData.MyIndex, pDAServer);
            TopNodeDA = pData.pNode;

            // Property rows are sorted by type and read by position: rows 0 to 4 must be types 1
            // to 5, as SaveOPCDA writes them.
            DataRow[] TreeRows = CDSBase.TTreeProp.Select("ElemCode = " + pData.ElemCode.ToString(), "ElemPropType");

            if (TreeRows.Length > 0)
            {
                oVal = TreeRows[0]["ElemPropValueS"];
                if (!Convert.IsDBNull(oVal))
                {
                    CArrayDA[pData.MyIndex].ServerName = (string)oVal;
                }

                oVal = TreeRows[1]["ElemPropValueS"];
                if (!Convert.IsDBNull(oVal))
                {
                    CArrayDA[pData.MyIndex].sGuid = (string) oVal;
                }

                oVal = TreeRows[2]["ElemPropValueF"];
                if (!Convert.IsDBNull(oVal))
                {
                    CArrayDA[pData.MyIndex].FullPeriod = Convert.ToInt32(oVal);
                }

                oVal = TreeRows[3]["ElemPropValueS"];
                if (!Convert.IsDBNull(oVal))
                {
                    pData.OPCHead = (string)oVal;
                }

                oVal = TreeRows[4]["ElemPropValueS"];
                if (!Convert.IsDBNull(oVal))
                {
                    pData.ProjHead = (string)oVal;
                }
                // TechType defaults to 1 when type 9 is absent.
                pData.TechType = GetPropInt(pData.ElemCode, 9, 1);
            }
        }

        /// <summary>
        /// Creates and registers the HDA wrapper under MyIndex and makes it CurHDAServer;
        /// TopNodeHDA becomes this node even when no property rows exist.
        /// </summary>
        private void ReadOPCHDA(TreeData pData)
        {
            pData.pNode.ImageIndex = 67;
            pData.pNode.SelectedImageIndex = 67;
            pData.TypeReq = 3;
            object oVal;

            OPC_ProjectHDA pHDAServer = new OPC_ProjectHDA();

            pHDAServer.pNode = pData.pNode;
            pHDAServer.CurProject = this;
            CurHDAServer = pHDAServer;
            CArrayHDA.Add(pData.MyIndex, pHDAServer);
            
            DataRow[] TreeRows = CDSBase.TTreeProp.Select("ElemCode = " + pData.ElemCode.ToString(), "ElemPropType");

            if (TreeRows.Length > 0)
            {
                // Types 1 to 5 are looked up by key, so a missing one just leaves the wrapper's
                // default.
                DataRow MyRow = CDSBase.TTreeProp.FindByElemCodeElemPropType(pData.ElemCode, 1);
                if (MyRow != null)
                {
                    oVal = MyRow["ElemPropValueS"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        CArrayHDA[pData.MyIndex].ServerName = (string)oVal;
                    }
                }

                MyRow = CDSBase.TTreeProp.FindByElemCodeElemPropType(pData.ElemCode, 2);
                if (MyRow != null)
                {
                    oVal = MyRow["ElemPropValueS"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        pHDAServer.sGuid = (string)oVal;
                    }
                }

                MyRow = CDSBase.TTreeProp.FindByElemCodeElemPropType(pData.ElemCode, 3);
                if (MyRow != null)
                {
                    oVal = MyRow["ElemPropValueI"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        pHDAServer.FirstIntervalHour = (int)oVal;
                        
                    }
                }

                MyRow = CDSBase.TTreeProp.FindByElemCodeElemPropType(pData.ElemCode, 4);
                if (MyRow != null)
                {
                    oVal = MyRow["ElemPropValueI"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        pHDAServer.FirstIntervalDay = (int)oVal;

                    }
                }

                MyRow = CDSBase.TTreeProp.FindByElemCodeElemPropType(pData.ElemCode, 5);
                if (MyRow != null)
                {
                    oVal = MyRow["ElemPropValueI"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        pHDAServer.FirstIntervalMonth = (int)oVal;
                    }
                }

                // Types 6 to 8 are read by position, which needs every earlier row to exist.
                oVal = TreeRows[5]["ElemPropValueI"];
                if (!Convert.IsDBNull(oVal))
                {
                    pHDAServer.AdvisePeriod = (int)oVal;
                }

                oVal = TreeRows[6]["ElemPropValueS"];
                if (!Convert.IsDBNull(oVal))
                {
                    pData.OPCHead = (string)oVal;
                }

                oVal = TreeRows[7]["ElemPropValueS"];
                if (!Convert.IsDBNull(oVal))
                {
                    pData.ProjHead = (string)oVal;
                }
                // The stored project head is replaced by the parent's text and this node's text,
                // e.g. "P" and "Архивные данные" give "P.Архивные данные"; the node must have a
                // tree parent.
                pData.ProjHead = pData.pNode.Parent.Text + "." + pData.pNode.Text;
                pData.TechType = GetPropInt(pData.ElemCode, 9, 1);
            }
            TopNodeHDA = pData.pNode;
        }

        /// <summary>
        /// Integer property lookup by element and type in CDSBase.TTreeProp: a missing row and a
        /// null value both return NoValue. Example: GetPropInt(code, 10, -1) gives -1 for an item
        /// never registered.
        /// </summary>
        private int GetPropInt(int pElemCode, int pPropType, int NoValue)
        {
            object PropValue;
            DataRow TreeRow = CDSBase.TTreeProp.FindByElemCodeElemPropType(pElemCode, pPropType);
            if (TreeRow != null)
            {
                PropValue = TreeRow["ElemPropValueI"];
                if (!Convert.IsDBNull(PropValue))
                {
                    return (int)PropValue;
                }
                else
                {
                    return NoValue;
                }
            }

            return NoValue;

        }

        /// <summary>
        /// Описывает рекурсивный алгоритм для чтения бренча
        /// </summary>
        /// <param name="pData">Описывает текущую ветвь</param>
        private void ReadBranch(TreeData pData)
        {
            // Needs PParent set. FullName joins the parent's FullName and this node's text, or is
            // just the text when the parent has none.
            if (pData.PParent.FullName != null)
            {
                pData.FullName = pData.PParent.FullName + "." + pData.pNode.Text;
            }
            else
            {
                pData.FullName = pData.pNode.Text;
            }

            pData.pNode.ImageIndex = 77;
            pData.pNode.SelectedImageIndex = 83;
            // Both heads are inherited from the parent.
            pData.ProjHead = pData.PParent.ProjHead;
            pData.OPCHead = pData.PParent.OPCHead;
            object oVal;

            if (pData.TypeArh != 128)
            {
                DataRow[] RepRows = CDSBase.TTreeProp.Select("ElemCode = " + pData.ElemCode.ToString(), "ElemPropType");
                
                if (RepRows.Length > 0)
                {
                    oVal = RepRows[0]["ElemPropValueS"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        pData.SReport1 = (String)oVal;
                    }

                    // A stored data code raises MaxDataCode above itself; a missing one takes the
                    // next free code. Example: MaxDataCode 12 and a stored 15 give 16; a null then
                    // gets 16 and MaxDataCode becomes 17.
                    oVal = RepRows[1]["ElemPropValueI"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        pData.DataCode = (int)oVal;
                        if (pData.DataCode >= MaxDataCode)
                            MaxDataCode = pData.DataCode + 1;
                    }
                    else
                    {
                        pData.DataCode = MaxDataCode;
                        MaxDataCode++;
                    }

                    pData.TechType = GetPropInt(pData.ElemCode, 9, 1);
                }

            }
            
            // For archive type 10 the extra display text is property type 1 of the object with
            // this data code, or empty when absent or null; refProperty must have been filled.
            if (pData.TypeArh == 10)
            {
                DataRow[] UsRows = CDSPribor.refProperty.Select("ObjectCode = " + pData.DataCode + " AND PropTypeCode = 1");
                if (UsRows.Length > 0)
                {
                    oVal = UsRows[0]["PropValueS"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        pData.AddDisplay = (string)oVal;
                    }
                    else
                    {
                        pData.AddDisplay = "";
                    }

                }
                else
                {
                    pData.AddDisplay =  "";
                }

            }
        }

        /// <summary>Описывает рекурсивный алгоритм для чтения item'а
        /// <param name="pData">Описывает текущий item</param>
        /// </summary>
        private void ReadItem(TreeData pData)
        {
            // Item data comes from properties: 1 the variant type (default 0), 9 TechType (default
            // 1), 10 the database code (default -1, which UpdateItem treats as not yet
            // registered).
            if (pData.PParent.FullName != null)
            {
                pData.FullName = pData.PParent.FullName + "." + pData.pNode.Text;
            }
            else
            {
                pData.FullName = pData.pNode.Text;
            }
            pData.VarType = GetPropInt(pData.ElemCode, 1, 0);
            pData.TechType = GetPropInt(pData.ElemCode, 9, 1);
            pData.DBCode = GetPropInt(pData.ElemCode, 10, -1);
          

            // нужно для удаления из базы
            pData.FullName = pData.PParent.FullName + "." + pData.pNode.Text;

            pData.pNode.ImageIndex = 61;
            pData.pNode.SelectedImageIndex = 61;
            // Request type and both heads are inherited from the parent, so an item follows its
            // branch's DA or HDA kind.
            pData.TypeReq = pData.PParent.TypeReq;
            pData.ProjHead = pData.PParent.ProjHead;
            pData.OPCHead = pData.PParent.OPCHead;
        }

        /// <summary>
        /// Добавляем OPC(2) объект
        /// </summary>
        /// <param name="pDAServer">OPC-сервер</param>
        /// <param name="pNode">Вершина текущая</param>
        public void ReadOPCDAData(OPC_ProjectDA pDAServer, TreeNode pNode)
        {
            // Registers each leaf below pNode with the DA server, item id OPCHead + '.' +
            // FullName, with the next client handle. Example: OPCHead "H" and FullName "A.B" give
            // "H.A.B".
            TreeNode BranchNode;

            TreeData MyData = (TreeData)pNode.Tag;

            int i, j;
            if (MyData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = MyData.TechNodes.Count;
            }
           
            if (j > 0)
            {
                for (i = 0; i < j; i++)
                {

                    if (MyData.TechType == 1)
                    {
                        BranchNode = pNode.Nodes[i];
                    }
                    else
                    {
                        BranchNode = (TreeNode)MyData.TechNodes[i];
                    }

                    ReadOPCDAData(pDAServer, BranchNode);
                }
            }
            else
            {
                
                
                OPCITEMRESULT CItemVal;

                string sGlobalName = MyData.OPCHead + '.' + MyData.FullName;
                OpcRcw.Da.OPCITEMDEF[] opcItems = new OpcRcw.Da.OPCITEMDEF[1];
                // Items are added with bActive 0, inactive.
                opcItems[0].bActive = 0;
                opcItems[0].hClient = lClient;
                opcItems[0].szItemID = sGlobalName;
                pDAServer.AddItem(sGlobalName, opcItems, out CItemVal);

                // The server handle and canonical type returned by AddItem are kept on the
                // element; VarType then decides how DAReadComplete and AddDAData treat values.
                MyData.hServerDA = CItemVal.hServer;
                MyData.VarType = CItemVal.vtCanonicalDataType;
                MyData.hClientDA = lClient;
                
                // Each registered leaf consumes one client handle.
                lClient++;
            }
        }

        /// <summary>
        /// Starts ReadHDAData on a new thread above normal priority; a finished Thread object
        /// cannot be started again, so one is made per run.
        /// </summary>
        public void HDAApply()
        {
            ReadHDADataThread = new Thread(new ThreadStart(ReadHDAData));
            ReadHDADataThread.Priority = ThreadPriority.AboveNormal;
            ReadHDADataThread.Start();
        }

        /// <summary>
        /// Same for UpdateBase, which gives every leaf a database code.
        /// </summary>
        public void DAApply()
        {
            UpdateThread = new Thread(new ThreadStart(UpdateBase));
            UpdateThread.Priority = ThreadPriority.AboveNormal;
            UpdateThread.Start();
        }

        /// <summary>
        /// Background job: reads attributes for every archive leaf (mode 1), disconnects, then
        /// registers database codes through BegUpdate and UpdateBase.
        /// </summary>
        private void ReadHDAData()
        {
            if (MyMainForm.Enabled) MyMainForm.SetStatusText("Идет обработка");

            TreeData MyTD = (TreeData)TopNodeHDA.Tag;
            // The server is taken by the MyIndex of TopNodeHDA's data.
            OPC_ProjectHDA pHDAServer = CArrayHDA[MyTD.MyIndex];
            pHDAServer.BeginAsyncRead();

            ReadOPCHDAData(pHDAServer, TopNodeHDA, 1);
            CArrayHDA[MyTD.MyIndex].Disconnect();
            
            BegUpdate();
            UpdateBase();

            if (MyMainForm.Enabled) MyMainForm.SetStatusText("Завершено");


        }

        /// <summary>
        /// Метод описывает загрузку в библиотеку
        /// </summary>
        /// <param name="pHDAServer">Сервер обращения</param>
        /// <param name="pNode">текущая вершина</param>
        public void ReadOPCHDAData(OPC_ProjectHDA pHDAServer, TreeNode pNode, int pMode)
        {
            // Resolves server handles for every leaf below pNode. pMode 1 also reads item
            // attributes synchronously; other modes only resolve handles.
            TreeNode BranchNode;

            TreeData MyData = (TreeData)pNode.Tag;

            int i, j;
            if(MyData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = MyData.TechNodes.Count;
            }
            
            if (j > 0)
            {
                for (i = 0; i < j; i++)
                {
                    if (MyData.TechType == 1)
                    {
                        BranchNode = pNode.Nodes[i];
                    }
                    else
                    {
                        BranchNode = (TreeNode)MyData.TechNodes[i];
                    }

                    ReadOPCHDAData(pHDAServer, BranchNode, pMode);
                }
            }
            else
            {
                // OPCHead ends as "Устройства" whatever it held, so every HDA item id is
                // "Устройства." plus FullName.
                if (MyData.OPCHead == "")
                {
                    MyData.OPCHead = "Устройства";
                }
                MyData.OPCHead = "Устройства";
                string sGlobalName = MyData.OPCHead + '.' + MyData.FullName;

                int hServer;
                MyData.hClientHDA = lClient;

                pHDAServer.GetItemHandles(1, sGlobalName, MyData.hClientHDA, out hServer);
                

                WriteLog("Происк элемента в ОПС:" + sGlobalName + "  " + hServer.ToString());

                MyData.hServerHDA = hServer;
                if (pMode == 1)
                {
                    pHDAServer.SyncReadAttrib(MyData);
                }
                // A 5 ms pause per leaf: 1000 leaves add at least five seconds.
                Thread.Sleep(5);
                lClient++;
            }
        }

        public void ProcConnect(OPC_ProjectDA pOPCDA)
        {
        }

        /// <summary>
        /// Начальная инициализация проекта
        /// </summary>
        private void InitProject()
        {
            // The root node is built from CTreeLib.RootData. With CreateMode 1 a current-data
            // branch and an archive branch are added, each with its heads and a server whose class
            // id is fixed here; otherwise only the root exists until ReadProject.
            CTreeLib.Init(this);
            TreeData MyData;

            ProjectNode = CPForm.AddNode(CTreeLib.RootData);
            if (CreateMode == 1)
            {
                TopNodeDA = ProjectNode.Nodes.Add("Текущие данные");
                MyData = new TreeData(this, 3, 1);
                MyData.OrigName = TopNodeDA.Text;
                MyData.TechType = 1;
                TopNodeDA.ImageIndex = 17;
                TopNodeDA.SelectedImageIndex = 17;
                // Type 3 with request type 2 marks this branch for DA reads.
                MyData.SetPropInt("Type", 3);
                MyData.TypeReq= 2;
                MyData.OPCHead = @"\\Устройства";
                MyData.ProjHead = "Компьютер.CalmeFenOPC_DA";
                MyData.PParent = CTreeLib.RootData;
                TopNodeDA.Tag = MyData;
                string sGuid = "a42f19f4-608b-11d3-b98d-00403357baa5";
                AddDAServer(TopNodeDA, sGuid);

                TopNodeHDA = ProjectNode.Nodes.Add("Архивные данные");
                TopNodeHDA.ImageIndex = 67;
                TopNodeHDA.SelectedImageIndex = 67;
                MyData = new TreeData(this, 4 , 1);
                MyData.OrigName = TopNodeHDA.Text;
                MyData.TechType = 1;
                MyData.Type = 4;
                // Request type 3 marks this branch for archive reads.
                MyData.TypeReq = 3;
                MyData.OPCHead = "Устройства";
                MyData.ProjHead = "Компьютер.OPC.CalmeFenOPC_HDA";
                MyData.PParent = CTreeLib.RootData;
                TopNodeHDA.Tag = MyData;
                sGuid = "1e3cd5c8-8520-4946-8d30-cd22e776059d";
                AddHDAServer(TopNodeHDA, sGuid);


            }

        }

        /// <summary>
        /// Повсеместный запуск чтения
        /// </summary>
        public int Start()
        {
            // Continuous reading. A zero DA or HDA period stops with −1 and a message before
            // anything is started. Background threads finish and buffered readings are saved before
            // any server is touched.
            foreach (OPC_ProjectDA pDA in CArrayDA.Values)
            {
                // The check applies only when the DA branch has children, so a project without DA
                // items starts whatever the period.
                if (TopNodeDA.Nodes.Count > 0 && pDA.FullPeriod == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Ошибка! Период чтения текущих данных равен нулю", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return (-1);
                }
            }
            foreach (OPC_ProjectHDA pHDA in CArrayHDA.Values)
            {
                if (TopNodeHDA.Nodes.Count > 0 && pHDA.AdvisePeriod == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Ошибка! Период чтения архивных данных равен нулю", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return (-1);
                }
            }
            Mode = 2;
            WaitThreads(4);
            SaveDataToBase(null, null);
            OPCClient.Properties.Settings MyProps = OPCClient.Properties.Settings.Default;
            MyProps.Save();

            // A failure here is only reported; the start goes on.
            try
            {
                MyConfig.ServerHandle();
            }
            catch (Exception e)
            {
                MessageBox.Show("Возникла ошибка при запуске чтения. Закройте программу и попробуйте еще раз.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            int i, iDAServerCount;
            iDAServerCount = CArrayDA.Count;
            OPC_ProjectDA pDAServer;

            OPC_ProjectHDA pHDAServer;
            // Batch updates in CBase are opened before any server begins delivering values.
            CBase.BegUpdate();
            CBase.BegWrUpdate();
            for (i = 0; i < iDAServerCount; i++)
            {
                pDAServer = CArrayDA.Values[i];

                if (TopNodeDA.Nodes.Count > 0)
                {
                    pDAServer.Connect();
                    
                    pDAServer.AddGroup("DSDataGroup");
                    // Items are registered once per server; bAddItem 0 means they are not yet.
                    if (pDAServer.bAddItem == 0)
                    {
                        ReadOPCDAData(pDAServer, pDAServer.pNode);
                    }
                    pDAServer.BeginAsyncRead();

                    // StartNow is raised only while the server's own StartNode issues the first
                    // reads.
                    pDAServer.StartNow = 1;

                    pDAServer.StartMode = 2;
                    pDAServer.StartNode(pDAServer.pNode, 1);
                    pDAServer.StartNow = 0;
                    // Reading repeats every FullPeriod seconds: a period of 30 gives a 30000 ms
                    // timer.
                    pDAServer.MyTimer.Interval = pDAServer.FullPeriod * 1000;
                    pDAServer.MyTimer.Enabled = true;
                    CPForm.StartDA();
                }

            }


            int iHDAServerCount = CArrayHDA.Count;

            for (i = 0; i < iHDAServerCount; i++)
            {
                pHDAServer = CArrayHDA.Values[i];
              
                // Each HDA server starts only when the archive branch has children: handles are
                // resolved without attribute reads (mode 2), then after a 100 ms pause the server
                // starts its nodes in mode 3 and its schedule timer.
                if (TopNodeHDA.Nodes.Count > 0)
                {
                    pHDAServer = CArrayHDA.Values[i];
                    pHDAServer.StartMode = 2;
                    pHDAServer.Connect();
                    pHDAServer.BeginAsyncRead();
                    ReadOPCHDAData(pHDAServer, pHDAServer.pNode, 2);
                    System.Threading.Thread.Sleep(100);
                   
                    pHDAServer.StartNodeHDA(3, pHDAServer.pNode);
                    pHDAServer.RaspTimer.Enabled = true;
                    CPForm.StartHDA();
                }
            }

            // Both Apply buttons stay disabled during continuous reading.
            CPForm.TimerStatus.Enabled = true;
            CPForm.BApplyHDA.Enabled = false;

            CPForm.BApplyDA.Enabled = false;

            return (0);
        }

        /// <summary>
        /// Постоянный запуск чтения
        /// </summary>
        public void ReadOne()
        {
            // One-off read of everything: no period check, DA reads start with StartMode 1 and -1
            // instead of the timer, HDA reads with node mode 2. Only the first DA server is used,
            // and CArrayDA.Values[0] throws if there is none.
            Mode = 2;
            WaitThreads(4);
            SaveDataToBase(null, null);
            
            try
            {
                MyConfig.ServerHandle();
            }
            catch (Exception e)
            {
                MessageBox.Show("Возникла ошибка при запуске чтения. Закройте программу и попробуйте еще раз.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            int i, iHDAServerCount;

            OPC_ProjectDA pDAServer;

            OPC_ProjectHDA pHDAServer;

            CBase.BegUpdate();
            CBase.BegWrUpdate();

            pDAServer = CArrayDA.Values[0]; ;

            if (TopNodeDA.Nodes.Count > 0)
            {
                pDAServer.Connect();
                
                pDAServer.AddGroup("DSDataGroup");
                if (pDAServer.bAddItem == 0)
                {
                    ReadOPCDAData(pDAServer, pDAServer.pNode);
                    System.Threading.Thread.Sleep(100);
                }
                pDAServer.BeginAsyncRead();

                pDAServer.StartMode = 1;

                pDAServer.StartNode(pDAServer.pNode, -1);
                CPForm.BApplyDA.Enabled = true;
                CPForm.StartDA();
            }

            iHDAServerCount = CArrayHDA.Count;
        

            for (i = 0; i < iHDAServerCount; i++)
            {
                if (TopNodeHDA.Nodes.Count > 0)
                {
                    WriteLog("Запуск HDA тегов: начало");
                    pHDAServer = CArrayHDA.Values[i];
                    pHDAServer.StartMode = 1;
                    pHDAServer.Connect();
                    pHDAServer.BeginAsyncRead();

                    ReadOPCHDAData(pHDAServer, pHDAServer.pNode, 2);
                    System.Threading.Thread.Sleep(300);
                    pHDAServer.StartNodeHDA(2, pHDAServer.pNode);
                    CPForm.StartHDA();
                    WriteLog("Запуск HDA тегов закончен");
                    // CheckDisconnect is called right after each HDA server is started.
                    pHDAServer.CheckDisconnect();
                }
            }

            // The DA server is checked even when the DA branch had no children.
            pDAServer.CheckDisconnect();
            CPForm.TimerStatus.Enabled = true;
        }

        /// <summary>
        /// Чтение только текущих данных
        /// </summary>
        public void ReadCurPrb()
        {
            // Reads only the node selected in the form: request type 2 goes to the first DA
            // server, any other value to the first HDA server. HandReadDA relies on this by
            // switching the selection around the call.
            Mode = 2;
            WaitThreads(4);
            MyMainForm.DisableButtons();
            SaveDataToBase(null, null);
            OPCClient.Properties.Settings MyProps = OPCClient.Properties.Settings.Default;
            MyProps.Save();
            try
            {
                MyConfig.ServerHandle();
            }
            catch (Exception e)
            {
                MessageBox.Show("Возникла ошибка при запуске чтения. Закройте программу и попробуйте еще раз.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            OPC_ProjectDA pDAServer;

            OPC_ProjectHDA pHDAServer;

            CBase.BegUpdate();
            CBase.BegWrUpdate();
            TreeData MyData = (TreeData)CPForm.MyNode.Tag;
            if (MyData.TypeReq == 2)
            {
                if (TopNodeDA.Nodes.Count > 0)
                {
                    pDAServer = CArrayDA.Values[0];
                    pDAServer.Connect();
                    pDAServer.AddGroup("DSDataGroup");
                    if (pDAServer.bAddItem == 0)
                    {
                        ReadOPCDAData(pDAServer, CPForm.MyNode);
                        System.Threading.Thread.Sleep(100);
                    }
                    pDAServer.BeginAsyncRead();
                    pDAServer.StartMode = 1;
                    pDAServer.StartNode(CPForm.MyNode, -1);

                    CPForm.BApplyDA.Enabled = true;
                    CPForm.StartDA();
                    pDAServer.CheckDisconnect();
                }
            }
            else
            {
                if (TopNodeHDA.Nodes.Count > 0)
                {
                    pHDAServer = CArrayHDA.Values[0];
                    pHDAServer.StartMode = 1;
                    pHDAServer.Connect();
                    pHDAServer.BeginAsyncRead();

                    ReadOPCHDAData(pHDAServer, CPForm.MyNode, 2);
                    // The pause before starting HDA nodes is 500 ms here, longer than in the other
                    // start paths.
                    System.Threading.Thread.Sleep(500);
                    pHDAServer.StartNodeHDA(2, CPForm.MyNode);
                    CPForm.BApplyHDA.Enabled = true;
                    CPForm.StartHDA();
                    pHDAServer.CheckDisconnect();
                }
            }
            CPForm.TimerStatus.Enabled = true;
        }

        public void ReadSelect()
        {
            // Like Start for every server, but DA servers use StartMode 4 and node mode 4, HDA
            // servers StartMode 1 with node mode 4, and the Apply buttons are left enabled.
            Mode = 2;
            WaitThreads(4);
            SaveDataToBase(null, null);

            try
            {
                MyConfig.ServerHandle();
            }
            catch (Exception e)
            {
                MessageBox.Show("Возникла ошибка при запуске чтения. Закройте программу и попробуйте еще раз.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            OPC_ProjectHDA pHDAServer;

            int i, iDAServerCount, iHDAServerCount;
            iDAServerCount = CArrayDA.Count;
            OPC_ProjectDA pDAServer;
            CBase.BegUpdate();
            CBase.BegWrUpdate();
            for (i = 0; i < iDAServerCount; i++)
            {
                if (TopNodeDA.Nodes.Count > 0)
                {
                    pDAServer = CArrayDA.Values[i];
                    pDAServer.Connect();
                    pDAServer.AddGroup("DSDataGroup");
                    if (pDAServer.bAddItem == 0)
                    {
                        ReadOPCDAData(pDAServer, pDAServer.pNode);
                        System.Threading.Thread.Sleep(100);
                    }
                    pDAServer.BeginAsyncRead();



                    pDAServer.StartMode = 4;
                    pDAServer.StartNode(pDAServer.pNode, 4);



                    CPForm.BApplyDA.Enabled = true;
                    CPForm.StartDA();
                }
            }
            iHDAServerCount = CArrayHDA.Count;

            for (i = 0; i < iHDAServerCount; i++)
            {
                if (TopNodeHDA.Nodes.Count > 0)
                {
                    WriteLog("Запуск HDA тегов: начало");
                    pHDAServer = CArrayHDA.Values[i];
                    pHDAServer.StartMode = 1;
                    pHDAServer.Connect();
                    pHDAServer.BeginAsyncRead();
                    ReadOPCHDAData(pHDAServer, pHDAServer.pNode, 2);
                    System.Threading.Thread.Sleep(300);
                    pHDAServer.StartNodeHDA(4, pHDAServer.pNode);
                    CPForm.StartHDA();
                    WriteLog("Запуск HDA тегов закончен");
                    pHDAServer.CheckDisconnect();
                }
            }

            // Only the first DA server gets CheckDisconnect, and only when the DA branch has
            // children.
            if (TopNodeDA.Nodes.Count > 0)
            {
                pDAServer = CArrayDA.Values[0];
            
                pDAServer.CheckDisconnect();
            }
            CPForm.TimerStatus.Enabled = true;
        }

        public void ReadNullBlank()
        {
            // Fills gaps in the archive of CurShowNode between CurShowBeg and CurShowEnd, so
            // DoGetDataBranch must have shown a node first. The HDA server is connected once, on
            // the first gap found.
            DTBeg = CurShowBeg;

            mCodeFields = new int[100];
            MValFields = new double[100];
            MValIntFields = new double[100];
            MFields = new FieldRec[100];

            NFields = 0;
            SleepLock(LockThis);

            // The server is taken before the null check; CArrayHDA.Values[0] throws if there is
            // none.
            OPC_ProjectHDA pHDAServer = CArrayHDA.Values[0];
            int bConnect = 0;
            if (CurShowNode == null)
            {
                System.Windows.Forms.MessageBox.Show("ВЫберите данные для просмотра", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            lock (LockThis)
            {
                
                string SFields;
                string SFieldsAVG;
                string sFieldsSUM;
               
                MParam.Clear();
                // Refills MParam, NFields and mCodeFields for the shown node.
                GetItemStruct(CurShowNode, out SFields, out SFieldsAVG, out sFieldsSUM);
                object oVal;
                int i, j, k;
                DateTime DTTime = DateTime.MinValue;

                ListPlots.Clear();
                for (i = 0; i < NFields; i++)
                {
                    k = mCodeFields[i];
                    TreeData MyData = (TreeData)CurShowNode.Tag;
                    if (MFields[i].FieldType != (int)VarEnum.VT_DATE)
                    {
                        CTDataTA.FillByItamTime(CDSBase.Data, k, DTBeg, CurShowEnd);
                        j = CDSBase.Data.Rows.Count;
                       
                    }
                    else
                    {
                        CTDDataTA.FillByItemTime(CDSBase.DData, k, DTBeg, CurShowEnd);
                        j = CDSBase.DData.Rows.Count;
                    }
                    MyData = MParam[i].pData;
                    DateTime DTTimeL = DateTime.MinValue;
                    for (int l = 0; l < j; l++)
                    {
                        if (MFields[i].FieldType != (int)VarEnum.VT_DATE)
                        {
                            oVal = CDSBase.Data.Rows[l]["Value"];
                            DTTimeL = (DateTime)CDSBase.Data.Rows[l]["Time"];
                        }
                        else
                        {
                            oVal = CDSBase.DData.Rows[l]["Value"];
                            DTTimeL = (DateTime)CDSBase.DData.Rows[l]["Time"];
                        }
                        // Gaps are judged between consecutive stored times; the first row has
                        // nothing before it. Example: hourly rows at 10:00 and 13:00 are 3 hours
                        // apart, so 10:01 to 12:59 is requested.
                        if (l > 0 && FindBlank(DTTime, DTTimeL) == 1)
                        {
                            if (bConnect == 0)
                            {
                                pHDAServer.StartMode = 1;
                                pHDAServer.Connect();
                                pHDAServer.BeginAsyncRead();
                              
                                bConnect = 1;
                                ReadOPCHDAData(pHDAServer, CurShowNode, 1);
                            }
                            pHDAServer.AsyncReadRawInterval(1, MParam[i].pData, DTTime.AddMinutes(1), DTTimeL.AddMinutes(-1));
                        }
                        
                        DTTime = DTTimeL;
                    }
                    DateTime? LastValue;
                    DateTime? dLast;
                    CBase.GetLastItemValue(MyData.DBCode, out LastValue, out dLast);
                    // Stored data ending before the last time known to CBase is read up to that
                    // time. A null LastValue makes this lifted comparison false.
                    if (DTTimeL < LastValue)
                    {
                        if (bConnect == 0)
                        {
                            pHDAServer.StartMode = 1;
                            pHDAServer.Connect();
                            pHDAServer.BeginAsyncRead();
                            bConnect = 1;
                            ReadOPCHDAData(pHDAServer, CurShowNode, 1);
                        }
                        if (LastValue != null)
                        {
                            pHDAServer.AsyncReadRawInterval(1, MParam[i].pData, DTTimeL.AddMinutes(1), Convert.ToDateTime(LastValue));
                        }
                    }
                }
            }
            // The HDA view is shown as started only when something was requested.
            if (bConnect == 1)
            {
                CPForm.StartHDA();
                MyMainForm.DisableButtons();
            }

        }

        /// <summary>
        /// Returns 1 for a gap in an hourly (type 2) or daily (type 3) archive, judged from the
        /// whole span in hours or its Days component. Other archive types never report a gap. The
        /// archive type comes from the form's current data.
        /// </summary>
        private int FindBlank(DateTime CTimePrev, DateTime CTimeNext)
        {
            // Example: 10:00 to 11:30 is 1.5 hours, a gap for type 2; for type 3, two whole days
            // apart give Days 2, a gap, while 1 day 23 hours gives Days 1, none.
            TimeSpan TRange = CTimeNext.Subtract(CTimePrev);
            if (CPForm.MyData.TypeArh == 2)
            {
                if (TRange.TotalHours > 1)
                {
                    return (1);
                }
            }
            else 
            if (CPForm.MyData.TypeArh == 3)
            {
                if (TRange.Days > 1)
                {
                    return (1);
                }
            }
            return(0);
        }

        /// <summary>
        /// Removes the HDA server at position 0, the lowest key, and clears the archive top tag, so
        /// code reading that tag as data then gets null.
        /// </summary>
        public void DisHDA()
        {
            CArrayHDA.RemoveAt(0);
            TopNodeHDA.Tag = null;
        }


            /// <summary>
        /// Глобальная остановка чтения
        /// </summary>
        public void Stop()
        {
            // Stops all reading; only the first DA and the first HDA servers are cancelled and
            // disconnected. The flush runs before cancelling so buffered readings are kept.
            if (BMnemoStart)
            {
                CFMnemo.Hide();
                CFMnemo.Dispose();
                CPForm.Show();
                CPForm.WindowState = FormWindowState.Normal;
                CPForm.WindowState = FormWindowState.Maximized;
            }
            Mode = 1;
            SaveDataToBase(null, null);
            // Turns off the DA timer of the project held by CProjectLib.
            CProjectLib.CProject.MyTimerDA.Enabled = false;
            OPC_ProjectDA pDAServer;
            pDAServer = CArrayDA.Values[0];

            pDAServer.MyTimer.Enabled = false;
            pDAServer.Stop_Cancel();
            // Every DA leaf is marked with request state 6.
            StopNode(pDAServer.pNode);
          
            CPForm.StopDA();

            OPC_ProjectHDA pHDAServer;

            pHDAServer = CArrayHDA.Values[0];
            pHDAServer.RaspTimer.Enabled = false;
            // The sleeps here add up to 1200 ms on the calling thread between stopping the
            // schedule and disconnecting.
            Thread.Sleep(300);
            pHDAServer.Stop_Cancel();
            Thread.Sleep(300);
            Thread.Sleep(300);
            CWr.WriteLine("Отмена заданий HDA");
            CPForm.StopHDA();
            Thread.Sleep(300);

            CWr.WriteLine("Отключение DA");
            pDAServer.Disconnect();
            CWr.WriteLine("Отключение HDA");
            pHDAServer.Disconnect();
            CWr.WriteLine("Завершение");
            CPForm.BApplyHDA.Enabled = true;
            CPForm.BApplyDA.Enabled = true;
            GC.Collect();
            // DateRet and BIntRet are set in the same way as after each stored value.
            CPForm.DateRet = DateTime.Now;
            CPForm.BIntRet = 1;
            CWr.WriteLine("Завершено");
        }

        public void StopOneRead()
        {
            
            // Called repeatedly as one-off reads finish: each server whose request queue QList is
            // empty is shown stopped, and only when both queues are empty are the Apply buttons
            // enabled, the server thread ended and Mode set back to 1.
            OPC_ProjectDA pDAServer;
            pDAServer = CArrayDA.Values[0];
            OPC_ProjectHDA pHDAServer;


            int iHStop = 0;
            int iDAStop = 0;

            pHDAServer = CArrayHDA.Values[0];
            if (pHDAServer.QList.Count == 0)
            {
                iHStop = 1;
                CPForm.StopHDA();
            }

            if (pDAServer.QList.Count == 0)
            {
                iDAStop = 1;
                CPForm.StopDA();
            }



            if (iHStop == 1 && iDAStop == 1)
            {
                CPForm.BApplyDA.Enabled = true;
                CPForm.BApplyHDA.Enabled = true;
                try
                {
                    // Errors from ending the server thread are ignored.
                    MyConfig.FTerminateThread();
                }
                catch(Exception e)
                {
                }
                Mode = 1;
                MyMainForm.SetStopOneRead();
            }
        }

        /// <summary>
        /// Глобальная остановка чтения для текущей ветви
        /// </summary>
        public void StopNode(TreeNode pNode)
        {
            // Marks every leaf below pNode with request state 6; inner nodes are only walked, over
            // visible or hidden children as TechType says.
            TreeNode BranchNode;
            TreeData MyData = (TreeData)pNode.Tag;

            int i, j;
            if (MyData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = MyData.TechNodes.Count;
            }
            if (j > 0)
            {
                for (i = 0; i < j; i++)
                {
                    if (MyData.TechType == 1)
                    {
                        BranchNode = pNode.Nodes[i];
                    }
                    else
                    {
                        BranchNode = (TreeNode)MyData.TechNodes[i];
                    }
                    StopNode(BranchNode);
                }
                return;
            }
            MyData = (TreeData)pNode.Tag;

            MyData.StReq = 6;
        }

        /// <summary>
        /// Запуск чтения одной ветви за раз.
        /// </summary>
        /// <param name="pDAServer">Сервер, переданный как параметр для чтения</param>
        /// <param name="pNode">Текущий ветвь</param>
        public void StartNode(OPC_ProjectDA pDAServer, TreeNode pNode)
        {
            // Starts DA reads below pNode, walking visible children only. A node with request type
            // 0 ends the walk for its subtree.
            int i;
            int j = pNode.Nodes.Count;
            TreeNode CNode;
            TreeData MyTreeData = (TreeData)pNode.Tag;
           
            if (MyTreeData.TypeReq == 0)
            {
                return;
            }

            if (j > 0)
            {
                for (i = 0; i < j; i++)
                {
                    CNode = pNode.Nodes[i];
                    // For a type 3 node the DA wrapper under its MyIndex has its pNode reset to
                    // this node.
                    if (MyTreeData.Type == 3)
                    {
                        OPC_ProjectDA MyPDAServer = CArrayDA[MyTreeData.MyIndex];
                        MyPDAServer.pNode = pNode;
                    }
                    StartNode(pDAServer, CNode);
                }
            }
            else
            {
                if (MyTreeData.TypeReq == 2)
                {

                    // The leaf is stored under its client handle before reading so DAReadComplete
                    // can map the reply back.
                    MClients[MyTreeData.hClientDA] = MyTreeData;
                    int j1 = 0;
                    int iRet;
                    // At most two attempts: a result of -1 resets, reconnects and restarts async
                    // reading before the second; other non-zero results are retried without
                    // reconnecting. Example: -1 then 0 means one reconnect and success.
                    do
                    {
                        iRet = pDAServer.AsyncRead(MyTreeData);
                        j1++;
                        if (iRet == -1)
                        {
                            pDAServer.SetNull();
                            pDAServer.Connect();
                            pDAServer.BeginAsyncRead();
                        }
                    }while (iRet != 0 && j1 < 2);



                }
            }
        }

        /// <summary>
        /// Archive counterpart of StartNode: pMode 2 requests raw data, 3 an advise subscription,
        /// any other mode sends nothing. The status label is refreshed when the node handled is the
        /// form's selected one, so CPForm.MyNode must be set.
        /// </summary>
        private void StartNodeHDA(int pMode, OPC_ProjectHDA pHDAServer, TreeNode pNode)
        {
            int i;
            int j = pNode.Nodes.Count;
            TreeNode CNode;
            TreeData MyTreeData = (TreeData)pNode.Tag;

            if (MyTreeData.TypeReq == 0)
            {
                return;
            }

            if (j > 0)
            {
                for (i = 0; i < j; i++)
                {
                    CNode = pNode.Nodes[i];
                    if (MyTreeData.Type == 3)
                    {
                        OPC_ProjectDA MyPDAServer = CArrayDA[MyTreeData.MyIndex];
                        MyPDAServer.pNode = pNode;
                    }
                    StartNodeHDA(pMode, pHDAServer, CNode);
                }
                if (CPForm.MyNode.Tag != null)
                {
                    TreeData MyData = (TreeData)CPForm.MyNode.Tag;
                    if (MyData == MyTreeData)
                    {
                        int iStatus = CPForm.GetStatusReq(CPForm.MyNode);
                        CPForm.SetStatusLabel(iStatus);
                    }
                }
            }
            else
            {
                if (MyTreeData.TypeReq == 3)
                {
                    GetItemLastTime(ref MyTreeData);
                    // A point with no stored data starts FirstIntervalDay days back whatever its
                    // archive type: 30 gives now minus 30 days, and 0 gives now.
                    if (MyTreeData.LastTime == DateTime.MinValue)
                    // Если в таблице нет данных по данной точке - точка новая
                    {
                        if (MyTreeData.TypeArh == 2)
                        {
                            MyTreeData.LastTime = System.DateTime.Now.AddDays(-pHDAServer.FirstIntervalDay);
                         
                        }
                        else
                        if (MyTreeData.TypeArh == 3)
                        {
                            MyTreeData.LastTime = System.DateTime.Now.AddDays(-pHDAServer.FirstIntervalDay);
                        }
                        else if (MyTreeData.TypeArh == 4)
                        {
                            MyTreeData.LastTime = System.DateTime.Now.AddDays(-pHDAServer.FirstIntervalDay);
                        }
                        else
                        {
                            MyTreeData.LastTime = System.DateTime.Now.AddDays(-pHDAServer.FirstIntervalDay);
                        }
                    }
                    
                    // Same two-attempt retry as StartNode, reconnecting after a -1.
                    int j1 = 0;
                    int iRet;
                    do
                    {
                        iRet = 0;
                        if (pMode == 2)
                        {
                            iRet = pHDAServer.AsyncReadRaw(pMode, MyTreeData);
                        }
                        else
                        if (pMode == 3)
                        {
                            iRet = pHDAServer.AsyncReadAdvise(MyTreeData);
                        }
                        j1++;
                        if (iRet == -1)
                        {
                            pHDAServer.SetNull();
                            pHDAServer.Connect();
                            pHDAServer.BeginAsyncRead();
                        }
                        if (CPForm.MyNode.Tag != null)
                        {
                            TreeData MyData = (TreeData)CPForm.MyNode.Tag;
                            if (MyData == MyTreeData)
                            {
                                int iStatus = CPForm.GetStatusReq(CPForm.MyNode);
                                CPForm.SetStatusLabel(iStatus);
                            }
                        }
                    } while (iRet != 0 && j1 < 2);
                }
            }
        }

        /// <summary>
        /// Last stored time of the element's series, read from CBase under the lock; a null answer
        /// becomes DateTime.MinValue, which StartNodeHDA treats as a new point. Monitor lets the
        /// same thread enter again, so GetLastTimeArh can call this inside its own lock.
        /// </summary>
        public void GetItemLastTime(ref TreeData pData)
        {
            int iDBCode = pData.DBCode;
            DateTime? LastValue;
            LastValue = null;
            DateTime? SDate = DateTime.MinValue;

            SleepLock(LockThis);
            
            lock (LockThis)
            {
                LastValue = DateTime.MinValue;
                CBase.GetLastItemValue(iDBCode, out LastValue, out SDate);

            }
            if (LastValue == null)
            {
                pData.LastTime = DateTime.MinValue;
                return;
            }
            pData.LastTime = LastValue.Value;
        }

        /// <summary>
        ///Добавление DA сервера в дерево объектов 
	    /// </summary>
        /// <param name="pNode">Вершина для добавления DA-сервера</param>
        /// <param name="psGuid">Guid сервера DA</param>
        public int AddDAServer(TreeNode pNode, string psGuid)
        {
            // Creates the DA wrapper under the node data's MyIndex and puts name, class id and
            // period into PropSys with bChange 1 so they are saved. The period starts at 0, which
            // makes Start refuse until it is changed. Each of these keys must exist in PropSys.
            TreeData MyData = (TreeData)pNode.Tag;

            OPC_ProjectDA pDAServer = new OPC_ProjectDA();
            pDAServer.CurProject = this;
            pDAServer.pNode = pNode;
            pDAServer.ServerName = pNode.Text;
            pDAServer.sGuid = psGuid;
            CArrayDA.Add(MyData.MyIndex, pDAServer);

            ((RecProperty)MyData.PropSys["ServerName"]).PropStrValue = pNode.Text;
           ((RecProperty)MyData.PropSys["sGuid"]).PropStrValue = psGuid;
            ((RecProperty)MyData.PropSys["FullPeriod"]).PropIntValue = 0;

            ((RecProperty)MyData.PropSys["ServerName"]).bChange = 1;
            ((RecProperty)MyData.PropSys["sGuid"]).bChange = 1;
            ((RecProperty)MyData.PropSys["FullPeriod"]).bChange = 1;

            

            return (0);
        }

        /// <summary>
        /// HDA version: the advise period and the three first intervals start at 0, so Start
        /// refuses until the advise period is set, and new points start from the current time.
        /// </summary>
        public int AddHDAServer(TreeNode pNode, string psGuid)
        {
            TreeData MyData = (TreeData)pNode.Tag;

            OPC_ProjectHDA pHDAServer = new OPC_ProjectHDA();
            pHDAServer.pNode = pNode;
            pHDAServer.ServerName = pNode.Text;
            pHDAServer.sGuid = psGuid;
            pHDAServer.CurProject = this;
            CArrayHDA.Add(MyData.MyIndex, pHDAServer);

            ((RecProperty)MyData.PropSys["ServerName"]).PropStrValue = pNode.Text;
            ((RecProperty)MyData.PropSys["sGuid"]).PropStrValue = psGuid;
            ((RecProperty)MyData.PropSys["AdvisePeriod"]).PropIntValue = 0;
            ((RecProperty)MyData.PropSys["FirstIntervalHour"]).PropIntValue = 0;
            ((RecProperty)MyData.PropSys["FirstIntervalDay"]).PropIntValue = 0;
            ((RecProperty)MyData.PropSys["FirstIntervalMonth"]).PropIntValue = 0;

            ((RecProperty)MyData.PropSys["ServerName"]).bChange = 1;
            ((RecProperty)MyData.PropSys["sGuid"]).bChange = 1;
            ((RecProperty)MyData.PropSys["AdvisePeriod"]).bChange = 1;
            ((RecProperty)MyData.PropSys["FirstIntervalHour"]).bChange = 1;
            ((RecProperty)MyData.PropSys["FirstIntervalDay"]).bChange = 1;
            ((RecProperty)MyData.PropSys["FirstIntervalMonth"]).bChange = 1;

            return (0);
        }


        /// <summary>
        /// Метод для подтверждения запроса при чтении данных DA-сервера
        /// </summary>
        public void DAReadComplete(int phClient, Object pValue)
        {
            // Maps the client handle to its element through MClients, filled by StartNode, and
            // shows integer and float values in the form grid; other types are ignored.
            TreeData MyData;
            MyData = MClients[phClient];
            if (MyData.VarType == (int)VarEnum.VT_I4)
            {
                
                CPForm.DGVAdd(MyData.Name, pValue.ToString());
            }
            else
            if (MyData.VarType == (int)VarEnum.VT_R4)
            {

                CPForm.DGVAdd(MyData.Name, pValue.ToString());
            }
        }


        public void UpdateBase()
        {
            // Gives every leaf a database code inside one CBase update batch. It runs on
            // UpdateThread after DAApply, at the end of ReadHDAData, and from BuildReportTable and
            // CreateBlank, and takes no lock of its own.
            if (MyMainForm.Enabled) MyMainForm.SetStatusText("Выполняется задача");

            WriteLog("Обновление базы");
            CBase.BegUpdate();
            UpdateItem(ProjectNode);
            CBase.EndUpdate();

            WriteLog("Обновление базы закончено");

            if (MyMainForm.Enabled) MyMainForm.SetStatusText("Завершено");
        }

        /// <summary>
        /// Opens a CBase update batch under the lock.
        /// </summary>
        public void BegUpdate()
        {
            SleepLock(LockThis);
            lock (LockThis)
            {
                CBase.BegUpdate();
            }
        }

        public void UpdateItem(TreeNode pNode)
        {
            // Null nodes and nodes with request type 0 are skipped with their whole subtree.
            if (pNode == null)
            {
                return;
            }
            TreeData MyData = (TreeData)pNode.Tag;

            string ItemName;
            int i, j;
            TreeNode CNode;
            if (MyData.TypeReq == 0)
            {
                return;
            }

            if (MyData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = MyData.TechNodes.Count;
            }
            if (j > 0)
            {
                for (i = 0; i < j; i++)
                {
                    if (MyData.TechType == 1)
                    {
                        CNode = pNode.Nodes[i];
                    }
                    else
                    {
                        CNode = (TreeNode)MyData.TechNodes[i];
                    }
                    UpdateItem(CNode);
                }
                return;
            }

            // Only leaves without a code (-1) are registered, by ProjHead + '.' + FullName, so a
            // second run costs only the walk. Example: head "H" and FullName "A.B" give "H.A.B".
            // DA (2) and HDA (3) leaves are registered alike; other request types get nothing.
            if (MyData.DBCode == -1)
            {
                int DBCode;
                int DBCodeHDA;
                ItemName = MyData.ProjHead + '.' + MyData.FullName; ;
                if (MyData.TypeReq == 2)
                {
                    CBase.UpdateItem(ItemName, out DBCode);
                    MyData.DBCode = DBCode;
                    WriteLog(ItemName + "  " + MyData.TypeReq.ToString() + "  " + DBCode.ToString());
                }
                else if (MyData.TypeReq == 3)
                { 
                    CBase.UpdateItem(ItemName, out DBCodeHDA);
                    MyData.DBCode = DBCodeHDA;
                    WriteLog(ItemName + "  " + MyData.TypeReq.ToString() + "  " + DBCodeHDA.ToString());
                } 

            }
        }

        /// <summary>
        /// Closes the batch under the lock.
        /// </summary>
        public void EndUpdate()
        {
            SleepLock(LockThis);
            lock (LockThis)
            {
                CBase.EndUpdate();
            }
        }

        
        public void AddDAData(TreeData pData, RetValue pRVAlue)
        {
             // Stores one DA value: I4, R4 and UI4 as a double, VT_DATE as a date with
             // DateTime.Now as receive time, VT_BOOL as an integer; a null value is stored as
             // null. Each value is added and closed with EndAdd under the lock; other types store
             // nothing.
             if (pData.VarType == (int)VarEnum.VT_I4 || pData.VarType == (int)VarEnum.VT_R4 || pData.VarType == (int)VarEnum.VT_UI4)
             {
                 double? dVal;
                 if (pRVAlue.Value != null)
                 {
                     dVal = Convert.ToDouble(pRVAlue.Value);
                 }
                 else
                 {
                     dVal = null;
                 }
                 SleepLock(LockThis);

                 lock (LockThis)
                 {
                     CBase.AddValue(1, pData.DBCode, pRVAlue.Time, pRVAlue.CurTime, pRVAlue.Quality, dVal);
                     CBase.EndAdd(1, pData.DBCode, pRVAlue.Time, pRVAlue.CurTime);
                 }                
             }
             else if (pData.VarType == (int)VarEnum.VT_DATE)
             {
                 DateTime? dtVal;

                 if (pRVAlue.Value != null)
                 {
                     dtVal = Convert.ToDateTime(pRVAlue.Value);
                 }
                 else
                 {
                    dtVal = null;
                 }
                 SleepLock(LockThis);

                 lock (LockThis)
                 {
                     CBase.AddDateValue(1, pData.DBCode, pRVAlue.Time, DateTime.Now, pRVAlue.Quality, dtVal);
                     CBase.EndAdd(1, pData.DBCode, pRVAlue.Time, pRVAlue.CurTime);
                 }
             }
             else
             if (pData.VarType == (int)VarEnum.VT_BOOL)
             {
                 int? dVal;
                 if (pRVAlue.Value != null)
                 {
                     // Convert.ToInt32 turns true into 1 and false into 0.
                     dVal = Convert.ToInt32(pRVAlue.Value);
                 }
                 else
                 {
                     dVal = null;
                 }
                 SleepLock(LockThis);

                 lock (LockThis)
                 {
                     CBase.AddValue(1, pData.DBCode, pRVAlue.Time, pRVAlue.CurTime, pRVAlue.Quality, dVal);
                     CBase.EndAdd(1, pData.DBCode, pRVAlue.Time, pRVAlue.CurTime);
                 }
             }
             // The form's received time and flag are set on every call, whether or not a value was
             // stored.
             CPForm.DateRet = DateTime.Now;
             CPForm.BIntRet = 1;
        }

        /// <summary>
        /// Passes straight to CBase.PreData.
        /// </summary>
        public void GetPreData()
        {
            
            CBase.PreData();
            
        }

        public void AddHDAData(TreeData pData, RetValue pRVAlue, int UpdItems)
        {
            int i;
            int iTest = 0;

            DateTime DTEnd = DateTime.MinValue;
            // Stores a batch of archive values, each with DateTime.Now as receive time, all under
            // one lock per type.
            if (pData.VarType == (int)VarEnum.VT_I4 || pData.VarType == (int)VarEnum.VT_R4 || pData.VarType == (int)VarEnum.VT_UI4)
            {
                SleepLock(LockThis);
                lock (LockThis)
                {
                    for (i = 0; i < pRVAlue.CArrayVal.Count; i++)
                    {
                        iTest = 0;
                        if (iTest == 0)
                        {
                            double dVal = Convert.ToDouble(pRVAlue.CArrayVal.Values[i].Value);
                            DTEnd = pRVAlue.CArrayVal.Values[i].Time;
                            CBase.AddValue(1, pData.DBCode, pRVAlue.CArrayVal.Values[i].Time, DateTime.Now, pRVAlue.Quality, dVal);
                        }
                        if (DTEnd < pRVAlue.CArrayVal.Values[i].Time)
                        {
                            DTEnd = pRVAlue.CArrayVal.Values[i].Time;
                        }
                    }
                    // With UpdItems 0 the end time becomes MinValue, so EndAdd runs only when the
                    // series has no last time yet.
                    if (UpdItems == 0)
                    {
                        DTEnd = DateTime.MinValue;
                    }

                    if (pRVAlue.CArrayVal.Count > 0)
                    {
                        DateTime? dLastLTime;
                        DateTime? dLastSTime;
                        CBase.GetLastItemValue(pData.DBCode, out dLastLTime, out dLastSTime);
                        // EndAdd moves the series end only forward. Example: a stored last 12:00
                        // and a batch ending 14:00 give EndAdd at 14:00; a backfill ending 11:00
                        // leaves 12:00.
                        if (dLastLTime == null || DTEnd >= dLastLTime)
                        {
                            CBase.EndAdd(1, pData.DBCode, DTEnd, DateTime.Now);
                        }
                    }
                    WriteLog("HDAAdvise Конец записи чисел");
                }
            }
            else if (pData.VarType == (int)VarEnum.VT_DATE)
            {
                SleepLock(LockThis);
                lock (LockThis)
                {
                    for (i = 0; i < pRVAlue.CArrayVal.Count; i++)
                    {
                        DateTime dtVal = Convert.ToDateTime(pRVAlue.CArrayVal.Values[i].Value);
                        // For dates and strings the end is the time of the last value in list
                        // order, and EndAdd runs whenever the batch is not empty.
                        DTEnd = pRVAlue.CArrayVal.Values[i].Time;
                        CBase.AddDateValue(1, pData.DBCode, pRVAlue.CArrayVal.Values[i].Time, DateTime.Now, pRVAlue.Quality, dtVal);
                    }

                    if (pRVAlue.CArrayVal.Count > 0)
                    {
                        CBase.EndAdd(1, pData.DBCode, DTEnd, DateTime.Now);
                    }
                    WriteLog("HDAAdvise Конец записи дат");
                }
            }
            else if (pData.VarType == (int)VarEnum.VT_BSTR)
            {
                SleepLock(LockThis);
                lock (LockThis)
                {
                    for (i = 0; i < pRVAlue.CArrayVal.Count; i++)
                    {
                        string strVal = Convert.ToString(pRVAlue.CArrayVal.Values[i].Value);
                        DTEnd = pRVAlue.CArrayVal.Values[i].Time;
                        CBase.AddTextValue(1, pData.DBCode, pRVAlue.CArrayVal.Values[i].Time, DateTime.Now, pRVAlue.Quality, strVal);
                    }

                    if (pRVAlue.CArrayVal.Count > 0)
                    {
                        CBase.EndAdd(1, pData.DBCode, DTEnd, DateTime.Now);
                    }
                    WriteLog("HDAAdvise Конец записи дат");
                }
            }
            CPForm.DateRet = DateTime.Now;
            CPForm.BIntRet = 1;
            WriteLog("HDAAdvise Конец записи");
            if (CPForm.MyNode != null && CPForm.MyNode.Tag != null)
            {
                TreeData MyData = (TreeData)CPForm.MyNode.Tag;
                // The status label is refreshed when the selected node is of type 5.
                if (MyData.Type == 5)
                {
                    int iStatus = CPForm.GetStatusReq(CPForm.MyNode);
                    CPForm.SetStatusLabel(iStatus);
                }
            }
        }

        public void SaveDataToBase(Object Sender, EventArgs e)
        {
            // Flushes buffered readings with CBase.EndSave under the lock. Sender and e are not
            // read, so the direct calls with null work.
            SleepLock(LockThis);
            lock (LockThis)
            {
                if (CWr != null)
                {
                    CWr.WriteLine(DateTime.Now.ToString() + " - Сохранение данных в базу");
                }
                CBase.EndSave();
            }
        }
        

        public void RemoveNode()
        {
            // Only a selected type 5 node is removed: its rows and stored values are deleted (mode
            // 2), then the form removes the node and hands back its data, which decides whether a
            // server entry is dropped.
            TreeData CurData;
            CurData = (TreeData)CPForm.MyNode.Tag;
            if (CurData.Type == 5)
            {
                CBase.BegUpdate();

                RemoveNodeBase(CPForm.MyNode, 2);
                CBase.EndUpdate();
                CPForm.RemoveNode(out CurData);

                if (CurData.Type == 3)
                {
                    CArrayDA.Remove(CurData.MyIndex);
                }
                else if (CurData.Type == 4)
                {
                    CArrayHDA.Remove(CurData.MyIndex);
                }
            }
        }

        public void RemoveNodes()
        {
            // Removes each selected node of type 5 or 6 with its rows and stored values, then
            // takes it out of the tree.
            TreeNode[] SelList;
            SelList = CPForm.TWTreeMain.SelectedNodes;

            int i, n;
            n = SelList.Length;
            {
                TreeData CurData;
                for(i=0; i<n; i++)
                {
                    CurData = (TreeData)SelList[i].Tag;

                    if (CurData.Type == 5 || CurData.Type == 6)
                    {
                        CBase.BegUpdate();

                        RemoveNodeBase(SelList[i], 2);
                        CBase.BegUpdate();
                        CBase.EndUpdate();
                        SelList[i].Remove();

                        if (CurData.Type == 3)
                        {
                            CArrayDA.Remove(CurData.MyIndex);
                        }
                        else if (CurData.Type == 4)
                        {
                            CArrayHDA.Remove(CurData.MyIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Удаляет рекурически из базы 
        /// </summary>
        /// <param name="pNode">Элемент с поддеревом для удаления</param>
        public void RemoveNodeBase(TreeNode pNode, int pMode)
        {

            // pMode 1 deletes tree, property and link rows; mode 2 also deletes the stored values
            // of leaves. An inner node's own rows are deleted inside the child loop, after each
            // child's subtree, so those deletes run once per child.
            int i, j;
            TreeNode CNode;
            TreeData MyData = (TreeData)pNode.Tag;

            if (MyData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = MyData.TechNodes.Count;
            }
           
            if (j > 0)
            {
                
                for (i = 0; i < j; i++)
                {
                    if (MyData.TechType == 1)
                    {
                        CNode = pNode.Nodes[i];
                    }
                    else
                    {
                        CNode = (TreeNode)MyData.TechNodes[i];
                    }

                    RemoveNodeBase(CNode, pMode);
                    CBase.CQueriesTA.QDeleteTTree(MyData.ElemCode);
                    CBase.CQueriesTA.QDeleteTTreeProp(MyData.ElemCode);
                    CBase.CQueriesTA.QDeleteLink(MyData.ElemCode);

                }
            }
            else
            {
                
                CBase.CQueriesTA.QDeleteTTree(MyData.ElemCode);
                CBase.CQueriesTA.QDeleteTTreeProp(MyData.ElemCode);
                CBase.CQueriesTA.QDeleteLink(MyData.ElemCode);
                if (pMode == 2)
                {
                    CBase.DeleteItem(MyData, MyData.DBCode);
                }

            }
        }

        /// <summary>
        /// Удаляет рекурически из базы данные
        /// </summary>
        /// <param name="pNode">Элемент с поддеревом для удаления</param>
        public void RemoveDataFromBase(TreeNode pNode)
        {
            // Deletes the stored values of every leaf below pNode; tree, property and link rows
            // stay.
            int i, j;
            TreeNode CNode;
            TreeData MyData = (TreeData)pNode.Tag;

            if (MyData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = MyData.TechNodes.Count;
            }
           
            if (j > 0)
            {
                for (i = 0; i < j; i++)
                {
                    if (MyData.TechType == 1)
                    {
                        CNode = pNode.Nodes[i];
                    }
                    else
                    {
                        CNode = (TreeNode)MyData.TechNodes[i];
                    }
                    RemoveDataFromBase(CNode);
                }
            }
            else
            {
                CBase.DeleteItem(MyData, MyData.DBCode);
            }
        }

        /// <summary>
        /// Устанавливает свойства для всех узлов бренча
        /// </summary>
        /// <param name="pNode">Начальный узловой элемент</param>
        /// <param name="PropData">Данные с заголовком проекта</param>
        public void SetNodeProp(TreeNode pNode, TreeData PropData)
        {
            // Walks visible children only and gives every leaf PropData's ProjHead; inner nodes
            // are left unchanged.
            int i = pNode.Nodes.Count;

            if (i > 0)
            {
                TreeNode CNode;
                for (int j = 0; j < i; j++)
                {
                    CNode = pNode.Nodes[j];

                    SetNodeProp(CNode, PropData);
                }
            }	
            else
            {
                TreeData MyData = (TreeData)pNode.Tag;

                MyData.ProjHead = PropData.ProjHead;
            }
	
        }

        /// <summary>
        /// Читает строку в формате БД 
        /// </summary>
        string MyReadString(ref byte[] pBytes, ref int pOffset)
        {
            string RetS;
            int iLen;

            // One length byte, then that many bytes decoded as UTF-16, so the length counts bytes:
            // 4, 'A', 0, 'B', 0 gives "AB" and moves the offset by 5. At most 255 bytes fit.
            iLen = pBytes[pOffset];
            pOffset+= 1;

            RetS = Encoding.Unicode.GetString(pBytes, pOffset, iLen);
            pOffset += iLen;
            return RetS;
        }

        /// <summary>
        /// Возвращает целое число
        /// </summary>
        int MyReadInt(ref byte[] pBytes, ref int pOffset)
        {
            int RetInt;
            // BitConverter reads four bytes in the machine's byte order; the offset moves by 4.
            RetInt = BitConverter.ToInt32(pBytes, pOffset);
            pOffset += 4;
            return (RetInt);
        }

        public void DoReport(TreeNode pNode, string RepName, DateTime pDTBeg, DateTime pDTEnd, int pModePrint)
        {
            TReport = new DataTable();
            // Order matters: BuildReportTable creates the tables and opens MyConnection,
            // GetItemData fills the data table, and BuildTableTitle writes title and summary and
            // closes the connection.
            DTBeg = pDTBeg;
            DTEnd = pDTEnd;

            SleepLock(LockThis);
            lock (LockThis)
            {
                // Сначала мы формируем таблицу отчета 
                BuildReportTable(pNode, 1);

                CWorkM = 0;
                // Затем заполняем ее данными, а также отмечаем связи приборов и данных
                GetItemData(pNode, pDTBeg, pDTEnd);

                // после чего загрузка данных из пользовательских параметров и формирование отчета с суммарными показателями
                BuildTableTitle(pNode, pDTBeg, pDTEnd);

                // Определяем номер по порядку
                int iCKey = 0;
                TreeNode CurNode;
                TreeData CCurData;
                CurNode = pNode;
                // Climbs to the child of the root, keeping the data code of the highest ancestor
                // with archive type 10, which Create_Prop uses for PropRep. Example: item,
                // archive, device (10), group (10), root gives the group's code.
                while (CurNode.Parent != null)
                {
                    CCurData = (TreeData)CurNode.Tag;
                    if (CCurData.TypeArh == 10)
                    {
                        iCKey = CCurData.DataCode;
                    }

                    CurNode = CurNode.Parent;
                }
                Create_Prop(iCKey);

                // Пауза для прогрузки базы
                System.Threading.Thread.Sleep(500);
            }

            // pModePrint 1 makes a new report object and shows it; any other value reuses FRep
            // from an earlier call and only prepares it.
            if (File.Exists(RepName))
            {
                // Запускаем программу формирования отчета
                if(pModePrint == 1)
                    FRep = new FastReport.TfrxReportClass();

                FRep.LoadReportFromFile(RepName);
                if (pModePrint == 1)
                {
                    FRep.ShowReport();
                    TReport.Dispose();
                }
                else
                {
                    FRep.PrepareReport(false);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Файл отчета не найден.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Closing an OleDbConnection that BuildTableTitle already closed does nothing.
            MyConnection.Close();

        }

        public void DoReportMonth()
        {
            

            TreeNode NDeviceNode;
           
            TreeNode DMonthNode;

            // открываем соединение
            OPCClient.Properties.Settings MyProps = OPCClient.Properties.Settings.Default;
            // Monthly statement for the devices checked in LVRepMonth, built in the report
            // database and opened with the template at MonthVedPath.
            string MyStr = (string)MyProps["DBReportConnectionString"];

            MyConnection = new OleDbConnection(MyStr);



        
            string SQLStr;
            string RepTableName = "TableReport_Data";
            
            TReport = new DataTable();



            OleDbCommand cmd;

            // Report month: the year is the list index plus BaseYearVed, the month the index plus
            // 1, the day 1.
            DateTime CurP = new DateTime(CPForm.CBVedYear.SelectedIndex + CPForm.BaseYearVed, CPForm.CBVedMonth.SelectedIndex+1, 1);
            NFields = 0;
            MParam.Clear();

            MyConnection.Open();
            DropTable("TableReport_Data");
            DropTable("TableReport_Title");

            int i;
            int k = CPForm.LVRepMonth.Items.Count;
            ListViewItem MyItem;

            MParam.Clear();
            int iChecked = 0;
            // First pass: parameters come from each checked device's first subnode whose
            // lower-case text contains "помесячный", or else "интегратор"; GetItemStruct_C keeps
            // one entry per name.
            foreach (ListViewItem LItem in CPForm.LVRepMonth.Items)
            {
                if (LItem.Checked)
                {
                    TreeData CCurData = (TreeData)LItem.Tag;
                    NDeviceNode = CCurData.pNode;

                    DMonthNode = FindMonthNode(NDeviceNode, "помесячный");
                    if (DMonthNode == null)
                    {
                        DMonthNode = FindMonthNode(NDeviceNode, "интегратор");
                    }
                    if (DMonthNode != null)
                    {
                        GetItemStruct_C(DMonthNode);
                    }
                    iChecked++;
                }
            }

            // With nothing checked no table is filled and no report opens.
            if (iChecked == 0) return;

            int j = MParam.Count;
            string SFields = "";
            string SFieldsSumm = "";
            for (i = 0; i < j; i++)
            {
                RecParam MP = MParam[i];
                // Names containing "Причина" become text columns, others single-precision numbers.
                if (MP.ParamName.IndexOf("Причина") >= 0)
                {
                    SFields += ", [" + MP.ParamName + "] TEXT(50)";
                }
                else
                {
                    SFields += ", [" + MP.ParamName + "] SINGLE";
                }
                SFieldsSumm += ", [" + MP.ParamName + "] TEXT(50)";
                // Units are set for Q and V; other parameters keep their unit or none, written
                // below as an empty string.
                if (MP.ParamName == "Q")
                    MP.UnitName = "Мвт*ч";

                if (MP.ParamName == "V")
                    MP.UnitName = "м3";
            }

            // создаем таблицу в Access 2 - на выбор
            {              
                // PUsel, the device's element code, is the key, so each device is one row.
                SQLStr = "CREATE TABLE [" + RepTableName + "] ( PUsel INT, pDatePrev DATE, pDateCur DATE, PriborName TEXT(50), UselName TEXT(50), pDescr TEXT(250), NoFindCur TEXT(50), NoFindPrev TEXT(50)" + SFields + ", CONSTRAINT PrimaryKey PRIMARY KEY (PUsel))";
                cmd = new OleDbCommand(SQLStr, MyConnection);
                cmd.ExecuteNonQuery();



                string RepNameTitle = "TableReport_Title";
                SFieldsSumm = "";
                for (i = 0; i < j; i++)
                {
                    RecParam MP = MParam[i];
                    SFieldsSumm += ", [" + MP.ParamName + "] TEXT(50)";
                }

                SQLStr = "CREATE TABLE [" + RepNameTitle + "] ( CKey INT, PDate DATE" + SFieldsSumm + ", CONSTRAINT PrimaryKey PRIMARY KEY (CKey))";
                cmd = new OleDbCommand(SQLStr, MyConnection);
                cmd.ExecuteNonQuery();

                System.Globalization.DateTimeFormatInfo mfi = new System.Globalization.DateTimeFormatInfo();
                mfi.DateSeparator = "/";
                mfi.TimeSeparator = ":";
                // A fresh DateTimeFormatInfo is culture-independent; with "/" as separator, "g"
                // writes MM/dd/yyyy HH:mm inside Jet's # date delimiters.
                SQLStr = "Insert INTO TableReport_Title (CKey, PDate) VALUES (1, #" + CurP.ToString("g", mfi) + "#);";
                cmd = new OleDbCommand(SQLStr, MyConnection);
                cmd.ExecuteNonQuery();


                for(i=0; i<j; i++)
                {
                    RecParam MP = MParam[i];
                    // No WHERE clause is needed: the title table has only the row with CKey 1.
                    // Each column gets its parameter's unit or an empty string.
                    SQLStr = "Update TableReport_Title  SET [" + MP.ParamName + "]=?";
                    cmd = new OleDbCommand(SQLStr, MyConnection);
                    cmd.Parameters.AddWithValue("@Unit", MP.UnitName ?? "");
                    cmd.ExecuteNonQuery();

                }
            }


            CDAReport.SelectCommand.CommandText = "SELECT * FROM TableReport_Data;";
            // Column names hold spaces and Cyrillic text, so the builder quotes them in brackets.
            OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(CDAReport); MyBuilder.QuotePrefix = "[";
            MyBuilder.QuoteSuffix = "]";
            CDAReport.UpdateCommand = MyBuilder.GetUpdateCommand();
            CDAReport.InsertCommand = MyBuilder.GetInsertCommand();

            // Пришло время заполнять таблицу с данными
            CDAReport.Fill(TReport);

            object oVal;


            for (i = 0; i < k; i++)
            {
                MyItem = CPForm.LVRepMonth.Items[i];
                if (MyItem.Checked)
                {
                    TreeData CCurData = (TreeData)MyItem.Tag;
                    NDeviceNode = CCurData.pNode;

                    DMonthNode = FindMonthNode(NDeviceNode, "помесячный");
                    if (DMonthNode == null)
                    {
                        DMonthNode = FindMonthNode(NDeviceNode, "интегратор");
                    }

                    // Second pass: one row per checked device with its element code, name and,
                    // when present and not empty, property type 1 as UselName.
                    DataRow NewRow = TReport.NewRow();
                    NewRow["PUsel"] = CCurData.ElemCode;
                    NewRow["PriborName"] = CCurData.OrigName;
                    CRefPropertyTA.FillBy(CDSPribor.refProperty, CCurData.DataCode);

                    DataRow[] UsRows = CDSPribor.refProperty.Select("ObjectCode = " + CCurData.DataCode + " AND PropTypeCode = 1");

                    if (UsRows.Length > 0)
                    {
                        oVal = UsRows[0]["PropValueS"];

                        if (!Convert.IsDBNull(oVal))
                        {
                            if ((string)oVal != "")
                            {
                                string S = (string)oVal;
                                NewRow["UselName"] = S;
                            }
                        }
                    }

                    TReport.Rows.Add(NewRow);
                   

                    // Затем в эту строку обращаемся к каждом параметру

                    if (DMonthNode != null)
                    {
                        // GetItemDataMonth writes into the last row of TReport, so it must run
                        // right after this device's row is added.
                        GetItemDataMonth(DMonthNode, CurP);
                    }


                }
            }
            // Pushes all new rows through the builder's insert command.
            CDAReport.Update(TReport);

            if (File.Exists(CProjectLib.MonthVedPath))
            {
                FRep = new FastReport.TfrxReportClass();
                
                FRep.LoadReportFromFile(CProjectLib.MonthVedPath);
                
                FRep.ShowReport();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Указанный файл не найден. Выберите другой файл или обратитесь к администратору.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public TreeNode FindMonthNode(TreeNode pNode, string sNode)
        {
            // Depth-first, pre-order search for the first descendant whose lower-cased text
            // contains sNode; only the node text is lowered, so sNode must be lower case.
            int i = pNode.Nodes.Count;
            for (int j = 0; j < i; j++)
            {
                TreeNode NDeviceNode = pNode.Nodes[j];

                if (NDeviceNode.Text.ToLower().IndexOf(sNode) >= 0)
                {
                    return (NDeviceNode);
                }

                TreeNode ResNode = null;

                if (NDeviceNode.Nodes.Count > 0)
                {
                    ResNode = FindMonthNode(NDeviceNode, sNode);
                }

                if (ResNode != null) return (ResNode);                
            }


            return null;
        }

        /// <summary>
        /// Строит простой отчет
        /// </summary>
        /// <param name="pNode">Текущий элемент</param>
        /// <param name="RepName">имя файла</param>
        public void DoReportEdit(TreeNode pNode, string RepName, DateTime pDTBeg, DateTime pDTEnd, int pModePrint)
        {
            // Same preparation as DoReport, then opens the template in the designer instead of
            // showing it.
            TReport = new DataTable();
            DTBeg = pDTBeg;
            DTEnd = pDTEnd;

            SleepLock(LockThis);
            lock (LockThis)
            {
                // Сначала мы формируем таблицу отчета 
                BuildReportTable(pNode, 1);

                CWorkM = 0;
                // Затем заполняем ее данными, а также отмечаем связи приборов и данных
                GetItemData(pNode, pDTBeg, pDTEnd);

                // после чего загрузка данных из пользовательских параметров и формирование отчета с суммарными показателями
                BuildTableTitle(pNode, pDTBeg, pDTEnd);

                // Определяем номер по порядку
                int iCKey = 0;
                TreeNode CurNode;
                TreeData CCurData;
                CurNode = pNode;
                while (CurNode.Parent != null)
                {
                    CCurData = (TreeData)CurNode.Tag;
                    if (CCurData.TypeArh == 10)
                    {
                        iCKey = CCurData.DataCode;
                    }

                    CurNode = CurNode.Parent;
                }
                Create_Prop(iCKey);

                // Пауза для прогрузки базы
                System.Threading.Thread.Sleep(500);
            }

            if (File.Exists(RepName))
            {
                // Запускаем программу формирования отчета
                if (pModePrint == 1)
                    FRep = new FastReport.TfrxReportClass();

                FRep.LoadReportFromFile(RepName);
                FRep.DesignReport();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Файл отчета не найден.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            MyConnection.Close();

        }

        public void DoReportCurr(TreeNode pNode, string RepName, DateTime pDTBeg, DateTime pDTEnd)
        {
            // Current-data report: a table with start and end columns (bType 2), blank rows, then
            // readings merged by GetItemDataCurr; it runs without LockThis and always shows a new
            // report object.
            TreeData TData = (TreeData)pNode.Tag;
            TReport = new DataTable();
            DTBeg = pDTBeg;
            DTEnd = pDTEnd;

            // Сначала мы формируем таблицу отчета 
            BuildReportTable(pNode, 2);
            CDAReport.SelectCommand.CommandText = "SELECT * FROM TableReport_Data;";
            OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(CDAReport); MyBuilder.QuotePrefix = "[";
            MyBuilder.QuoteSuffix = "]";
            CDAReport.UpdateCommand = MyBuilder.GetUpdateCommand();
            CDAReport.InsertCommand = MyBuilder.GetInsertCommand();

            // Пришло время заполнять таблицу с данными
            CDAReport.Fill(TReport);
            // Мы создаем пробелы по умолчания, чтобы потом гарантированно заполнить дату-время всех строк
            CreateBlank(TReport, TData.TypeArh);

            // Находим текущий элемент
            GetItemDataCurr(pNode);
            CDAReport.Update(TReport);

            FastReport.TfrxReportClass FRep;

            // Запускаем программу формирования отчета
            FRep = new FastReport.TfrxReportClass();

            FRep.LoadReportFromFile(RepName);
            FRep.ShowReport();

        }

        public void DoReportCurrEdit(TreeNode pNode, string RepName, DateTime pDTBeg, DateTime pDTEnd)
        {
            // Designer version of DoReportCurr.
            TreeData TData = (TreeData)pNode.Tag;
            TReport = new DataTable();
            DTBeg = pDTBeg;
            DTEnd = pDTEnd;

            // Сначала мы формируем таблицу отчета 
            BuildReportTable(pNode, 2);
            CDAReport.SelectCommand.CommandText = "SELECT * FROM TableReport_Data;";

            OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(CDAReport); MyBuilder.QuotePrefix = "[";
            MyBuilder.QuoteSuffix = "]";
            CDAReport.UpdateCommand = MyBuilder.GetUpdateCommand();
            CDAReport.InsertCommand = MyBuilder.GetInsertCommand();

            // Пришло время заполнять таблицу с данными
            CDAReport.Fill(TReport);
            // Мы создаем пробелы по умолчания, чтобы потом гарантированно заполнить дату-время всех строк
            CreateBlank(TReport, TData.TypeArh);
            // Находим текущий элемент
            GetItemDataCurr(pNode);
            CDAReport.Update(TReport);

            FastReport.TfrxReportClass FRep;

            // Запускаем программу формирования отчета
            FRep = new FastReport.TfrxReportClass();

            FRep.LoadReportFromFile(RepName);
            FRep.DesignReport();

        }

        /// <summary>
        /// Reports the latest stored time over all parameters of pNode. LastTimeStatus becomes 2
        /// when a parameter lags behind a later one met before it, so order counts: last times
        /// 10:00 then 12:00 give 1, while 12:00 then 10:00 give 2.
        /// </summary>
        public void GetLastTimeArh(TreeNode pNode, out DateTime LastTime, out int LastTimeStatus, int nControl)
        {
            BegUpdate();
            mCodeFields = new int[100];
            MValFields = new double[100];
            MValIntFields = new double[100];
            MFields = new FieldRec[100];

            NFields = 0;
            MParam.Clear();
            string SFields;
            string SFieldsAVG;
            string sFieldsSUM;

            GetItemStruct(pNode, out SFields, out SFieldsAVG, out sFieldsSUM);
            
            int i;
            int n = MParam.Count;
            LastTime = DateTime.MinValue;
            LastTimeStatus = 1;

            SleepLock(LockThis);
           
            OleDbCommand MyComm = new OleDbCommand("", CBase.CDataTA.Connection);
            RecParam CParam;
            lock (LockThis)
            {
                for (i = 0; i < n; i++)
                {
                    CParam = MParam[i];
                    GetItemLastTime(ref CParam.pData);
                    if (CParam.pData.LastTime > LastTime)
                    {
                        LastTime = CParam.pData.LastTime;
                    }
                    else if (CParam.pData.LastTime < LastTime)
                    {
                        LastTimeStatus = 2;
                    }
                }

            }
        }

        public void DoGetDataBranch(TreeNode pNode, DataGridView pDGV, DateTime pDTBeg, DateTime pDTEnd, int bType)
        {
            object oVal;
            DateTime DTTime, DTTime2, DTPrev, DTNext, DTNextEnd;
            DateTime CTime= DateTime.MinValue;

            // Fills a grid with one column per parameter of pNode and one row per time. bType 1
            // shows archive values by Time in one date column; other values show current data by
            // LocalTime up to now, with start and end columns. The shown period and node are kept
            // for ReadNullBlank.
            DTBeg = pDTBeg;
            CurShowBeg = pDTBeg;
            CurShowEnd = pDTEnd;
            CurShowNode = pNode;
            mCodeFields = new int[100];
            MValFields = new double[100];
            MValIntFields = new double[100];
            MFields = new FieldRec[100];

            NFields = 0;
            SleepLock(LockThis);
            lock (LockThis)
            {
                pDGV.Columns.Clear();
                string SFields;
                string SFieldsAVG;
                string sFieldsSUM;
                string S;
                MParam.Clear();
                GetItemStruct(pNode, out SFields, out SFieldsAVG, out sFieldsSUM);
                double d;
                int i, j, k;

                if (bType == 1)
                {
                    // Both branches of the width choice use the same lookup.
                    i = pDGV.Columns.Add("PDate", "Дата");
                    if (pNode.Text.IndexOf("Почасовой") >= 0)
                    {
                       pDGV.Columns[i].Width = CProjectLib.MColWidth.GetWidth("Дата");
                    }
                    else
                    {
                         pDGV.Columns[i].Width = CProjectLib.MColWidth.GetWidth("Дата");
                    }
                    pDGV.Columns[i].DefaultCellStyle.Format = "g";
                }
                else
                {
                    i = pDGV.Columns.Add("PDate", "Дата начала");
                    pDGV.Columns[i].Width = 130;
               
                    i = pDGV.Columns.Add("PDateEnd", "Дата конца");
                    pDGV.Columns[i].Width = 130;
                }
 
             
                
                ListPlots.Clear();
                for (i = 0; i < NFields; i++)
                {
                    RecPlot RP = null;
                    string HeadName = MParam[i].ParamName;
                    // Numeric parameters get a RecPlot; dates and strings do not, and their
                    // branches below never plot.
                    if (MFields[i].FieldType != (int)VarEnum.VT_DATE && MFields[i].FieldType != (int)VarEnum.VT_BSTR)
                    {
                        RP = new RecPlot();
                        ListPlots.Add(RP);
                        RP.Label = HeadName;
                    }

                    pDGV.Columns.Add(MParam[i].ParamName, HeadName);
                    pDGV.Columns[MParam[i].ParamName].Width = CProjectLib.MColWidth.GetWidth(HeadName);
                    k = mCodeFields[i];
                    TreeData MyData = (TreeData)pNode.Tag;
                    if (MFields[i].FieldType != (int)VarEnum.VT_DATE && MFields[i].FieldType != (int)VarEnum.VT_BSTR)
                    {
                        // Archive views load by Time from DTBeg to pDTEnd; current views load by
                        // LocalTime from DTBeg to now.
                        if (bType == 1)
                        {
                            CTDataTA.FillByItamTime(CDSBase.Data, k, DTBeg, pDTEnd);
                        }
                        else
                        {
                            CTDataTA.FillByItemLocalTime(CDSBase.Data, k, DTBeg, DateTime.Now);
                        }
                        S = CProjectLib.MColWidth.GetFormat(HeadName);
                        j = CDSBase.Data.Rows.Count;
                    }
                    else if (MFields[i].FieldType == (int)VarEnum.VT_DATE)
                    {
                        S = "";
                        if (bType == 1)
                        {
                            CTDDataTA.FillByItemTime(CDSBase.DData, k, DTBeg, pDTEnd);
                        }
                        else
                        {
                            CTDDataTA.FillByItemLocalTime(CDSBase.DData, k, DTBeg, DateTime.Now);
                        }

                        j = CDSBase.DData.Rows.Count;
                    }
                    else if (MFields[i].FieldType == (int)VarEnum.VT_BSTR)
                    {
                        S = "";
                        if (bType == 1)
                        {
                            CDataTextTA.FillByItemTime(CDSBase.TextData, k, DTBeg, pDTEnd);
                        }
                        j = CDSBase.TextData.Rows.Count;
                    }
                    else
                    {
                        j=0;
                        S = "";
                    }

                    for(int l=0; l< j; l++) 
                    {

                        if (MFields[i].FieldType != (int)VarEnum.VT_DATE && MFields[i].FieldType != (int)VarEnum.VT_BSTR)
                        {
                            oVal = CDSBase.Data.Rows[l]["Value"];
                        }
                        else if (MFields[i].FieldType == (int)VarEnum.VT_DATE)
                        {
                            oVal = CDSBase.DData.Rows[l]["Value"];
                        }
                        else
                        {
                            oVal = CDSBase.TextData.Rows[l]["Value"];
                        }
                        if (!Convert.IsDBNull(oVal))
                        {
                            string SValue = "";
                            if (MFields[i].FieldType != (int)VarEnum.VT_DATE && MFields[i].FieldType != (int)VarEnum.VT_BSTR)
                            {
                                d = (double)oVal;
                                if (bType == 1)
                                {
                                    DTTime = (DateTime)CDSBase.Data.Rows[l]["Time"];
                                }
                                else
                                {
                                    DTTime = (DateTime)CDSBase.Data.Rows[l]["LocalTime"];
                                }
                                // Formatting depends on the parameter name, tested in this order:
                                // bit-coded reasons, names containing T, names containing P,
                                // device state, error code, operating time, then anything else.
                                if (MParam[i].ParamName.IndexOf("Причина ненаработки") >= 0)
                                {
                                    // The bit table used depends on a device marker in the
                                    // parameter's full name.
                                    if (MParam[i].pData.FullName.IndexOf("КАРАТ-307") >= 0)
                                    {
                                        int Val;
                                        Val = (int)d;
                                        SValue = GetKarat307Errors(Val);
                                    }
                                    else
                                    {
                                        int Val;
                                        Val = (int)d;
                                        SValue = GetElfErrors(Val);
                                    }
                                }
                                else
                                    if (MParam[i].ParamName.IndexOf("T") >= 0)
                                    {
                                        // Temperatures outside -200 to 800 show "Ошибка" and plot
                                        // as 0.
                                        if (d < -200 || d > 800)
                                        {
                                            SValue = "Ошибка";
                                            RP.AddPoint(DTTime, 0);
                                        }
                                        else
                                        {
                                            SValue = d.ToString(S);
                                            RP.AddPoint(DTTime, d);
                                        }
                                    }
                                 else
                                    if (MParam[i].ParamName.IndexOf("P") >= 0)
                                    {
                                        // Pressures outside -1 to 26 show "Ошибка" and plot as 0.
                                        if (d < -1 || d > 26)
                                        {
                                            SValue = "Ошибка";
                                            RP.AddPoint(DTTime, 0);
                                        }
                                        else
                                        {
                                            SValue = d.ToString(S);
                                            RP.AddPoint(DTTime, d);
                                        }
                                    }

                                else
                                    if (MParam[i].ParamName.IndexOf("Состояние прибора") >= 0)
                                    {
                                        int Val;
                                        string[] EKarat;

                                        Val = (int)d;
                                        // Here the label table is chosen from the form's current
                                        // data, not from the parameter's own name.
                                        if (CPForm.CurData.FullName.IndexOf("КАРАТ-М") >= 0)
                                        {
                                            EKarat = SEKaratM;
                                        }
                                        else
                                        {
                                            EKarat = SEKarat2001;
                                        }
                                        SValue = GetKaratErrors8(Val, EKarat);
                                    }
                                    else if (MParam[i].ParamName.IndexOf("Код ошибки") >= 0)
                                    {
                                        int Val;
                                        string[] EKarat;

                                        Val = (int)d;
                                        if (CPForm.CurData.FullName.IndexOf("КАРАТ-М") >= 0)
                                        {
                                            EKarat = SEKaratMA;
                                        }
                                        else
                                        {
                                            EKarat = SEKarat2001A;
                                        }
                                        SValue = GetKaratErrors8(Val, EKarat);
                                    }
                                    else if (MParam[i].ParamName.IndexOf("Наработка") >= 0)
                                    {
                                        SValue = d.ToString(S);
                                        RP.AddPoint(DTTime, d);
                                    }
                                else
                                {
                                    SValue = d.ToString(S);
                                    RP.AddPoint(DTTime, d);
                                }

                            }
                            else if (MFields[i].FieldType == (int)VarEnum.VT_DATE)
                            {
                                CTime = (DateTime)oVal;
                                SValue = CTime.ToString(S);
                                if (bType == 1)
                                {
                                    DTTime = (DateTime)CDSBase.DData.Rows[l]["Time"];
                                }
                                else
                                {
                                    DTTime = (DateTime)CDSBase.DData.Rows[l]["LocalTime"];
                                }
                            }
                            else
                            {
                                SValue = (string)oVal;
                                DTTime = (DateTime)CDSBase.TextData.Rows[l]["Time"];
                            }
                            // Daily archives are keyed by date alone so all series meet on one row
                            // per day.
                            if (bType == 1 && MyData.TypeArh == 3)
                            {
                                DTTime = DTTime.Date;
                            }

                            int bAdded = 0;

                            int iCount = pDGV.Rows.Count;
                            DTNext = DateTime.MinValue;
                            DTNextEnd = DateTime.MinValue;
                            DTPrev = DateTime.MinValue;
                            DTTime2 = DateTime.MinValue;
                            // Archive rows stay sorted by date: an equal date fills the cell, an
                            // earlier one inserts a row before it, and one later than all goes to
                            // a new last row.
                            for (int m = 0; m < iCount; m++)
                            {
                                if (bType == 1)
                                {
                                    DTPrev = (DateTime)pDGV.Rows[m].Cells["PDate"].Value;
                                    if (DTPrev == DTTime)
                                    {
                                        pDGV.Rows[m].Cells[MParam[i].ParamName].Value = SValue;
                                        bAdded = 1;
                                        break;
                                    }
                                    else if (DTTime < DTPrev)
                                    {
                                        {
                                            pDGV.Rows.Insert(m, 1);
                                            SetDGVParam(pDGV, m, MParam[i].ParamName, DTTime, SValue);
                                            bAdded = 1;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    DTPrev = (DateTime)pDGV.Rows[m].Cells["PDate"].Value;
                                    DTTime2 = (DateTime)pDGV.Rows[m].Cells["PDateEnd"].Value;
                                    // Current rows are intervals: a value at or before a row's
                                    // start goes to that row if nearer its start than the previous
                                    // row's end, otherwise to the previous row, whose start or end
                                    // may move to include it.
                                    if (DTTime <= DTPrev)
                                    {
                                        if (m > 0)
                                        {
                                            if (DTTime > DTNextEnd && DTPrev - DTTime < DTTime - DTNextEnd)
                                            {
                                                pDGV.Rows[m].Cells["PDate"].Value = DTTime;
                                                pDGV.Rows[m].Cells[MParam[i].ParamName].Value = SValue;
                                            }
                                            else
                                            {
                                                pDGV.Rows[m - 1].Cells[MParam[i].ParamName].Value = SValue;
                                                if (DTTime < DTNext)
                                                {
                                                    pDGV.Rows[m - 1].Cells["PDate"].Value = DTTime;
                                                }
                                                else if (DTTime > DTNextEnd)
                                                {
                                                    pDGV.Rows[m - 1].Cells["PDateEnd"].Value = DTTime;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            SetDGVParam(pDGV, m, MParam[i].ParamName, DTTime, SValue);
                                        }
                                        bAdded = 1;
                                        break;
                                    }
                                    DTNext = DTPrev;
                                    DTNextEnd = DTTime2;
                                }
                            }

                            if (bAdded == 0)
                            {
                                if (bType == 1)
                                {
                                    int iVal = pDGV.Rows.Add();
                                    pDGV.Rows[iVal].Cells["PDate"].Value = DTTime;
                                    pDGV.Rows[iVal].Cells[MParam[i].ParamName].Value = SValue;
                                }
                                else
                                {
                                    // A value past all rows extends the last row if within 60 s of
                                    // its start or 30 s of its end, else opens a new row. Example:
                                    // last row 10:00:00 to 10:00:20; 10:00:40 extends it, 10:01:30
                                    // starts a new one.
                                    if (DTTime <= DTPrev.AddSeconds(60) || DTTime <= DTTime2.AddSeconds(30))
                                    {
                                        int iVal=pDGV.Rows.Count;
                                        pDGV.Rows[iVal - 1].Cells["PDateEnd"].Value = DTTime;
                                        pDGV.Rows[iVal - 1].Cells[MParam[i].ParamName].Value = SValue;
                                    }
                                    else
                                    {
                                        int iVal = pDGV.Rows.Add();
                                        pDGV.Rows[iVal].Cells["PDate"].Value = DTTime;
                                        pDGV.Rows[iVal].Cells["PDateEnd"].Value = DTTime;
                                        pDGV.Rows[iVal].Cells[MParam[i].ParamName].Value = SValue;

                                    }
                                   

                                }
                            }
                           
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Writes the date cell and one value cell of a row.
        /// </summary>
        void SetDGVParam(DataGridView pDGV, int pRow, string pCol, DateTime pTime, object pValue)
        {
            pDGV.Rows[pRow].Cells["PDate"].Value = pTime;
            pDGV.Rows[pRow].Cells[pCol].Value = pValue;
        }

        /// <summary>
        /// Appends SErr[m] for each set bit m of a 32-bit value; zero gives "Ok". Example: 5 sets
        /// bits 0 and 2 and gives "P&gt;max;PErr;".
        /// </summary>
        string GetElfErrors(int CVal)
        {
            string Ret="";
            int Elem;
            Elem = CVal;
            Ret = "";
            int m;
        
            for (m = 0; m < 32; m++)
            {
                Elem = (CVal >> m) & 0x01;
                if (Elem == 1) Ret += SErr[m];
            }
            if (Ret.Length == 0) Ret = "Ok";
            
            return (Ret);
        }

        /// <summary>
        /// Joins the labels of set bits with "; " between them; zero gives "Ok". Example: bits 0
        /// and 8 give "Авария Vmin; Авария Tmin". Once a label is present, a set bit with an empty
        /// label still adds the separator.
        /// </summary>
        string GetKarat307Errors(int CVal)
        {
            string Ret = "";
            string S="";

            int Elem;
            Elem = CVal;
            Ret = "";
            int m;

            for (m = 0; m < 32; m++)
            {
                Elem = (CVal >> m) & 0x01;
                if (Elem == 1)
                {
                    if (Ret != "")
                    {
                        S = "; ";
                    }
                    Ret += S+SErr307[m]; 
                }
            }
            if (Ret.Length == 0) Ret = "Ok";

            return (Ret);
        }

        /// <summary>
        /// Sixteen-bit version with direct indexes: bit m shows MKarat[m], so the table needs 16
        /// entries.
        /// </summary>
        public string GetKaratErrors(int CVal, string[] MKarat)
        {
            string Ret;
            int Elem;
            Elem = CVal;
            Ret = "";
            int m;
            for (m = 0; m < 16; m++)
            {
                Elem = (CVal >> m) & 0x01;
                if (Elem == 1) Ret += MKarat[m];
            }
            if (Ret.Length == 0) Ret = "Ok";
            
            return (Ret);
        }

        /// <summary>
        /// Eight-bit version with reversed indexes: bit m shows MKarat[7 - m], and higher bits are
        /// ignored.
        /// </summary>
        public string GetKaratErrors8(int CVal, string[] MKarat)
        {
            string Ret;
            int Elem;
            Elem = CVal;
            Ret = "";
            int m;
            for (m = 0; m < 8; m++)
            {
                Elem = (CVal >> m) & 0x01;
                if (Elem == 1) Ret += MKarat[7-m];
            }
            if (Ret.Length == 0) Ret = "Ok";
            
            return (Ret);
        }


        /// <summary>
        /// Строит таблицу отчета по одному элементу
        /// </summary>
        /// <param name="pNode">Текущий узел</param>
        public void BuildReportTable(TreeNode pNode, int bType)
        {
            // UpdateBase runs first so every leaf has a database code before GetItemStruct copies
            // the codes.
            UpdateBase();

            if (TReport == null)
            {
                TReport = new DataTable();
            }

            // The field arrays are sized 100, the cap that GetItemStruct enforces.
            mCodeFields = new int[100];
            MValFields = new double[100];
            MValIntFields = new double[100];
            MFields = new FieldRec[100];

            string SQLStr;

            OleDbCommand cmd;
            string RepTableName="TableReport_Data";

            OPCClient.Properties.Settings MyProps = OPCClient.Properties.Settings.Default;
            string MyStr = (string)MyProps["DBReportConnectionString"];

            // A new connection to the report database; it is opened below and left open for
            // GetItemData and BuildTableTitle.
            MyConnection = new OleDbConnection(MyStr);

            NFields = 0;
            MParam.Clear();

            GetItemStruct(pNode, out SCmdFields, out SFieldsAVG, out SFieldsSumm);

            // bType 1 keys the data table by PDate; other values add PDateEnd to a two-column key
            // for current-data reports.
            if (bType == 1)
            {
                SQLStr = "CREATE TABLE [" + RepTableName + "] ( PDate DATE" + SCmdFields + ", CONSTRAINT PrimaryKey PRIMARY KEY (PDate))";
            }
            else
            {
                SQLStr = "CREATE TABLE [" + RepTableName + "] ( PDate DATE, PDateEnd DATE" + SCmdFields + ", CONSTRAINT PrimaryKey PRIMARY KEY (PDate, pDateEnd))";
            }
            // The summary table holds one row: _Fin and _FinErr columns plus the data end date and
            // the three hour ranges.
            string SQLStrSumm = "CREATE TABLE [TableReport_Summ] ( CKey INT" + SFieldsSumm + ", ExistEnd DATE, ReqRange SINGLE, ExistRange SINGLE, EmptyRange SINGLE, CONSTRAINT PrimaryKey PRIMARY KEY (CKey))";

            MyConnection.Open();
            
            // TableReport_Title is dropped later, by BuildTableTitle.
            DropTable("TableReport_Data");
            DropTable("TableReport_Average");
            DropTable("TableReport_Summ");

            // Выполняем команду
            cmd = new OleDbCommand(SQLStr, MyConnection);
            cmd.ExecuteNonQuery();

            cmd = new OleDbCommand(SQLStrSumm, MyConnection);
            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Удаляет указанную таблицу, если таковая существует
        /// </summary>
        /// <param name="pTableName">Имя таблицы</param>
        public void DropTable(string pTableName)
        {
            // Table names from the schema are compared exactly, case included.
            DataTable TestConnTable = MyConnection.GetSchema("Tables");
           
            for (int i = 0; i < TestConnTable.Rows.Count; i++)
            {
                if ((string)TestConnTable.Rows[i]["TABLE_NAME"] == pTableName)
                {
                    OleDbCommand cmd = new OleDbCommand("DROP TABLE [" + pTableName + "];", MyConnection);
                    cmd.ExecuteNonQuery();
                }
            }

        }


        /// <summary>
        /// Строит таблицу с полями ключами для таблицы суммарных данных.
        /// </summary>
        /// <param name="pNode">Текщий узел</param>
        public void BuildTableTitle(TreeNode pNode, DateTime pDateBeg, DateTime pDateEnd)
        {
            // Needs MyConnection open and SCmdFields and SFieldsAVG from BuildReportTable for the
            // same node. Writes one title row (CKey 1) and one summary row, then closes the
            // connection.
            DataTable MyTable;
            OleDbDataAdapter MyAdapter;
            OleDbCommand cmd;
            int i;

            // Удаляем таблицу, если она есть
            DataTable TestConnTable = MyConnection.GetSchema("Tables");

            for (i = 0; i < TestConnTable.Rows.Count; i++)
            {
                if ((string)TestConnTable.Rows[i]["TABLE_NAME"] == "TableReport_Title")
                {
                    cmd = new OleDbCommand("DROP TABLE [TableReport_Title];", MyConnection);
                    cmd.ExecuteNonQuery();
                }
            }


            string RepNameTitle = "TableReport_Title";

            string SQLStr;
            SQLStr = "CREATE TABLE [" + RepNameTitle + "] (CKey INT, Pribor TEXT(50), PDateBeg DATE, pDateEnd DATE, ArhType TEXT(50)" + SCmdFields + SFieldsAVG+ ",TimeWork SINGLE, TimeWorkM SINGLE, AVGBeg DATE, AVGEnd DATE, CONSTRAINT PrimaryKey PRIMARY KEY (CKey))";

            cmd = new OleDbCommand(SQLStr, MyConnection);
            cmd.ExecuteNonQuery();

            MyTable = new DataTable();
            MyAdapter = new OleDbDataAdapter("SELECT * FROM TableReport_Title;", MyConnection);
            MyAdapter.SelectCommand.CommandText = "SELECT * FROM TableReport_Title;";

            OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(MyAdapter);
            MyBuilder.QuotePrefix = "[";
            MyBuilder.QuoteSuffix = "]";
            MyAdapter.UpdateCommand = MyBuilder.GetUpdateCommand();
            MyAdapter.InsertCommand = MyBuilder.GetInsertCommand();

            MyAdapter.Fill(MyTable);
            DataRow MyRow = MyTable.NewRow();
            MyRow["CKey"] = 1;

            string sPribor="";

            TreeNode CurNode;
            TreeData CCurData;
            CurNode = pNode;
            // Climbs at most 100 parents to the first ancestor with archive type 10 not named
            // "Пользовательские данные"; one must exist before the root is passed.
            for (i = 0; i < 100; i++)
            {
                CurNode = CurNode.Parent;
                CCurData = (TreeData)CurNode.Tag;
                if (CCurData.TypeArh == 10 && CCurData.OrigName!="Пользовательские данные")
                {
                    sPribor = CCurData.OrigName;
                    break;
                }
            }


            MyRow["Pribor"] = sPribor;
            MyRow["pDAteBeg"] = pDateBeg;
            MyRow["pDAteEnd"] = pDateEnd;
            TimeSpan TRange, TExist;
            // Whole days including the end day: a start on the 1st at 15:00 and an end on the 3rd
            // at 8:00 give 3 days, so ReqRange is 72 hours.
            TRange = pDateEnd.Date.AddDays(1) - pDateBeg.Date;
            // If CDTExistEnd is the 2nd, TExist.Days is 1 and ExistRange is 48, leaving EmptyRange
            // 24.
            TExist = CDTExistEnd - pDateBeg.Date;
            MyRow["TimeWorkM"] = CWorkM;

            // Fills each parameter column of the title row with its integrated monthly and daily
            // value.
            GetItemDataIntegral(pNode, ref MyRow, pDateBeg, pDateEnd);

            int j = MParam.Count;
            {
                for (i = 0; i < j; i++)
                {
                    RecParam MP = MParam[i];
                    MyRow[MP.FieldName + "_Avg"] = MP.cValAvg;
                }

                MyRow["AvgBeg"] = CDTAVGBeg;
                MyRow["AvgEnd"] = CDTAVGEnd;

            }

            MyTable.Rows.Add(MyRow);
            MyAdapter.Update(MyTable);

          
            ReqRange = TRange.Days*24;
            ExistRange = (TExist.Days+1) * 24;
            EmptyRange = ReqRange - ExistRange;

            string SFields = "";
            string SValues = "";

 

            // A fresh NumberFormatInfo is culture-independent, so "F" writes two decimals with a
            // point: 12.5 becomes 12.50.
            System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
            nfi.CurrencyDecimalSeparator = ".";

            for (i = 0; i < j; i++)
            {
                RecParam MP = MParam[i];
                if (MP.ParamName.IndexOf("Причина ненаработки") < 0)
                {
                    SFields += "[" + MP.FieldName + "_Fin]" + ", ";
                    SValues += MP.cValSumm.ToString("F", nfi) + ", ";

                    // Operating-time parameters also store the shortfall against ExistRange: 48
                    // hours existing and 40 counted give 8.00.
                    if (MP.ParamName.IndexOf("Наработка") >= 0)
                    {
                        SFields += "[" + MP.FieldName + "_FinErr]" + ", ";
                        MP.cValError = ExistRange - MP.cValSumm;
                        SValues += MP.cValError.ToString("F", nfi) + ", ";
                    }
                }
            }

            System.Globalization.DateTimeFormatInfo mfi = new System.Globalization.DateTimeFormatInfo();
            mfi.DateSeparator = "/";

            // "d" writes the date as MM/dd/yyyy between Jet's # delimiters.
            string SQLStrSumm = "INSERT INTO [TableReport_Summ]  (CKey, " + SFields + "ExistEnd, ReqRange, ExistRange, EmptyRange) VALUES (1, " + SValues + '#' + CDTExistEnd.ToString("d", mfi) + "#," + ReqRange.ToString("F", nfi) + ", " + ExistRange.ToString("F", nfi) + ", " + EmptyRange.ToString("F", nfi) + ")";
            cmd = new OleDbCommand(SQLStrSumm, MyConnection);
            cmd.ExecuteNonQuery();

            MyConnection.Close();
        }

        /// <summary>
        /// Adds one empty row to TReport per expected period between the DTBeg and DTEnd fields,
        /// starting at midnight of DTBeg. The days are counted between their dates, whatever the
        /// time of day. Hourly types (2, 6) get (days + 1) × 24 rows, daily types
        /// (3, 7) days + 1, and monthly types (4, 5) days / 30 + 1. Other types get no rows.
        /// Example: 10 Dec 9:00 to 12 Dec 14:00 gives 72 hourly rows, 3 daily rows or 1 monthly row.
        /// </summary>
        public void CreateBlank(DataTable pTable, int pArh)
        {
            // The blank rows follow the current table contents, refilled under the lock after
            // UpdateBase.
            SleepLock(LockThis);
            lock (LockThis)
            {
                UpdateBase();
                CDAReport.Fill(TReport);
            }

            TimeSpan TRange = DTEnd.Date.Subtract(DTBeg.Date);
           
            int i, j;
            DataRow CRow;
            j = 0;
            DateTime CTime = DTBeg.Date;
            if (pArh == 2)
            {
                j = (TRange.Days+1) * 24;
                CTime = DTBeg.Date;
            }
            else
                if (pArh == 3)
                {
                    j = TRange.Days+1;
                    CTime = DTBeg.Date;
                }
                else
                    if (pArh == 4)
                    {
                        j = (TRange.Days / 30) + 1;
                        CTime = DTBeg.Date;
                    }
                    else
                    if (pArh == 5)
                    {
                        j = (TRange.Days / 30) + 1;
                        CTime = DTBeg.Date;
                    }
                    else if (pArh == 6)
                    {
                        j = (TRange.Days + 1) * 24;
                        CTime = DTBeg.Date;
                    }
                    else if (pArh == 7)
                    {
                        j = TRange.Days + 1;
                        CTime = DTBeg.Date;
                    }
            // Each row takes the current time, then the time moves one step: hourly rows start at
            // 0:00, 1:00 and so on.
            for (i = 0; i < j; i++)
            {
                CRow = TReport.NewRow();
                CRow["PDate"] = CTime;
                if (pArh == 2)
                {
                    CTime = CTime.AddHours(1);
                }
                else if (pArh == 3)
                {
                    CTime = CTime.AddDays(1);
                }
                else if (pArh == 4)
                {
                    CTime = CTime.AddMonths(1);
                }
                else if (pArh == 5)
                {
                    CTime = CTime.AddMonths(1);
                }
                else if (pArh == 6)
                {
                    CTime = CTime.AddHours(1);
                }
                else if (pArh == 7)
                {
                    CTime = CTime.AddDays(1);
                }
                TReport.Rows.Add(CRow);
            }
        }
        /// <summary>
        /// Получем структуру таблицы данных для выборки данных из архивов в Access
        /// </summary>
        /// <param name="pNode">Начальная точка</param>
        /// <param name="SFields">Возвращает имена полей</param>
        private void GetItemStruct(TreeNode pNode, out string SFields, out string SAVGFields, out string SSummFields)
        {
            // Collects leaf parameters below pNode into MParam, mCodeFields and MFields and builds
            // column definitions. "Статус" leaves are skipped; "Значение" leaves take their
            // parent's name; "Наработка" under archive 6 or 7 and "Код ошибки" take parent + "." +
            // leaf, with "_" in the field name; others use their own text.
            SFields = "";
            SAVGFields = "";
            SSummFields = "";

            TreeData TData = (TreeData)pNode.Tag;
            TreeData CData;
            TreeNode DevNode;
            string S1, S2, S3;
            int i, j;
            if (TData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = TData.TechNodes.Count;
            }
            for (i = 0; i < j; i++)
            {
                // At 100 parameters a message is shown and collection stops for this level.
                if (NFields >= 100)
                {
                    System.Windows.Forms.MessageBox.Show("Слишком много параметров. Вероятно конфигурация неправильная.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (TData.TechType == 1)
                {
                    DevNode = pNode.Nodes[i];
                }
                else
                {
                    DevNode = (TreeNode)TData.TechNodes[i];
                }
                CData = (TreeData)DevNode.Tag;
                int k;
                if (CData.TechType == 1)
                {
                    k = DevNode.Nodes.Count;
                }
                else
                {
                    k = CData.TechNodes.Count;
                }
                if (k > 0)
                {
                    GetItemStruct(DevNode, out S1, out S2, out S3);
                    SFields += S1;
                    SAVGFields += S2;
                    SSummFields += S3;
                }
                else if (DevNode.Text == "Статус")
                {
                }
                else
                {
                    if (DevNode.Text == "Значение")
                    {
                        CData = (TreeData)DevNode.Tag;
                        mCodeFields[NFields] = CData.DBCode;
                        MFields[NFields].FieldName = CData.PParent.pNode.Text;
                        MFields[NFields].FieldType = CData.VarType;

                        RecParam MyParam = new RecParam();
                        MyParam.ParamName = CData.PParent.pNode.Text.Trim();
                        MyParam.ParamCode = CData.DBCode;
                        MyParam.pData = CData;
                        MyParam.FieldType = CData.VarType;
                        MyParam.FieldName = CData.PParent.pNode.Text.Trim();

                        MParam.Add(MyParam);
                        CData = CData.PParent;
                    }
                    else if (DevNode.Text == "Наработка" && (CData.TypeArh == 6 || CData.TypeArh == 7) || DevNode.Text == "Код ошибки")
                    {
                        CData = (TreeData)DevNode.Tag;
                        mCodeFields[NFields] = CData.DBCode;
                        MFields[NFields].FieldName = CData.PParent.pNode.Text;
                        MFields[NFields].FieldType = CData.VarType;

                        RecParam MyParam = new RecParam();
                        MyParam.ParamName = CData.PParent.pNode.Text + "." + DevNode.Text;
                        MyParam.ParamCode = CData.DBCode;
                        MyParam.pData = CData;
                        MyParam.FieldType = CData.VarType;
                        MyParam.FieldName = CData.PParent.pNode.Text + "_" + DevNode.Text;

                        MParam.Add(MyParam);
                        CData = CData.PParent;
                    }
                    else
                    {
                        RecParam MyParam = new RecParam();
                        MyParam.ParamName = DevNode.Text;
                        MyParam.ParamCode = CData.DBCode;
                        MyParam.FieldType = CData.VarType;
                        MyParam.FieldName = DevNode.Text;
                        MyParam.pData = CData;
                        MParam.Add(MyParam);
                        mCodeFields[NFields] = CData.DBCode;
                        MFields[NFields].FieldType = CData.VarType;
                    }

                    int ii;
                    // A repeated name, compared trimmed and without case, gets a suffix from 2 up:
                    // the second Q becomes Q_2, and the third matches both Q and Q_2 and ends as
                    // Q_3.
                    int iRep = 2;
                    string OldName = MParam[NFields].ParamName;
                    for (ii = 0; ii < NFields; ii++)
                    {
                        if (MParam[NFields].ParamName.ToLower().Trim() == MParam[ii].ParamName.ToLower().Trim())
                        {
                            MFields[NFields].FieldName = OldName + "_" + iRep.ToString() ;
                            MFields[NFields].FieldType = CData.VarType;
                            MParam[NFields].FieldName = OldName + "_" + iRep.ToString();
                            MParam[NFields].ParamName = OldName + "_" + iRep.ToString();
                            MParam[NFields].FieldType = CData.VarType;

                            iRep++;
                        }

                    }

                    // Bit-coded reasons become text columns with no _Fin; others are
                    // single-precision with _Avg and _Fin, and operating time also gets _FinErr.
                    if (MParam[NFields].ParamName.IndexOf("Причина ненаработки") >= 0)
                    {
                        SFields += ", [" + MParam[NFields].FieldName + "] TEXT(200)";
                        SAVGFields += ", [" + MParam[NFields].FieldName + "_Avg] TEXT(200)";
                    }
                    else
                    {
                                SFields += ", [" + MParam[NFields].FieldName + "] SINGLE";
                                SAVGFields += ", [" + MParam[NFields].FieldName + "_Avg] SINGLE";
                                SSummFields += ", [" + MParam[NFields].FieldName + "_Fin] SINGLE";
                                if (MParam[NFields].ParamName.IndexOf("Наработка") >= 0)
                                {
                                    SSummFields += ", [" + MParam[NFields].FieldName + "_FinErr] SINGLE";
                                }
                    }

                    NFields++; // Только если параметр входит в стуктуру
                }
            }
        }

        private void GetItemStruct_C(TreeNode pNode)
        {
            // Collects parameter names for the monthly statement without columns or NFields. A
            // name already in MParam is skipped, so the first device with it supplies code and
            // type; "Значение" leaves take their parent's name.
            TreeData TData = (TreeData)pNode.Tag;
            TreeData CData;
            TreeNode DevNode;
            int i, j, k, f, m;
            if (TData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = TData.TechNodes.Count;
            }
            for (i = 0; i < j; i++)
            {
                if (TData.TechType == 1)
                {
                    DevNode = pNode.Nodes[i];
                }
                else
                {
                    DevNode = (TreeNode)TData.TechNodes[i];
                }
                CData = (TreeData)DevNode.Tag;
                if (CData.TechType == 1)
                {
                    k = DevNode.Nodes.Count;
                }
                else
                {
                    k = CData.TechNodes.Count;
                }
                if (k > 0)
                {
                    GetItemStruct_C(DevNode);
                }
                else if (DevNode.Text == "Статус")
                {
                }
                else
                {
                    if (DevNode.Text == "Значение")
                    {
                       
                        string CDevName = CData.PParent.pNode.Text;
                        f = 0;
                        for (m = 0; m < MParam.Count; m++)
                        {
                            RecParam MyParam = MParam[m];
                            if (MyParam.ParamName==CDevName)
                            {
                                f = 1;
                                break;
                            }
                        }
                        if (f == 0)
                        {
                            RecParam MyParam = new RecParam();
                            MyParam.ParamName = CDevName;
                            MyParam.ParamCode = CData.DBCode;
                            MyParam.FieldType = CData.VarType;
                            MyParam.FieldName = DevNode.Text;
                            MyParam.pData = CData;

                            MParam.Add(MyParam);
                        }
                    }
                    else
                    {
                        string CDevName = DevNode.Text;
                        f = 0;
                        for (m = 0; m < MParam.Count; m++)
                        {
                            RecParam MyParam = MParam[m];
                            if (MyParam.ParamName == CDevName)
                            {
                                f = 1;
                                break;
                            }
                        }
                        if (f == 0)
                        {
                            RecParam MyParam = new RecParam();
                            MyParam.ParamName = CDevName;
                            MyParam.ParamCode = CData.DBCode;
                            MyParam.FieldType = CData.VarType;
                            MyParam.FieldName = DevNode.Text;
                            MyParam.pData = CData;
                            MParam.Add(MyParam);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Fills TReport for the report period: blank rows, matching values, removal of rows that
        /// got nothing, sums and averages, and for daily archives optional fill rows. The
        /// parameters DTBeg and DTEnd hide the fields of the same name, which CreateBlank still
        /// reads.
        /// </summary>
        public void GetItemData(TreeNode pNode, DateTime DTBeg, DateTime DTEnd)
        {
            // Устанавливаем команды для консоли
            CDAReport.SelectCommand.CommandText = "SELECT * FROM TableReport_Data;";
            OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(CDAReport); MyBuilder.QuotePrefix = "[";
            MyBuilder.QuoteSuffix = "]";
            CDAReport.UpdateCommand = MyBuilder.GetUpdateCommand();
            CDAReport.InsertCommand = MyBuilder.GetInsertCommand();
            // Обязательная задержка репликации - без нее в некоторых случаях не все приборы выводятся
            System.Threading.Thread.Sleep(600);
            TreeData TData = (TreeData)pNode.Tag;

            // Мы создаем пробелы по умолчания, чтобы потом гарантированно заполнить дату-время всех строк
            CreateBlank(TReport, TData.TypeArh);
            int i, j;

            j = MParam.Count;

            RecParam MyParam;
            int iDBCode;


            DateTime DTLast;
            DateTime EndDT=DateTime.MinValue;
            DateTimeFormatInfo mfi = new DateTimeFormatInfo();
            mfi.DateSeparator = "/";

            int iType = TData.TypeArh;
            int k;
            int n;
            int l;
            object CurObj;

            n = TReport.Rows.Count;
            int[] MObj;
            // MObj marks which original rows received a value; it is indexed by position before
            // any deletion.
            MObj = new int[n];
            for (k = 0; k < n; k++)
            {
                MObj[k] = 0;
            }

            for (i = 0; i < j; i++)
            {
                MyParam = MParam[i];
                // Whole days: the end becomes 23:59 of the end day, so an end on the 3rd at 10:00
                // reads up to 23:59 on the 3rd; repeating this in each pass gives the same value.
                DTBeg = DTBeg.Date;
                DateTime CDT;
                CDT = DTEnd.Date;
                DTEnd = CDT.AddDays(1).AddMinutes(-1);
                iDBCode = MyParam.ParamCode;
                CTDataTA.FillByItamTime(CDSBase.Data, iDBCode, DTBeg, DTEnd);

                k = CDSBase.Data.Rows.Count;

                for (l = 0; l < k; l++) //Составляем базу данных
                {
                    CurObj = CDSBase.Data.Rows[l]["Value"];
                    if (CurObj != DBNull.Value)
                    {
                        double dVal = (double)CurObj;
                        DTLast = (DateTime)CDSBase.Data.Rows[l]["Time"];

                        // Archive types above 2 are compared by date only.
                        if (TData.TypeArh > 2)
                        {
                            DTLast = DTLast.Date;
                        }

                        if (DTLast > EndDT)
                        {
                            EndDT = DTLast;
                        }

                        // Type 1 has no blank rows, so a row is added for each new time; Select
                        // needs the #MM/dd/yyyy HH:mm:ss# literal built with mfi.
                        if (iType == 1)
                        {
                            string SCmd;
                            SCmd = DTLast.ToString("G", mfi);
                            if (TReport.Select("PDate = #" + SCmd + "#").Length == 0)
                            // Если запись не обнаружена
                            {
                                DataRow MyRow = TReport.NewRow();
                                MyRow["PDate"] = DTLast;
                                TReport.Rows.Add(MyRow);
                            }
                        }
                        n = TReport.Rows.Count;

                        for (int m = 0; m < n; m++)
                        {
                            DateTime DT = (DateTime)TReport.Rows[m]["PDate"];

                            // Non-monthly rows match on the exact time; monthly rows (4 and 5)
                            // match on year and month and get PDate set to the reading's date.
                            if (TData.TypeArh != 4 && TData.TypeArh != 5)
                            {
                                if (DT == DTLast)
                                {
                                    if (MyParam.ParamName.IndexOf("Причина ненаработки") >= 0)
                                    {
                                        int el;
                                        string sout;
                                        el = (int)dVal; sout = "";int i1;
                                        for (i1 = 0; i1 < 32; i1++)
                                        {
                                            el = ((int)dVal) >> i1; el = el & 0x00000001;
                                            if (el == 1) sout += SErr[i1];
                                        }
                                        if (sout.Length == 0) sout = "Ok";
                                        TReport.Rows[m][MyParam.ParamName] = sout;
                                        MObj[m] = 1;
                                    }
                                    else
                                    {
                                        // Numeric values mark the row only for types other than 1;
                                        // rows are removed below only for types above 1.
                                        if (iType != 1)
                                        {
                                            MObj[m] = 1;
                                        }
                                        TReport.Rows[m][MyParam.FieldName] = dVal;
                                    }
                                }

                            }
                                            else
                            if (DT.Year == DTLast.Year && DT.Month == DTLast.Month) 
                            {
                                if (MParam[i].ParamName.IndexOf("Причина ненаработки") >= 0)
                                {
                                    int el;
                                    string sout;
                                    el = (int)dVal; sout = "";int i1;
                                    for (i1 = 0; i1 < 32; i1++)
                                    {
                                        el = ((int)dVal) >> i1; el = el & 0x00000001;
                                        if (el == 1) sout += SErr[i1];
                                    }
                                    if (sout.Length == 0) sout = "Ok";
                                    TReport.Rows[m][MyParam.FieldName] = sout;
                                    MObj[m] = 1;
                                }
                                else
                                {
                                            TReport.Rows[m][MyParam.FieldName] = dVal;
                                            TReport.Rows[m]["PDate"] = DTLast.Date;
                                            MObj[m] = 1;
                                }
                            }
                        }
                    }
                }


            }

            // Самое важное - удаляем ненужные строки
            int iMiss = 0;
            int iMissEnd = 0;

            // CDTExistEnd starts at the period start and becomes the date of the last row kept.
            CDTExistEnd = DTBeg;
            if (iType > 1)
            {
           
                i = 0;
                while (i < TReport.Rows.Count)
                {
                    DateTime CT = (DateTime)TReport.Rows[i]["PDate"];
                    // The blank rows are new, so Delete removes them at once: i stays put while
                    // iMiss follows the original positions.
                    if (MObj[iMiss] == 0)
                    {
                        TReport.Rows[i].Delete();
                    }
                    else
                    {
                        i++;
                        CDTExistEnd = CT;
                        iMissEnd = i;
                    }
                    iMiss++;
                }
            }

            int iN = TReport.Rows.Count;

            for (i = 0; i < j; i++)
            {
                MyParam = MParam[i];
                if (MyParam.ParamName.IndexOf("Причина ненаработки") < 0)
                {
                    for (k = 0; k < iN; k++)
                    {
                        CurObj = TReport.Rows[k][MyParam.FieldName];
                        if (!Convert.IsDBNull(CurObj))
                        {
                            // Sums every non-null value; CalcAverage then turns the sum into a
                            // mean for temperature and pressure names.
                            MyParam.cValSumm += Convert.ToDouble(CurObj);
                            MyParam.cValCount++;
                        }
                    }
                    CalcAverage(ref MyParam);
                }
            }

            int mm;
            int itCount;
            int iN1 = TReport.Rows.Count-1;

            if (iN1 >= 0)
            {
                for (i = 0; i < j; i++)
                {
                    itCount = 0;
                    RecParam MyPrm = MParam[i];
                    // For the first operating-time parameter whose last three rows sum to under 70
                    // hours, the last row is left out of the averaging window, unless its index is
                    // 3 or less. Example: 24, 24 and 10 sum to 58, so iN1 moves back one.
                    if (MyPrm.ParamName.IndexOf("Наработка") >= 0)
                    {
                        // Делаем временный вычет

                        for (mm = TReport.Rows.Count - 1; mm >= 0; mm--)
                        {
                            DateTime CT = (DateTime)TReport.Rows[mm]["PDate"];
                            object COb = TReport.Rows[mm][MyPrm.FieldName];
                            float fV;
                            if (!Convert.IsDBNull(COb))
                            {
                                fV = (float)COb;
                            }
                            else
                            {
                                fV= 0;
                            }
                            MyPrm.cValAvg += fV;
                            itCount++;
                            CDTAVGBeg = CT;
                            if (itCount == 3)
                            {
                                break;
                            }
                        }
                        // Временная сумма в среднее не входит
                        double dTemp = MyPrm.cValAvg;
                        MyPrm.cValAvg = 0;
                        if (dTemp < 70)
                        {
                            if (iN1 <= 3)
                            {
                                break;
                            }
                            iN1--;
                            break;
                        }
                    }
                }
                if (iN1 >= 0)
                {
                    CDTAVGEnd = (DateTime)TReport.Rows[iN1]["PDate"];
                    for (i = 0; i < j; i++)
                    {
                        RecParam MyPrm = MParam[i];
                        if (MyPrm.ParamName.IndexOf("Причина") < 0)
                        {
                            itCount = 0;
                            // Average of up to three rows ending at iN1, with nulls counted as 0:
                            // 10, null and 20 give 10.
                            for (mm = iN1; mm >= 0; mm--)
                            {
                                DateTime CT = (DateTime)TReport.Rows[mm]["PDate"];
                                object COb = TReport.Rows[mm][MyPrm.FieldName];
                                float fV;
                                if (!Convert.IsDBNull(COb))
                                {
                                    fV = (float)COb;
                                }
                                else
                                {
                                    fV = 0;
                                }
                                MyPrm.cValAvg += fV;
                                itCount++;
                                if (itCount == 3)
                                {
                                    break;
                                }
                            }
                            MyPrm.cValAvg = MyPrm.cValAvg / itCount; // Окончательный вычет
                        }
                    }
                }
                else
                {
                    // With no rows the averaging window is the whole period.
                    CDTAVGBeg = DTBeg;
                    CDTAVGEnd = DTEnd;

                }

            }

            // Клонируем строки для расширения - для лучшего наглядного вида
            iMissEnd--;

            if (TReport.Rows.Count > 0)
            {
                if (iType == 3)// Только для посуточных данных добавляем 
                {
                    

                    // Daily fill: for each day after CDTExistEnd up to the end, a row gets per
                    // column the mean of up to three rows ending at iMissEnd. Example: data up to
                    // the 10th and an end on the 12th add rows for the 11th and 12th.
                    if (CPForm.RBFillAveOne.Checked || CPForm.RBFillCurr.Checked)
                    {
                        TimeSpan TD = DTEnd.Subtract(CDTExistEnd);
                        int iDays = TD.Days;
                        DataRow BRow;
                        i = 0;
                        while (i < iDays)
                        {
                            BRow = TReport.NewRow();

                            for (int m = 0; m < TReport.Columns.Count; m++)
                            {
                                string ColName = TReport.Columns[m].ColumnName;

                                if (ColName == "PDate")
                                {
                                    BRow[ColName] = CDTExistEnd.AddDays(i + 1);
                                }
                                else if (ColName.IndexOf("Причина ненаработки") < 0)
                                {
                                    float Sum;
                                    Sum = 0.0f;
                                    int ic;

                                    
                                        ic = 0;
                                        for (mm = iMissEnd; mm >= 0; mm--)
                                        {
                                            object bs = TReport.Rows[mm][ColName];
                                            if (!Convert.IsDBNull(bs))
                                            {
                                                Sum += (float)bs;
                                            }
                                            ic++;
                                            if (ic == 3)
                                            {
                                                break;
                                            }
                                        }
                                    

                                    float F1 = Sum/ic;
                                    double d1 = F1;
                                    BRow[ColName] = d1;
                                }

                            }

                            // With RBFillCurr the window moves to include the row just added, so
                            // later fill rows average earlier fill rows too.
                            if (CPForm.RBFillCurr.Checked)
                            {
                                iMissEnd++;
                            }
                            TReport.Rows.Add(BRow);

                            i++;
                        }
                    }
                }
            }
            SleepLock(LockThis);
            lock (LockThis)
            {
                // Pushes the rows into TableReport_Data under the lock.
                CDAReport.Update(TReport);
            }
        }

        private void GetItemDataMonth(TreeNode pNode, DateTime DTBeg)
        {
            // Writes each leaf's monthly figure into the last TReport row: the month's reading,
            // minus the previous month's when RBMonthC is checked and the archive is type 5.
            // Example: 1500 now and 1200 before give 300.
            int j, i, k, FindPrev;
            string SFieldName;
            double d;
            double d0=0;
            double Sum=0;

            DateTime DTS;
            TreeNode DevNode;

            TreeData TData = (TreeData)pNode.Tag;
            if (TData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = TData.TechNodes.Count;
            }

            // DTS is the last minute of the report month.
            DTS = DTBeg.AddMonths(1).AddMinutes(-1);
            // Subnodes are searched for the report month itself, whatever shift is made here.
            DateTime DTMonth = DTBeg;
            if (CPForm.RBMonthC.Checked && TData.TypeArh == 5)
            {
                DTBeg = DTBeg.AddMonths(-1);
                FindPrev = 1;
            }
            else
            {
                FindPrev = 0;
            }

            TreeData MyTreeData;
            string NoFind = "";
            string NoFindCur = "";
            for (i = 0; i < j; i++)
            {
                if (TData.TechType == 1)
                {
                    DevNode = pNode.Nodes[i];
                }
                else
                {
                    DevNode = (TreeNode)TData.TechNodes[i];
                }
                MyTreeData = (TreeData)DevNode.Tag;
                int kj;
                if (MyTreeData.TechType == 1)
                {
                    kj = DevNode.Nodes.Count;
                }
                else
                {
                    kj = MyTreeData.TechNodes.Count;
                }
                if (kj > 0)
                {
                    GetItemDataMonth(DevNode, DTMonth);
                }
                else if (DevNode.Text == "Статус")
                {
                }
                else
                {
                    if (DevNode.Text == "Значение")
                    {
                        SFieldName = MyTreeData.PParent.pNode.Text;
                    }
                    else
                    {
                        SFieldName = DevNode.Text;
                    }
                    k = MyTreeData.DBCode;

                    // Rows are loaded from DTBeg, a month earlier when comparing, so the previous
                    // reading is among them.
                    CTDataTA.FillByItamTime(CDSBase.Data, k, DTBeg, DTS);

                    DateTime DTSeek = DTS;
                    Sum = 0;
                    d0 = 0;
                    if(GetValueMonth(ref DTSeek, 0, ref Sum)==1)
                    {
                        TReport.Rows[TReport.Rows.Count-1]["pDateCur"] = DTSeek;
                        DTSeek = DTBeg;
                        d = 0;
                        if (FindPrev == 1 && TData.TypeArh == 5)
                        {
                            if (GetValueMonth(ref DTSeek, 1, ref d) == 1)
                            {
                                d0 = d;
                                TReport.Rows[TReport.Rows.Count - 1]["pDatePrev"] = DTSeek;
                            }
                            else
                            {
                                // A missing previous reading lists the name in NoFind and
                                // subtracts 0.
                                if (NoFind != "")
                                {
                                    NoFind = NoFind + ", ";
                                }
                                NoFind = NoFind + SFieldName;
                            }
                        }
                    }
                    else
                    {
                        // A missing current reading lists the name in NoFindCur and writes 0.
                        if (NoFindCur != "")
                        {
                            NoFindCur = NoFindCur + ", ";
                        }
                        NoFindCur = NoFindCur + SFieldName;
                    }


                    // The column exists because DoReportMonth named columns by the same rule:
                    // parent text for "Значение", leaf text otherwise.
                    TReport.Rows[TReport.Rows.Count - 1][SFieldName] = Sum-d0;

                }
            }

            if (NoFind != "")
            {
                TReport.Rows[TReport.Rows.Count - 1]["pDescr"] = "Значения " + NoFind + " за предыдущий месяц не найдены";
                TReport.Rows[TReport.Rows.Count - 1]["NoFindPrev"] = NoFind;
            }
            if (NoFindCur != "")
            {
                // DBNull becomes an empty string in this concatenation, so this text simply
                // follows any previous-month note.
                TReport.Rows[TReport.Rows.Count - 1]["pDescr"] = TReport.Rows[TReport.Rows.Count - 1]["pDescr"] + "Значения " + NoFindCur + " за текущий месяц не найдены";
                TReport.Rows[TReport.Rows.Count - 1]["NoFindCur"] = NoFindCur;
            }


        }

        /// <summary>
        /// Walks CDSBase.Data from the last row back and returns the first value whose year and month
        /// equal DTSeek's, moving DTSeek to that row's time. If an earlier month comes first, bS =
        /// 1 accepts that row as the nearest earlier value, while bS = 0 gives up with 0. Returns 1
        /// on success and 0 otherwise. The caller must have filled the rows, in time order.
        /// </summary>
        private int GetValueMonth(ref DateTime DTSeek, int bS, ref double fVal)
        {
            int CTCount = CDSBase.Data.Rows.Count;
            for (int i = CTCount - 1; i >= 0; i--)
            {
                object Co;
                DateTime DT;

                Co = CDSBase.Data.Rows[i]["Value"];
                DT = (DateTime)CDSBase.Data.Rows[i]["Time"];
                if (DT.Year == DTSeek.Year && DT.Month == DTSeek.Month)
                {
                    fVal = (double)Co;
                    DTSeek = DT;
                    return (1);
                }
                else if (DT.Year < DTSeek.Year || (DT.Year == DTSeek.Year && DT.Month < DTSeek.Month))
                {
                    if (bS == 1)
                    {
                        fVal = (double)Co;
                        DTSeek = DT;
                        return (1);
                    }
                    else
                    {
                        fVal = 0;
                        return (0);
                    }

                }
            }
            return (0);
        }

        private void GetData_Post()
        {
        }

        /// <summary>
        /// Names containing T, P, Температура or Давление have their sum turned into a mean, or 0
        /// with no values: 150 over 3 gives 50. Other parameters keep the sum.
        /// </summary>
        private void CalcAverage(ref RecParam pParam)
        {
            if (pParam.ParamName.IndexOf("T") >= 0 || pParam.ParamName.IndexOf("P") >= 0 || pParam.ParamName.IndexOf("Температура") >= 0 || pParam.ParamName.IndexOf("Давление") >= 0)
            {
                if (pParam.cValCount > 0)
                {
                    pParam.cValSumm = pParam.cValSumm / pParam.cValCount;
                }
                else
                {
                    pParam.cValSumm = 0;
                }
            }
        }

        /// <summary>
        /// Hours per archive step: 1 for type 2, 24 for type 3, the days of pTime's month for type
        /// 4 (30 for a 30-day month), otherwise 0.
        /// </summary>
        private int GetValStep(int pArh, DateTime pTime)
        {
            if (pArh == 2)
            {
                return (1);
            }
            else
                if (pArh == 3)
                {
                    return (24);
                }
                else
                    if (pArh == 4)
                    {
                        return (DateTime.DaysInMonth(pTime.Year, pTime.Month));
                    }
            return (0);
        }

        private void GetItemDataCurr(TreeNode pNode)
        {
            // Merges each current reading into the rows made by CreateBlank: the first row
            // starting at or after the reading, or the row before it when that start is nearer;
            // ties go to the earlier row. Example: rows at 10:00 and 11:00; 10:40 goes to 11:00,
            // 10:20 to 10:00. A reading after all rows gets its own row.
            int i, j, k;
            object oVal;

           
            DateTime CMDate;

            DateTime CDTOne, CDTStart, CDTEnd;

            for (i = 0; i < NFields; i++)
            {

                k = mCodeFields[i];
                // Whole days, as in GetItemData: from midnight of the start day to the last minute
                // of the end day.
                CTDataTA.FillByItamTime(CDSBase.Data, k, DTBeg.Date, DTEnd.Date.AddDays(1).AddMinutes(-1));
                 j = CDSBase.Data.Rows.Count;
                for (k = 0; k < j; k++)
                {
                    oVal = CDSBase.Data.Rows[k]["Value"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        double D = (double)oVal;
                        CMDate = (DateTime)CDSBase.Data.Rows[k]["Time"];

                        int m;
                        int mj = TReport.Rows.Count;
                        int bFind = 0;
                        CDTOne = DateTime.MinValue;
                        for (m = 0; m < mj; m++)
                        {
                            CDTStart = (DateTime)TReport.Rows[m]["PDate"];
                            // A blank row of CreateBlank has only PDate set: it spans just its start.
                            CDTEnd = Convert.IsDBNull(TReport.Rows[m]["PDateEnd"]) ? CDTStart : (DateTime)TReport.Rows[m]["PDateEnd"];
                            if (CMDate <= CDTStart)
                            {
                                bFind = 1;
                                if (m > 0)
                                {
                                    if (CDTStart - CMDate < CMDate - CDTOne)
                                    {
                                        TReport.Rows[m][MParam[i].FieldName] = D;
                                        if (CMDate > CDTEnd)
                                        {
                                            TReport.Rows[m]["PDateEnd"] = CMDate;
                                        }

                                        TReport.Rows[m][MParam[i].FieldName] = D;
                                    }
                                    else
                                    {
                                        TReport.Rows[m - 1][MParam[i].FieldName] = D;
                                    }
                                }
                                else
                                {
                                    TReport.Rows[m][MParam[i].FieldName] = D;
                                }
                                break;
                            }
                            CDTOne = CDTStart;
                        }

                        if (bFind == 0)
                        {
                            DataRow MyRow;
                            MyRow = TReport.NewRow();
                            MyRow["PDate"] = CMDate;
                            MyRow["PDateEnd"] = CMDate;
                            MyRow[MParam[i].FieldName] = D;
                            TReport.Rows.Add(MyRow);
                        }


                    }

                }

                }

        }

        /// <summary>
        /// Заполняет строку данными по интегратору - удельные расходы ГВ
        /// </summary>
        /// <param name="pNode">Текущий узел</param>
        /// <param name="CRow">Текущая строка</param>
        private void GetItemDataIntegral(TreeNode pNode, ref DataRow CRow, DateTime pDTBeg, DateTime pDTEnd)
        {
            // Fills each parameter's column of the title row with an integrated value for the
            // device above pNode, and TimeWork from the span of readings found.
            double fVal = 0;



            float WorkT;
            DateTime DTL = DateTime.Now;
            DateTime DTE = DateTime.Now;
            DateTime DTBegDevice = DateTime.MaxValue;
            DateTime DTEndDevice = DateTime.MinValue;

            int CArhWork;
            CArhWork = 3;
            TreeNode ParentNode = pNode.Parent;
            TreeData TD = (TreeData)ParentNode.Tag;

            // A parent with archive type 11 is passed over to reach its own parent; only a type 10
            // device is handled.
            if (TD.TypeArh == 11)
            {
                TD = TD.PParent;
            }


            if (TD.TypeArh == 10)
            {
                TreeData MyTD;


                TreeNode MyTN = SeekNode(ParentNode, "Помесячный архив");
                if (MyTN == null)
                {
                    MyTN = SeekNode(ParentNode, "Помесячный интегратор");
                }
                // CArhWork 1 takes the last reading of a monthly integrator, 2 sums a monthly
                // archive, 3 (no monthly node) writes no values.
                if (MyTN != null)
                {
                    if (MyTN.Text == "Помесячный интегратор")
                    {
                        CArhWork = 1;
                    }
                    else if (MyTN.Text == "Помесячный архив")
                    {
                        CArhWork = 2;
                    }
                }
                else
                {
                    CArhWork = 3;
                }

                // Помесячный интегратор
                if (CArhWork == 1 || CArhWork == 2)
                {
                    TreeNode TNDay = SeekNode(ParentNode, "Посуточный архив");

                    for (int i = 0; i < NFields; i++)
                    {

                        fVal = 0;

                        // The monthly window is the two years ending the day before the period
                        // start.
                        DTL = pDTBeg.AddDays(-1);
                        DTE = DTL.AddYears(-2);
                        
                        MValIntFields[i] = 0;

                        MOList.Clear();
                        MyTD = SeekData(MyTN, MParam[i]);

                        // Поиск окончательный данных
                        
                        if (MyTD != null)
                        {
                            // On success GetData moves DTE and DTL to the first and last readings;
                            // the start is then moved a month back and the device span widened.
                            if (GetData(MyTD, ref DTE, ref DTL, ref fVal, CArhWork) == true)
                            {
                                // Откатываем дату выборки на месяц назад для отчета
                                DTE = DTE.AddMonths(-1);
                                MValIntFields[i] = fVal;
                                if (DTE < DTBegDevice) DTBegDevice = DTE;
                                if (DTL > DTEndDevice) DTEndDevice = DTL;
                            }
                        }
                        
                    
                        // Поиск временных данных
                            DTE = DTL.AddDays(1);
                         // The daily archive then adds the days from after the last monthly
                         // reading to the day before the period start, summed with mode 2.
                         MValIntFields[i] = fVal;
                            DTL = pDTBeg.AddDays(-1);
                            if (TNDay != null)
                         {
                             MOList.Clear();
                             MyTD = SeekData(TNDay, MParam[i]);
                             if (MyTD != null)
                             {
                                 if (GetData(MyTD, ref DTE, ref DTL, ref fVal, 2) == true)
                                 {
                                     if (DTL > DTEndDevice) DTEndDevice = DTL;
                                     MValIntFields[i] += fVal;
                                 }
                             }
                         }

                        // The monthly and daily total goes into the parameter's column.
                        CRow[MParam[i].FieldName] = MValIntFields[i];

                    }
                }

                // Example: data from the 1st to the 11th of a month spans 10 days, so TimeWork is
                // 240. Without a monthly reading found the dates are not both set, and it is 0.
                WorkT = (DTBegDevice <= DTEndDevice) ? DTEndDevice.Subtract(DTBegDevice).Days * 24 : 0;

                CRow["TimeWork"] = WorkT;
            }

        }

        /// <summary>
        /// Looks only at direct children, or at the children of a first child named
        /// "Пользовательские данные".
        /// </summary>
        private TreeNode SeekNode(TreeNode pNode, string NodeName)
        {
            int j = pNode.Nodes.Count;
            if (pNode.Nodes.Count > 0 && pNode.Nodes[0].Text == "Пользовательские данные")
            {
                pNode = pNode.Nodes[0];
                j = pNode.Nodes.Count;
            }
            for(int i=0; i < j; i++)
            {
                TreeNode CNode = pNode.Nodes[i];
                if (CNode.Text == NodeName)
                {
                    return (CNode);
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search for the leaf matching pParam.ParamName. Names already in MOList give
        /// a suffix: if "Q" was passed once, the next "Q" is compared as "Q_2".
        /// </summary>
        private TreeData SeekData(TreeNode pNode, RecParam pParam)
        {
            int i, j;    
            TreeNode DevNode;
            int k;
            string SData;

            TreeData TData = (TreeData)pNode.Tag;
            TreeData CData;
            if (TData.TechType == 1)
            {
                j = pNode.Nodes.Count;
            }
            else
            {
                j = TData.TechNodes.Count;
            }
            for (i = 0; i < j; i++)
            {
                if (TData.TechType == 1)
                {
                    DevNode = pNode.Nodes[i];
                }
                else
                {
                    DevNode = (TreeNode)TData.TechNodes[i];
                }
                CData = (TreeData)DevNode.Tag;

              
                SData = DevNode.Text;
                nl = MOList.Count;
                k = 1;
                il = 0;
                while (il < nl)
                {
                    if (DevNode.Text == (String)MOList[il])
                    {
                        k++;
                        SData = DevNode.Text + "_" + k.ToString();
                    }
                    il++;
                }


                if (SData == pParam.ParamName)
                {
                    // Исключения из правил для пользовательских операторов !!!
                    TreeNode PNode;
                    // A match with hidden children returns its first hidden child's data instead
                    // of its own; TechNodes must not be null.
                    if (CData.TechNodes.Count > 0)
                    {
                        PNode = (TreeNode)CData.TechNodes[0];
                    }
                    else
                    {
                        PNode = DevNode;
                    }
                    TreeData PTData;
                    PTData = (TreeData)PNode.Tag;

                    return (PTData);
                }
                MOList.Add(DevNode.Text.Clone()); // Странно, иначе он воспринимает как обычный объект, хотя и массив строк
                
                if (CData.TechType == 1)
                {
                    k = DevNode.Nodes.Count;
                }
                else
                {
                    k = CData.TechNodes.Count;
                }

                if (k > 0)
                {
                    TreeData PTData = SeekData(DevNode, pParam);
                    if (PTData != null)
                    {
                        return (PTData);
                    }
                }
            }
            return (null);

        }

        /// <summary>
        /// Loads readings between the bounds. Mode 1 takes the last value; mode 2 sums non-null
        /// values, skipping a row whose time equals the previous one: 5.0 and 5.0 at the same time
        /// plus a later 3.0 give 8.0. With rows the bounds move to the first and last times and
        /// true is returned; with none fVal is 0 and false is returned.
        /// </summary>
        private bool GetData(TreeData pData, ref DateTime pDTBeg, ref DateTime pDTEnd, ref double fVal, int pMode)
        {
            fVal = 0;
            object oVal;

            DateTime CT;
            DateTime PCT = DateTime.MinValue;
            CTDataTA.FillByItamTime(CDSBase.Data, pData.DBCode, pDTBeg, pDTEnd);

            int j = CDSBase.Data.Rows.Count;
            int k;
            if (j > 0)
            {
                if (pMode == 1)
                {
                    oVal = CDSBase.Data.Rows[j - 1]["Value"];
                    pDTEnd = (DateTime)CDSBase.Data.Rows[j - 1]["Time"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        fVal += (double)oVal;
                    }
                    pDTBeg = (DateTime)CDSBase.Data.Rows[0]["Time"];
                }
                else if (pMode == 2)
                {
                    for (k = 0; k < j; k++)
                    {
                        oVal = CDSBase.Data.Rows[k]["Value"];
                        CT = (DateTime)CDSBase.Data.Rows[k]["Time"];
                        if (!Convert.IsDBNull(oVal) && CT != PCT)
                        {
                            fVal += (double)oVal;
                        }
                        PCT = CT;
                    }
                    pDTEnd = (DateTime)CDSBase.Data.Rows[j - 1]["Time"];
                    pDTBeg = (DateTime)CDSBase.Data.Rows[0]["Time"];
                }

                return (true);
            }

            return (false);
            
        }

        /// <summary>
        /// Builds the report table and loads the template into a local report object without
        /// showing it.
        /// </summary>
        public void OpenFR(TreeNode pNode, string RepName)
        {
            BuildReportTable(pNode, 1);
            // Запускаем программу формирования отчета
            FastReport.TfrxReportClass FRep;

            FRep = new FastReport.TfrxReportClass();
            
            FRep.LoadReportFromFile(RepName);
           
           
        }

        /// <summary>
        /// Опрашивает текущие данные узла с кодом базы DBPriborCode так же, как чтение выбранного
        /// прибора (ReadCurPrb); команда 3 сервера UTNetServer, приходит из его потока
        /// </summary>
        public void HandReadDA(int DBPriborCode)
        {
            // From another thread the call moves to the UI thread through Invoke, which waits
            // until it has finished.
            if (CPForm.InvokeRequired)
            {
                CPForm.Invoke(new Action<int>(HandReadDA), DBPriborCode);
                return;
            }
            // An unknown code does nothing.
            TreeNode PrbNode = FindDBCode(TopNodeDA, DBPriborCode);
            if (PrbNode == null)
            {
                return;
            }
            // The selection is swapped only for ReadCurPrb and restored afterwards.
            TreeNode SelNode = CPForm.MyNode;
            CPForm.MyNode = PrbNode;
            ReadCurPrb();
            CPForm.MyNode = SelNode;
        }

        // Узел с кодом базы pDBCode в поддереве pNode, со скрытыми узлами (как ReadOPCDAData)
        private TreeNode FindDBCode(TreeNode pNode, int pDBCode)
        {
            // The node itself is checked before its children, so the starting node can match.
            TreeData MyData = (TreeData)pNode.Tag;
            if (MyData.DBCode == pDBCode)
            {
                return (pNode);
            }
            foreach (TreeNode CNode in (MyData.TechType == 1 ? (IList)pNode.Nodes : MyData.TechNodes))
            {
                TreeNode ResNode = FindDBCode(CNode, pDBCode);
                if (ResNode != null) return (ResNode);
            }
            return null;
        }
        /// <summary>
        /// Copies pNode's ProjHead to its direct visible children only, unlike SetNodeProp, which
        /// goes down to the leaves.
        /// </summary>
        public void SetHead(TreeNode pNode)
        {
            int i = pNode.Nodes.Count;
            int j;
            TreeData MyData;
            TreeData TD = (TreeData)pNode.Tag;
            for (j = 0; j < i; j++)
            {
                MyData = (TreeData)pNode.Nodes[j].Tag;
                MyData.ProjHead = TD.ProjHead;
            }
        }

        void BuildStatusDA()
        {
        }

        void BuildStatusHDA()
        {
        }

        /// <summary>
        /// Label for an archive type code; codes 0, 2, 3 and 4 have labels and any other code gets
        /// the undefined-type text.
        /// </summary>
        string GetArhType(int ArhTypeCode)
        {
            if (ArhTypeCode == 2)
            {
                return "Посасовой архив";
            }
            else
                if (ArhTypeCode == 3)
                {
                    return "Посуточный архив";
                }
                else
                    if (ArhTypeCode == 4)
                    {
                        return "ПоМесячный архив";
                    }
                    else
                        if (ArhTypeCode == 0)
                        {
                            return "Посасовой Архив";
                        }
            return ("Тип архива не определен");

        }


        /// <summary>
        /// Decides from the device schedule in TPriborRasp whether reading may start now: 1 if any
        /// row's window, placed on today, holds the current time within a second either side and
        /// today's DayN flag is true.
        /// </summary>
        public int GetMayStart(int pDataCode)
        {
            DayOfWeek CT;
            int iStart;
            string sDW;
            CTPriborRaspTA.FillBy(CDSPribor.TPriborRasp, pDataCode);
            object oVal;

            int j = CDSPribor.TPriborRasp.Rows.Count;
            SleepLock(LockThis);
            lock (LockThis)
            {
                for (int i = 0; i < j; i++)
                {
                    oVal = CDSPribor.TPriborRasp.Rows[i]["BeginTime"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        DateTime DTS = (DateTime)oVal;
                        DTS = DateTime.Today + DTS.TimeOfDay;
                        oVal = CDSPribor.TPriborRasp.Rows[i]["EndTime"];
                        if (!Convert.IsDBNull(oVal))
                        {
                            DateTime DTE = (DateTime)oVal;
                            DTE = DateTime.Today + DTE.TimeOfDay;
                            DateTime CurP = DateTime.Now;

                            CT = CurP.DayOfWeek;
                            bool LStart;
                            iStart = (int)CT;
                            // DayOfWeek numbers Sunday 0, so Sunday becomes 7: Monday reads Day1
                            // and Sunday Day7.
                            if (iStart == 0)
                            {
                                iStart = 7;
                            }

                            sDW = "Day" + iStart.ToString();
                            oVal = CDSPribor.TPriborRasp.Rows[i][sDW];
                            if (!Convert.IsDBNull(oVal))
                            {
                                LStart = (bool)oVal;
                            }
                            else
                            {
                                LStart = false;
                            }
                            // Example: window 08:00 to 09:00, now 08:30 on a Monday with Day1 true
                            // gives 1. Both ends are placed on today, so a window that crosses
                            // midnight never matches.
                            if (DateTime.Now.AddSeconds(1) > DTS && DateTime.Now <= DTE.AddSeconds(1))
                            {
                                if (LStart)
                                {
                                    return (1);
                                }
                            }
                        }
                    }
                }
            }

            if (j == 0)
            {
                return (1); // Если таблица пустая, то начинаем по всем
            }
            return (0);


        }

        /// <summary>
        /// Rebuilds PropRep in the report database: ID plus one column per property type flagged
        /// Report, named by ShortName or "Pole" with the row index and typed int, TEXT(50) or
        /// SINGLE. One row with ID 1 is then filled from the properties of pDataCode.
        /// </summary>
        public void Create_Prop(int pDataCode)
        {
            OPCClient.Properties.Settings MyProps = OPCClient.Properties.Settings.Default;
            MyProps.Save();
            OleDbConnection MyConn = new OleDbConnection(MyProps.DBReportConnectionString);
            CRefPropertyTypeTA.Fill(CDSPribor.refPropertyType);
            int j = CDSPribor.refPropertyType.Rows.Count;

            string SFields = "( ID int";
            string SOFields = "ID";
            string FieldName;
            bool bRep;
            object oVal;

            for (int i = 0; i < j; i++)
            {
                oVal = CDSPribor.refPropertyType.Rows[i]["Report"];
                if (!Convert.IsDBNull(oVal))
                {
                    bRep = (bool)oVal;
                }
                else
                {
                    bRep = false;
                }
                if (bRep)
                {
                    SFields += ", ";
                    SOFields += ", ";

                    oVal = CDSPribor.refPropertyType.Rows[i]["ShortName"];

                    if (!Convert.IsDBNull(oVal))
                    {
                        FieldName = "[" + (string)oVal + "]";
                    }
                    else
                    {
                        FieldName = "[Pole"+i.ToString()+"]";
                    }

                    SOFields += FieldName;

                    int VarType;
                    VarType = (int)CDSPribor.refPropertyType.Rows[i]["VarType"];
                    if (VarType == (int)ManualTypeUnion.VeInteger)
                    {
                        SFields = SFields + FieldName + " int";
                    }
                    else if (VarType == (int)ManualTypeUnion.VeChar)
                    {
                        SFields = SFields + FieldName + " TEXT(50)";
                    }
                    else if (VarType == (int)ManualTypeUnion.VeDouble)
                    {
                        SFields = SFields + FieldName + " SINGLE";
                    }
                }
            }
            SFields = SFields + ", CONSTRAINT PrimaryKey PRIMARY KEY (ID))";


            // удаляем таблицу,
            MyConn.Open();

            // An existing PropRep is dropped first, so the new table is empty and the row below is
            // inserted.
            DataTable MT = MyConn.GetSchema("Tables");

            for (int i = 0; i < MT.Rows.Count; i++)
            {
                if ((string)MT.Rows[i]["TABLE_NAME"] == "PropRep")
                {
                    OleDbCommand cmd = new OleDbCommand("DROP TABLE [PropRep];", MyConn);
                    cmd.ExecuteNonQuery();
                }
            }

            // Здесь создается таблица
            OleDbCommand cmd1 = new OleDbCommand("CREATE TABLE [PropRep] " + SFields + "; ", MyConn);

            cmd1.ExecuteNonQuery();

            OleDbDataAdapter MyTA = new OleDbDataAdapter("SELECT " + SOFields + " FROM [PropRep]", MyConn);
            DataTable CDTab = new DataTable();
            MyTA.Fill(CDTab);
            DataRow CRow;
            OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(MyTA);

            if (CDTab.Rows.Count == 0)
            {
                CRow = CDTab.NewRow();
            }
            else
            {
                CRow = CDTab.Rows[0];
            }
            CRefPropertyTA.FillBy(CDSPribor.refProperty, pDataCode);

            j = CDSPribor.refProperty.Rows.Count;
            CRow[0] = 1;
            for (int i = 0; i < j; i++)
            {
                oVal = CDSPribor.refProperty.Rows[i]["PropTypeCode"];
                int iT;
                if (!Convert.IsDBNull(oVal))
                {
                    iT = (int)oVal;
                }
                else
                {
                    // A property row with a null type ends the method before anything is saved.
                    return;
                }
                DataRow CR = CDSPribor.refPropertyType.FindByPropTypeCode(iT);
                if (CR != null)
                {

                    oVal = CR["Report"];
                    if (!Convert.IsDBNull(oVal))
                    {
                        bRep = (bool)oVal;
                    }
                    else
                    {
                        bRep = false;
                    }
                    if (bRep)
                    {
                        oVal = CR["ShortName"];

                        if (!Convert.IsDBNull(oVal))
                        {
                            FieldName = (string)oVal;
                        }
                        else
                        {
                            FieldName = "NotDef";
                        }
                        oVal = CR["VarType"];
                        int iMType;
                        if (!Convert.IsDBNull(oVal))
                        {
                            iMType = (int)oVal;
                        }
                        else
                        {
                            iMType = 0;
                        }
                        if (iMType == (int)ManualTypeUnion.VeInteger)
                        {
                            oVal = CDSPribor.refProperty.Rows[i]["PropValueI"];
                            if (!Convert.IsDBNull(oVal))
                            {
                                CRow[FieldName] = (int)oVal;
                            }
                        }
                        else if (iMType == (int)ManualTypeUnion.VeChar)
                        {
                            oVal = CDSPribor.refProperty.Rows[i]["PropValueS"];
                            if (!Convert.IsDBNull(oVal))
                            {
                                CRow[FieldName] = (string)oVal;
                            }
                        }
                        else if (iMType == (int)ManualTypeUnion.VeDouble)
                        {
                            oVal = CDSPribor.refProperty.Rows[i]["PropValueF"];
                            if (!Convert.IsDBNull(oVal))
                            {
                                // Float values are rounded to four decimals.
                                CRow[FieldName] = Math.Round((double)oVal, 4);
                            }
                        }
                    }

                }
            }

            if (CDTab.Rows.Count == 0) CDTab.Rows.Add(CRow);

            MyTA.InsertCommand = MyBuilder.GetInsertCommand();


            // Пробуем перезаписать
            MyTA.Update(CDTab);

        }

        /// <summary>
        /// -1 asks for a new code: MaxDataCode is returned and advanced. Any other code is kept and
        /// MaxDataCode raised above it. Examples, each from MaxDataCode 20: -1 gives 20 (now 21),
        /// 25 gives 25 (now 26), 7 gives 7 (still 20).
        /// </summary>
        public int GetDataCode(int pDataCode)
        {
            if (pDataCode == -1)
            {
                int i = MaxDataCode;
                MaxDataCode++;
                return (i);
            }
            if (MaxDataCode <= pDataCode)
            {
                MaxDataCode = pDataCode + 1;
            }
            return (pDataCode);
        }

        /// <summary>
        /// Logs each system property of pData, name and value, under the lock.
        /// </summary>
        public void WritePropSys(TreeData pData)
        {
            SleepLock(LockThis);
            lock (LockThis)
            {
                int j = pData.PropSys.Count;
                WriteLog("Системные свойтсва для " + pData.FullName + ". Число: " + j.ToString());
                RecProperty MyRecP;
                for (int i = 0; i < j; i++)
                {
                    MyRecP = (RecProperty)pData.PropSys.GetByIndex(i);
                    WriteLog("Свойство " + MyRecP.PropName + ": " + MyRecP.GetValue().ToString());
                }
            }
        }

        /// <summary>
        /// Для подробной записи лога
        /// </summary>
        /// <param name="pMess">Строка сообщения</param>
        public void WriteLog(string pMess)
        {
            // Writes nothing once Dispose has closed the log.
            if (CWr != null) CWr.WriteLine(DateTime.Now + " | " + pMess);
        }

        /// <summary>
        /// A blank line, then a time-stamped header; the log must still be open.
        /// </summary>
        public void WriteLogHdr(string pMess)
        {
            CWr.WriteLine("");
            CWr.WriteLine(DateTime.Now + " | " + pMess);
        }

        /// <summary>
        /// Waits for the lock to be free without keeping it: up to 10 tries, each waiting 100 ms in
        /// TryEnter and sleeping 100 ms after a miss, so about two seconds at most. It returns
        /// either way, and callers still take the lock afterwards.
        /// </summary>
        public void SleepLock(object LObject)
        {
            for (int i = 0; i < 10; i++)
            {
                if (System.Threading.Monitor.TryEnter(LObject, 100))
                {
                    System.Threading.Monitor.Exit(LObject);
                    return;
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        }
    }
}
