/*
 * Connects to an OPC DA server over COM, builds a TreeView of its address space, reads chosen tags
 * asynchronously and passes the returned values to the project. Connect turns the server's CLSID
 * into a ProgID and creates the server. AddGroup creates one item group, and the item and read
 * calls use its management interface. BeginAsyncRead subscribes a MyCallBackDA object to that
 * group's data callback. Each AsyncRead or AsyncRefresh queues a request in QList under LockThis,
 * keyed by transaction id, and OnReadComplete takes each reply off that queue. When the queue
 * empties after a one-off read, a single-shot timer calls Disconnect.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using OPCClient.LibUtil;
using OPCClient.DataSets;
using System.Runtime.InteropServices;

using OpcRcw.Comn;
using OpcRcw.Da;

namespace OPCClient.OPC_Lib
{
    /// <summary>
    /// Receives the server's data callbacks and forwards read completions to its OPC_ProjectDA.
    /// Data change, write and cancel callbacks are ignored, so only asynchronous reads deliver
    /// values.
    /// </summary>
    public class MyCallBackDA : IOPCDataCallback
    {
        /// <summary>
        /// Set by BeginAsyncRead before Advise, so it is in place before the first callback can
        /// arrive.
        /// </summary>
        public OPC_ProjectDA MyProjectDA;
        public ClProject CurProject;

        Object thisLock = new Object();
        public MyCallBackDA()
        {

        }
        /// <summary>
        /// Forwards only while the owning project's Mode is 2. The transaction id becomes the queue
        /// key, and only the first client handle is passed on, so at least one item is assumed per
        /// reply.
        /// </summary>
        public void OnReadComplete(System.Int32 dwTransID, System.Int32 hGroup, System.Int32 hrMasterquality, System.Int32 hrMastererror,
                System.Int32 dwCount, System.Int32[] phClientItems, System.Object[] pvValues,
                System.Int16[] pwQualities, OpcRcw.Da.FILETIME[] pftTimeStamps, System.Int32[] pErrors)
        {
            if (MyProjectDA.CurProject.Mode == 2)
            {
                MyProjectDA.OnReadComplete(dwTransID, phClientItems[0], pvValues, pwQualities, pftTimeStamps, pErrors);
            }
        }
        public void OnCancelComplete(System.Int32 dwTransid, System.Int32 hGroup)
        {
        }
        public void OnDataChange(int dwTransid, int hGroup, int hrMasterquality, int hrMastercurrentError, int dwCount, int[] phClientItems, object[] pvValues, short[] pwQualities, OpcRcw.Da.FILETIME[] pftTimeStamps, int[] pErrors)
        {
        } 
        public void OnWriteComplete(int dwTransid, int hGroup, int hrMastererr, int dwCount, int[] pClienthandles, int[] pErrors)
        {
        }
    }
    /// <summary>
    /// Holds one server connection, its single item group and the queue of outstanding reads. The
    /// queue is shared by the UI timers, the COM callback and the disconnect timer, and most
    /// accesses take LockThis.
    /// </summary>
    public class OPC_ProjectDA
    {
        private IOPCServer MyOPCServer;
        private IOPCItemMgt MyOPCMgt;
        /// <summary>
        /// Taken from the group in BeginAsyncRead. While it is null, a read call throws inside its
        /// try and returns -1.
        /// </summary>
        private IOPCAsyncIO2 MyOPCAsync;

        private MyCallBackDA OPCCallBack;
        public int FullPeriod;
       
        public int bAddItem;

        /// <summary>
        /// Server handle of the group, written by AddGroup; -1 until then.
        /// </summary>
        private int hSrvGroup;
        /// <summary>
        /// Cookie returned by Advise. -1 means not advised, and Disconnect tests for that before
        /// calling Unadvise.
        /// </summary>
        private int AsyncConnection;
        /// <summary>
        /// Passed to Read and used as the QList key. It starts at 1 and advances only after a
        /// request is queued, so a failed read reuses the same id.
        /// </summary>
        private int TransID;
        /// <summary>
        /// Client handle passed to AddGroup; it is incremented after each group is created.
        /// </summary>
        private int cClientGroup;
        private int nUTC;

        public ClProject CurProject;
        public Timer MyTimer;
        public Timer TimerRestart;
        public Timer TimerRasp;

        private IConnectionPointContainer CPContainer;
        private IConnectionPoint CP;
        private IOPCBrowseServerAddressSpace MyBrows;
        private ArrayList mClients;
        private Array MyArr;

        private Hashtable MtHT;

        /// <summary>
        /// Outstanding reads keyed by transaction id. SortedList keeps them in key order, so
        /// Values[0] is always the oldest id still waiting.
        /// </summary>
        public SortedList<int, TreeDataRet> QList;
        public TreeNode pNode;

        /// <summary>
        /// Fires once per Change call and runs Disconnect on a thread-pool thread, not on the UI
        /// thread.
        /// </summary>
        System.Threading.Timer DisTimer;
        System.Threading.TimerCallback TimerCB;

        /// <summary>
        /// Read mode. Below 4, StartNode walks every child; 2 also asks GetMayStart; 1 and 4 arm
        /// the disconnect when the queue drains.
        /// </summary>
        public int StartMode;
        public int GCGen;
        public int StartNow;

        private DataSetPribor CDSPribor;
        private OPCClient.DataSets.DataSetPriborTableAdapters.TPriborRaspTableAdapter CTPriborRaspTA;

        Object LockThis = new Object();

        public string ServerName;
        public string sGuid;

        /// <summary>
        /// Sets up state and timers, all disabled; nothing connects here.
        /// </summary>
        public OPC_ProjectDA()
        {
            TransID = 1;
            bAddItem = 0;
            cClientGroup = 0;
            mClients = new ArrayList();
            QList = new SortedList<int, TreeDataRet>();

            MyTimer = new Timer();
            MyTimer.Enabled = false;
            // Once enabled, ticks every 5 s on the UI thread and restarts the walk from pNode.
            // Stop_Cancel disables it.
            MyTimer.Interval = 5000;
            MyTimer.Tick += new System.EventHandler(this.TimerEventProcessor);

            TimerRestart = new Timer();
            TimerRestart.Enabled = false;

            TimerRasp = new Timer();
            TimerRasp.Interval = 2000;
            TimerRasp.Enabled = false;
            TimerRasp.Tick += new System.EventHandler(this.TimerRaspProcessor);

            AsyncConnection = -1;
            hSrvGroup = -1;

            TimerCB = CBDisconnect;
            // Один таймер отключения на сервер: взводится (Change) и срабатывает один раз
            DisTimer = new System.Threading.Timer(TimerCB, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);

            CDSPribor = new DataSetPribor();
            CTPriborRaspTA = new OPCClient.DataSets.DataSetPriborTableAdapters.TPriborRaspTableAdapter();

            StartNow = 0;

            DateTime date1 = DateTime.UtcNow;
            DateTime date2 = date1.ToLocalTime();

            TimeSpan ts = date2.Subtract(date1);
            // The local offset from UTC is cut to whole hours. A +5:30 zone gives 5, and a -3:30
            // zone gives -3. Both times come from one clock reading, so a -5 zone gives -5.
            nUTC = (int)ts.TotalHours;
        }
        /// <summary>
        /// Each tick walks the saved tree again, starting with data code 1.
        /// </summary>
        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            StartNode(pNode, 1);
        }
        private void TimerRaspProcessor(Object myObject, EventArgs myEventArgs)
        {
            SetRaspNode(pNode);
        }
        /// <summary>
        /// Walks every descendant depth-first. Each Tag is cast to TreeData, so a node with another
        /// kind of Tag throws InvalidCastException.
        /// </summary>
        public void SetRaspNode(TreeNode pNode)
        {
            TreeNode mNode;
            TreeData CurData;

            int i;
            int n = pNode.Nodes.Count;
            if (n > 0)
            {
                for (i = 0; i < n; i++)
                {
                    mNode = pNode.Nodes[i];
                    CurData = (TreeData)mNode.Tag;
                    SetRaspNode(mNode);
                }
            }
        }

        /// <summary>
        /// Creates the server from the ProgID held in ServerName, whereas Connect resolves sGuid
        /// through the server list.
        /// </summary>
        public void ProcConnect()
        {
            MyOPCServer = (IOPCServer)Microsoft.VisualBasic.Interaction.CreateObject(ServerName, "");
        }
        public void SetNull()
        {
            MyOPCServer = null;
        }
        /// <summary>
        /// Does nothing while a server is held. On any failure (a malformed sGuid, no server list,
        /// an unknown CLSID, a failed creation) it shows a message and leaves MyOPCServer null, and
        /// AddGroup then skips its work.
        /// </summary>
        public void Connect()
        {
            Guid CLSID_OPCServer;
            if (MyOPCServer == null)
            {
                try
                {
                    CLSID_OPCServer = new Guid(sGuid);
                    // The OPC server list gives the ProgID of the CLSID, and the server is created by it.
                    string ProgID, UserType;
                    ((IOPCServerList)Microsoft.VisualBasic.Interaction.CreateObject("OPC.ServerList.1", "")).GetClassDetails(ref CLSID_OPCServer, out ProgID, out UserType);
                    MyOPCServer = (OpcRcw.Da.IOPCServer)Microsoft.VisualBasic.Interaction.CreateObject(ProgID, "");

                    // Stores the server object's GC generation in the field; Disconnect computes
                    // its own local copy.
                    GCGen = GC.GetGeneration(MyOPCServer);
                }
                catch
                {
                    MessageBox.Show("Попытка подключения к OPC DA серверу (" + ServerName + ") окончилась неудачей. Проверьте имя сервера", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Runs from the UI or from the timer thread. Unadvise needs CP, so it comes before CP is
        /// dropped. A second call finds everything null and only writes the log lines.
        /// </summary>
        public void Disconnect()
        {
            int GCGen;
            CurProject.WriteLog(DateTime.Now.ToString() + " DA начало отчключения");
            // A failed Unadvise is ignored. AsyncConnection keeps its value, but CP becomes null,
            // so later calls skip this block.
            if (AsyncConnection >= 0 && CP != null)
            {
                try
                {
                    CP.Unadvise(AsyncConnection);
                    AsyncConnection = -1;
                }
                catch
                { }
            }
            CurProject.WriteLog(DateTime.Now.ToString() + " DA выполнили unAdvise");
            CP = null;
            CPContainer = null;
            MyOPCMgt = null;
            MyOPCAsync = null;
            OPCCallBack = null;
            CurProject.WriteLog(DateTime.Now.ToString() + " DA отключение шаг 2");
            if (MyOPCServer != null)
            {
                GCGen = GC.GetGeneration(MyOPCServer);
                // The COM server reference is released explicitly (a managed server object has no
                // COM reference to release). The group and callback interfaces above are only set
                // to null. After this a forced collection of the server's GC generation is run.
                if (Marshal.IsComObject(MyOPCServer)) Marshal.ReleaseComObject(MyOPCServer);
                MyOPCServer = null;
                // The project's StopOneRead runs only when a server was actually held.
                CurProject.StopOneRead();
                CurProject.WriteLog(DateTime.Now.ToString() + " DA отключение шаг 3");
                GC.Collect(GCGen, GCCollectionMode.Forced);
            }
            CurProject.WriteLog(DateTime.Now.ToString() + " DA конец отключения");
        }
        /// <summary>
        /// Called by DisTimer on a thread-pool thread.
        /// </summary>
        private void CBDisconnect(Object state)
        {
            Disconnect();
        }
        public void GetTop()
        {
        }
        /// <summary>
        /// Creates the group only once: while MyOPCMgt is set, later calls do nothing, and the
        /// first GroupName stays. By the OPC DA AddGroup signature, it asks for an inactive group,
        /// a 1000 ms update rate, no time bias or deadband, and locale 0.
        /// </summary>
        public void AddGroup(string GroupName)
        {
            int RevisedUpdateRate;
            IntPtr pTimeBias = new IntPtr(0);
            IntPtr pPercentDeadband = new IntPtr(0);
            if (MyOPCMgt == null)
            {
                Guid IidOPCItemMgt = new System.Guid("{39C13A54-011E-11D0-9675-0020AFD8ADB3}");

                if (MyOPCServer != null)
                {
                    object pGroupUnk;
                    // With no server, nothing is created and MyOPCMgt stays null.
                    MyOPCServer.AddGroup(GroupName, 0, 1000, cClientGroup, pTimeBias, pPercentDeadband, 0, out hSrvGroup, out RevisedUpdateRate, ref IidOPCItemMgt, out pGroupUnk);
                    cClientGroup++;
                    // "as" yields null if the returned object does not expose the interface, and
                    // later item calls then fail.
                    MyOPCMgt = pGroupUnk as IOPCItemMgt;
                }
            }
        }
        /// <summary>
        /// Needs a connected server. It resets browsing to the root, adds a root node with TechType
        /// 1 and fills it through ReqNodes. pNode is the previously saved tree, used to restore
        /// check marks and data codes by name.
        /// </summary>
        public void GetTree(TreeView pTV)
        {
            AddGroup("DSDataGroup");

            MyBrows = (IOPCBrowseServerAddressSpace)MyOPCServer;

            try
            {
                // A refusal is ignored, and browsing continues from the server's current position.
                MyBrows.ChangeBrowsePosition(OPCBROWSEDIRECTION.OPC_BROWSE_TO, "");
            }
            catch
            { }

            TreeNode MyNode = pTV.Nodes.Add("Устройства");
            //Устройства==1; каналы = 2; приборы = 3; контроллеры = 4;  Тег = 5;
            TreeData pTData = new TreeData(CurProject, 1, 0);
            pTData.TechType = 1;
            MyNode.Tag = pTData;
            ReqNodes(MyNode, pNode);
            MyNode.Expand();
        }
        /// <summary>
        /// Returns 2 when the node text contains any of the three substrings and 1 otherwise. For
        /// example, a text holding "Текущие данные" gives 2, and the root "Устройства" gives 1. The
        /// match is case-sensitive.
        /// </summary>
        private int GetTypeArh(string sNode)
        {
            if (sNode.IndexOf("Мгновенные значения") >= 0 || sNode.IndexOf("Текущие данные") >= 0 || sNode.IndexOf("Интегратор") >= 0)
            { return 2; }
            else
            { return 1; }
        }

        /// <summary>
        /// Recursive browse. It reads the branches at the current position, then the leaves, and
        /// finally moves up one level. Under a TechType 1 parent, new nodes go into the TreeView.
        /// Otherwise they are kept only in the parent's TechNodes list. ExNode is the matching
        /// saved node: its children supply checks, DataCode and PropSys for nodes whose names
        /// match.
        /// </summary>
        private void ReqNodes(TreeNode SubNode, TreeNode ExNode)
        {
            String[] sTeg = new String[1000];
            String[] sLeaves = new String[1000];
            String sPath;
            Int32 n;
            TreeNode mNode;
            TreeNode SecNode;
            TreeData pTData;
            TreeData pParentData;
            TreeData pExData;
            OpcRcw.Da.IEnumString penumItem;
            MyBrows.BrowseOPCItemIDs(OPCBROWSETYPE.OPC_BRANCH, "", 1, 1, out penumItem);
            // Asks for at most 1000 names in one batch; n receives the count actually returned,
            // and further branches are not read.
            penumItem.RemoteNext(1000, sTeg, out n);

            pParentData = (TreeData)SubNode.Tag;

            // A node still at TechType 1 takes the type given by its own text. A branch that turns
            // to 2 passes 2 to all its descendants, and their nodes never enter the TreeView.
            if (pParentData.TechType == 1)
            {
                pParentData.TechType = GetTypeArh(SubNode.Text);
            }

            for (int i = 0; i < n; i++)
            {
                pTData = new TreeData(CurProject, 5, 1);
                pTData.DBCode = -1;
                pTData.TechNodes = new System.Collections.ArrayList();

                if (pParentData.TechType == 1)
                {
                    mNode = SubNode.Nodes.Add(sTeg[i]);
                }
                else
                {
                    pParentData.TechType = 2;
                    mNode = new TreeNode(sTeg[i]);
                    pParentData.TechNodes.Add(mNode);
                }

                SecNode = null;
                // DataCode stays -1 unless a saved node with the same name is found.
                pTData.DataCode = -1;
                if (ExNode != null)
                {
                    Int32 nExCount = ExNode.Nodes.Count;
                    for (int j = 0; j < nExCount; j++)
                    {
                        pExData = (TreeData)ExNode.Nodes[j].Tag;
                        // Branches match the saved node's OrigName; the first match wins.
                        if (mNode.Text == pExData.OrigName)
                        {
                            mNode.Checked = true;
                            SecNode = ExNode.Nodes[j];
                            pTData.DataCode = pExData.DataCode;
                            pTData.TypeArh = pExData.TypeArh;
                            pTData.PropSys = pExData.PropSys;

                            // For saved nodes with TypeArh 10, the saved node's position among its
                            // siblings is kept in TreeIndex.
                            if (pExData.TypeArh == 10)
                            {
                                pTData.TreeIndex = SecNode.Index;
                            }

                            if (pExData.PParent.TypeArh == 10)
                            {
                                mNode.Parent.Expand();
                            }
                            break;
                        }
                    }

                    // Only while the nodes are visible, a branch with no saved counterpart
                    // unchecks its parent, even if the parent was checked on its own match one
                    // level up.
                    if (!mNode.Checked && pParentData.TechType == 1)
                    {
                        SubNode.Checked = false;
                    }
                }

                // GetItemID resolves the name relative to the current browse position, so it must
                // come before the move down.
                MyBrows.GetItemID(sTeg[i], out sPath);
                mNode.Tag = pTData;
                pTData.FullName = sPath;
                pTData.TechType = pParentData.TechType;
                // The recursive call ends by moving back up, which restores this level for the
                // next sibling. A browse exception is not caught here and leaves ReqNodes and
                // GetTree.
                MyBrows.ChangeBrowsePosition(OPCBROWSEDIRECTION.OPC_BROWSE_DOWN, sTeg[i]);
                ReqNodes(mNode, SecNode);
            }

            // Leaves are read after every branch has been visited and left, so the position is
            // again this node's own.
            MyBrows.BrowseOPCItemIDs(OPCBROWSETYPE.OPC_LEAF, "", 1, 1, out penumItem);
            sLeaves = new String[1000];
            // Asks for only 64 names, so at most 64 leaves per branch are shown, though the array
            // holds 1000.
            penumItem.RemoteNext(64, sLeaves, out n);
            for (int i = 0; i < n; i++)
            {
                // Leaves get TreeData type 6; branches get type 5.
                pTData = new TreeData(CurProject, 6, 1);
                pTData.DBCode = -1;
                pTData.TechNodes = new System.Collections.ArrayList();

                if (pParentData.TechType == 1)
                {
                    mNode = SubNode.Nodes.Add(sLeaves[i]);
                }
                else
                {
                    mNode = new TreeNode(sLeaves[i]);
                    pParentData.TechNodes.Add(mNode);
                }

                SecNode = null;
                if (ExNode != null)
                {
                    Int32 nExCount = ExNode.Nodes.Count;
                    for (int j = 0; j < nExCount; j++)
                    {
                        // Leaves match the saved node's Text, while branches match its OrigName.
                        if (mNode.Text == ExNode.Nodes[j].Text)
                        {
                            pExData = (TreeData)ExNode.Nodes[j].Tag;
                            mNode.Checked = true;
                            pTData.DataCode = pExData.DataCode;
                            pTData.PropSys = pExData.PropSys;
                            if (pExData.PParent.TypeArh == 10)
                            {
                                mNode.Parent.Expand();
                            }
                            SecNode = ExNode.Nodes[j];
                            break;
                        }
                    }
                }

                MyBrows.GetItemID(sLeaves[i], out sPath);
                mNode.Tag = pTData;
                pTData.FullName = sPath;
                pTData.TechType = pParentData.TechType;
                // A leaf has no children, and the server refuses a move down into it.
            }
            // Every level except the root moves up once, which balances the move down made by its
            // caller.
            if (SubNode.Text != "Устройства")
            {
                MyBrows.ChangeBrowsePosition(OPCBROWSEDIRECTION.OPC_BROWSE_UP, "");
            }
        }
        /// <summary>
        /// Adds exactly one item, from pMItems[0], to the group and returns the server's first
        /// result record. The group must exist, or MyOPCMgt is null and the call throws.
        /// </summary>
        public void AddItem(string ItemName, OPCITEMDEF[] pMItems, out OPCITEMRESULT pAddREsults)
        {
            IntPtr ppAddResults, ppErrors;
            MyOPCMgt.AddItems(1, pMItems, out ppAddResults, out ppErrors);

            OPCITEMRESULT CAddREsults;

            // Only the result record is read; the per-item error code in ppErrors is not examined.
            CAddREsults = (OPCITEMRESULT)Marshal.PtrToStructure(ppAddResults, typeof(OPCITEMRESULT));
            // The result and error arrays are allocated by the server and freed by the client.
            Marshal.FreeCoTaskMem(ppAddResults);
            Marshal.FreeCoTaskMem(ppErrors);

            pAddREsults = CAddREsults;
        }
        /// <summary>
        /// Needs AddGroup first. With no group, the cast gives null, the exception is swallowed,
        /// and MyOPCAsync is left as it was. Each call creates a fresh callback object.
        /// </summary>
        public void BeginAsyncRead()
        {
            OPCCallBack = new MyCallBackDA();
            
            OPCCallBack.CurProject = CurProject;
            OPCCallBack.MyProjectDA = this;
            Guid IidOPCDataCallback = new System.Guid("{39C13A70-011E-11D0-9675-0020AFD8ADB3}");
            try
            {
                CPContainer = MyOPCMgt as IConnectionPointContainer;
                CPContainer.FindConnectionPoint(ref IidOPCDataCallback, out CP);

                if (CP != null)
                {
                    // The cookie is kept for Disconnect's Unadvise.
                    CP.Advise(OPCCallBack, out AsyncConnection);                    
                }
                MyOPCAsync = MyOPCMgt as IOPCAsyncIO2;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as AsyncRead, except that a failure leaves StReq at 1 instead of setting 8.
        /// </summary>
        public int AsyncRefresh(TreeData pData)
        {
            IntPtr Errors;
            int pCancelID;
            int[] phServer = new int[1];
            // hServerDA is the item's server handle, set elsewhere after the item was added.
            phServer[0] = pData.hServerDA;
            TreeDataRet pReq = new TreeDataRet(1, TransID, pData);
            // Marked pending before the lock is taken, even if the read then fails.
            pData.StReq = 1;
            // The read and the queue insertion happen under the lock that OnReadComplete takes. A
            // reply delivered on another thread before QList.Add therefore waits and then finds
            // its request.
            lock (LockThis)
            {
                try
                {
                    MyOPCAsync.Read(1, phServer, TransID, out pCancelID, out Errors);
                    // The server's error array is freed here. An item the server refused gets no
                    // reply, so it goes to the catch and is not queued.
                    int ItemError = Marshal.ReadInt32(Errors);
                    Marshal.FreeCoTaskMem(Errors);
                    Marshal.ThrowExceptionForHR(ItemError);
                    QList.Add(TransID, pReq);
                    TransID++;
                    // Kept so that Stop_Cancel can pass it to Cancel2.
                    pReq.CancelID = pCancelID;
                    return 0;
                }
                catch
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Returns 0 once the request is queued. On any failure, including a null MyOPCAsync or a
        /// refused item, it sets StReq to 8 and returns -1.
        /// </summary>
        public int AsyncRead(TreeData pData)
        {           
            IntPtr Errors;
            int pCancelID;
            int[] phServer = new int[1];
            phServer[0] = pData.hServerDA;
            TreeDataRet pReq = new TreeDataRet(1, TransID, pData);
            pData.StReq = 1;
            lock (LockThis)
            {
                try
                {
                    MyOPCAsync.Read(1, phServer, TransID, out pCancelID, out Errors);
                    int ItemError = Marshal.ReadInt32(Errors);
                    Marshal.FreeCoTaskMem(Errors);
                    Marshal.ThrowExceptionForHR(ItemError);
                    QList.Add(TransID, pReq);
                    TransID++;
                    pReq.CancelID = pCancelID;
                    return 0;
                }

                catch
                {
                    pData.StReq = 8;
                    return -1;
                }
            }
        }
        /// <summary>
        /// Recursive walk that issues reads. A node with TypeReq 0 stops its subtree at once.
        /// Children come from the TreeView when TechType is 1 and from TechNodes otherwise. A
        /// childless node is read only when its TypeReq is 2. The data code passed down changes
        /// only at type 5 nodes whose TypeArh is 10.
        /// </summary>
        public void StartNode(TreeNode pNode, int pDataCode)
        {
            int i, n;
            TreeNode mNode;
            TreeData pTData;
            TreeData pChildData;
            Int32 DataCode = pDataCode;
            pTData = (TreeData)pNode.Tag;
            if (pTData.TypeReq == 0)
            {
                return;
            }

            if (pTData.TechType == 1)
            {
                n = pNode.Nodes.Count;
            }
            else
            {
                n = pTData.TechNodes.Count;
            }
            if (n > 0)
            {
                for (i = 0; i < n; i++)
                {
                    if (pTData.TechType == 1)
                    {
                        mNode = pNode.Nodes[i];
                    }
                    else
                    {
                        mNode = (TreeNode)pTData.TechNodes[i];
                    }

                    pChildData = (TreeData)mNode.Tag;
                    // Below StartMode 4 every child is walked; in mode 4 (ReadSelect) only the
                    // children whose BSelRead is set. The status label is refreshed on each
                    // iteration either way.
                    if (StartMode < 4)
                    {
                        if (pTData.Type == 5)
                        {
                            if (pTData.TypeArh == 10)
                            {
                                // For example, a type 5 node with TypeArh 10 and DataCode 7 passes
                                // 7 to its children, and in mode 2 GetMayStart(7) is asked once
                                // for each child.
                                DataCode = pTData.DataCode;
                                if (StartMode == 2)
                                {
                                    if (CurProject.GetMayStart(DataCode) == 1)
                                    {
                                        StartNode(mNode, DataCode);
                                        // The time stamp is set only on children actually started
                                        // in mode 2.
                                        pChildData.LastTimeReq = DateTime.Now;
                                    }
                                }
                                else
                                {
                                    StartNode(mNode, DataCode);
                                }
                            }
                            else
                            {

                                StartNode(mNode, DataCode);
                            }
                        }
                        else
                        {
                            StartNode(mNode, DataCode);
                        }
                    }
                    else if (pChildData.BSelRead != 0)
                    {
                        StartNode(mNode, DataCode);
                    }

                    // CPForm.MyNode must be non-null here. The label changes only when the form's
                    // selected node is type 5.
                    if (CurProject.CPForm.MyNode.Tag != null)
                    {
                        TreeData pD = (TreeData)(CurProject.CPForm.MyNode.Tag);
                        if (pD.Type == 5)
                        {
                            int Ret = CurProject.CPForm.GetStatusReq(CurProject.CPForm.MyNode);
                            CurProject.CPForm.SetStatusLabel(Ret);
                        }
                    }

                }
            }
            else
            {
                // AsyncRead's return value is ignored; a failure shows only as StReq 8. Childless
                // nodes with other nonzero TypeReq values do nothing.
                if (pTData.TypeReq == 2)
                {
                    AsyncRead(pTData);

                    if (CurProject.CPForm.MyNode.Tag != null)
                    {
                        TreeData pD = (TreeData)(CurProject.CPForm.MyNode.Tag);
                        if (pD.Type == 5)
                        {
                            int Ret = CurProject.CPForm.GetStatusReq(CurProject.CPForm.MyNode);
                            CurProject.CPForm.SetStatusLabel(Ret);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stops the periodic timer, then cancels and removes the queued requests one by one,
        /// lowest transaction id first. An exception from Cancel2 leaves the method and keeps the
        /// remaining entries queued.
        /// </summary>
        public void Stop_Cancel()
        {

            int CountReq;
            int i;
            MyTimer.Enabled = false;
            // The queue is emptied under the lock OnReadComplete takes, so a reply arriving
            // meanwhile waits and then finds its request gone.
            lock (LockThis)
            {
                CountReq = QList.Count;
                for (i = 0; i < CountReq; i++)
                {
                    TreeDataRet pD = QList.Values[0];
                    // Entries exist only after a successful Read, so MyOPCAsync is set whenever
                    // this line runs.
                    MyOPCAsync.Cancel2((int)pD.CancelID);
                    QList.RemoveAt(0);
                    if (QList.Count == 0)
                    {
                        return;
                    }
                }
            }
        }
        public void OnCancelComplete(System.Int32 dwTransid, System.Int32 hGroup)
        {
        }
        /// <summary>
        /// Runs on whichever thread delivers the COM callback. An unknown transaction id, for
        /// example one already removed by Stop_Cancel, is only logged.
        /// </summary>
        public void OnReadComplete(int pTransID, int phClient, 
            Object[] pValues, System.Int16[] pwQualities, OpcRcw.Da.FILETIME[] pftTimeStamps, System.Int32[] pErrors)
        {
            RetValue CurValue = null;
            DateTime LocTime;
            // Compared with the first item's error code further down.
            Int32 Check = 0x40040011;
            int Ind;
            TreeDataRet CurQ;
            TreeData CurData;
            long ET;
            Object pValInt;
            lock (LockThis)
            {
                Ind = QList.IndexOfKey(pTransID);
                CurProject.WriteLog("");
                CurProject.WriteLog("--DA возврат данных " + DateTime.Now.ToString() + "  " + Ind.ToString());
                CurProject.WriteLog("");
                if (Ind >= 0)
                {
                    CurQ = QList[pTransID];
                    CurData = CurQ.CurData;
                    ET = 0;
                    try
                    {
                        // The FILETIME halves are joined into one 64-bit count. The low half is
                        // widened as unsigned so a set top bit is not sign-extended: high 1 and
                        // low -1 give 4294967296 + 4294967295 = 8589934591.
                        ET = (((long)pftTimeStamps[0].dwHighDateTime << 32) + (uint)pftTimeStamps[0].dwLowDateTime);
                        LocTime = DateTime.FromFileTimeUtc(ET);
                        // For example, a server time of 10:00 UTC with nUTC 3 is stored as 13:00.
                        LocTime = LocTime.AddHours(nUTC);
                        pValInt = pValues[0];
                        // A value sets status 2. A null value turns a pending 1 into 5, and any
                        // other status is left alone.
                        if (pValInt != null)
                        {
                            CurData.StReq = 2;
                        }
                        else
                        {
                            if (CurData.StReq == 1)
                            {
                                CurData.StReq = 5;
                            }
                        }
                        CurValue = new RetValue(CurData.VarType, pwQualities[0], LocTime, DateTime.Now, pValInt);

                        CurProject.WriteLog(DateTime.Now.ToString() + " DA запись в базу: " + CurData.FullName + " - " + Convert.ToString(pValInt) + " - " + LocTime.ToString() + " в " + DateTime.Now.ToString());

                        try
                        {
                            // A storage failure is logged, and the status handling below still
                            // runs.
                            CurProject.AddDAData(CurData, CurValue);
                        }
                        catch (Exception ex)
                        {
                            CurProject.WriteLog("Рез исключение записи - " + CurData.FullName + " TransID" + pTransID.ToString() + ";  Задач: " + QList.Count.ToString() + " - CValue" + Convert.ToString(CurValue.Value) + "  " + ex.Message);
                        }
                        // A value read keeps status 2; a null value keeps the status set above.
                        if (pValInt != null) CurData.StReq = 2;
                        CurProject.WriteLog("Результат DA: " + CurData.FullName + " - " + Convert.ToString(pValInt) + " - " + LocTime.ToString() + " в " + DateTime.Now.ToString());
                    }
                    catch (Exception ex)
                    {
                        // CurValue is still null if the failure happened before RetValue was
                        // built, and its value may be null.
                        CurProject.WriteLog("Рез исключение обраб - " + CurData.FullName + " TransID" + pTransID.ToString() + ";  Задач: " + QList.Count.ToString() + " - CValue" + (CurValue == null ? "" : Convert.ToString(CurValue.Value)) + "  " + ex.Message);
                    }

                    CurProject.WriteLog("Результат DA Step3");
                    // These checks run after the value-based status and override it. They go in
                    // order, so a later match wins: quality 12 replaces a 4 set by the first error
                    // check.
                    if (pErrors[0] == Check)
                    {
                        CurData.StReq = 4;
                    }
                    if (pErrors[0] == 0x40041002)
                    {
                        CurData.StReq = 5;
                    }
                    if (pwQualities[0] == 8)
                    {
                        CurData.StReq = 4;
                    }
                    if (pwQualities[0] == 12)
                    {
                        CurData.StReq = 7;
                    }

                    // The form's status label is refreshed on every reply.
                    int Ret = CurProject.CPForm.GetStatusReq(CurProject.CPForm.MyNode);
                    CurProject.CPForm.SetStatusLabel(Ret);

                    CurProject.WriteLog("Результат DA Step4");
                    // The request leaves the queue only after its status is final, so the status
                    // label above still counts it as outstanding.
                    QList.Remove(pTransID);
                    // The disconnect timer is armed only when the last outstanding read of a one-off
                    // read returns (mode 1, or mode 4 of ReadSelect). It has no period, so it fires once.
                    if (QList.Count == 0)
                    {
                        // Releases the queue's spare capacity once it is empty.
                        QList.TrimExcess();
                        if (this.StartMode == 1 || this.StartMode == 4)
                        {
                            // The call comes after 500 ms; arming it again only moves that time.
                            DisTimer.Change(500, System.Threading.Timeout.Infinite);
                        }
                    }
                    CurProject.WriteLog("Результат DA Step5");
                }
                else
                {
                    CurProject.WriteLog("Задача не найдена " + pTransID.ToString() + ";  Задач: " + QList.Count.ToString());
                }
            }
        }

        public void InvokeRA(int pTransID, int phClient, Object pValue)
        {

        }
        /// <summary>
        /// Logs the outstanding requests in key order under the lock, so the list cannot change
        /// while it is written.
        /// </summary>
        public void WriteDebugInfo()
        {
            lock (LockThis)
            {
                int nCount = QList.Count;
                CurProject.WriteLog("Информация DA. Заданий: " + nCount.ToString());
                for (int i = 0; i < nCount; i++)
                {
                    TreeDataRet pQ = QList.Values[i];
                    TreeData pD = pQ.CurData;
                    CurProject.WriteLog("Задание " + i.ToString() + ": " + pD.FullName);
                }
            }

        }
        /// <summary>
        /// Arms the one-shot disconnect when nothing is queued, whatever StartMode is, for example
        /// after a walk that queued no reads.
        /// </summary>
        public void CheckDisconnect()
        {
            if (QList.Count == 0)
            {
                QList.TrimExcess();
                DisTimer.Change(500, System.Threading.Timeout.Infinite);
            }
        }

    }
}
