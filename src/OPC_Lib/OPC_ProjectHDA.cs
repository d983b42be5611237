/*
 * Connects to an OPC HDA server through COM, browses its item space into a Windows Forms tree, and
 * issues raw reads, subscriptions and attribute reads, whose replies are handled in
 * OnReadComplete, OnDataChange and OnReadAttributeComplete. Connect must run before
 * BeginAsyncRead, which obtains the read interfaces and advises the callback object; the read and
 * cancel methods rely on both. Each asynchronous request is recorded in QList under its
 * transaction ID, and registration, lookup and removal take LockThis because replies and UI
 * requests can overlap. Each TreeData carries a request state in StReq that requests, replies,
 * cancels and failures update. When a startup read run empties the queue, a one-shot timer calls
 * Disconnect, which waits briefly for pending requests and then releases the connection point
 * before the read interfaces and the server.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;
using OPCClient.LibUtil;
using OpcRcw.Da;
using OpcRcw.Comn;
using OpcRcw.Hda;


namespace OPCClient.OPC_Lib
{
    public class OPC_ProjectHDA
    {
        /// <summary>
        /// COM interfaces of the connected server. Connect sets MyOPCServer, BeginAsyncRead obtains
        /// the two read interfaces from it, and MyBrows exists only during GetTree; Disconnect
        /// releases and clears them.
        /// </summary>
        private OpcRcw.Hda.IOPCHDA_Server MyOPCServer;
        private OpcRcw.Hda.IOPCHDA_Browser MyBrows;
        private OpcRcw.Hda.IOPCHDA_AsyncRead MyAsyncRead;
        private OpcRcw.Hda.IOPCHDA_SyncRead MySyncRead;
        /// <summary>
        /// Callback object advised on the connection point in BeginAsyncRead; it is given this
        /// instance through MyProjectHDA.
        /// </summary>
        public object OPCCallBack;

        /// <summary>
        /// Supplies logging, the database write (AddHDAData), stored last times and the status
        /// panel (CPForm); Disconnect and every read and reply path use it, so it must be set
        /// before them.
        /// </summary>
        public OPCClient.LibUtil.ClProject CurProject;
        public String ServerName;
        /// <summary>
        /// The server's CLSID in a form the Guid constructor accepts; ServerName appears only in
        /// the connect error message.
        /// </summary>
        public String sGuid;
        /// <summary>
        /// Subscription update interval in minutes: AsyncReadAdvise multiplies it by 600,000,000
        /// FILETIME units of 100 ns, which is 60 seconds.
        /// </summary>
        public int AdvisePeriod;
        public int Period;
        /// <summary>
        /// Look-back in days for an item with no stored last time: StartNodeHDA subtracts
        /// FirstIntervalHour for archive types 1 and 2, FirstIntervalDay for 3 and any other type,
        /// FirstIntervalMonth for 4, all through AddDays.
        /// </summary>
        public int FirstIntervalDay;
        public int FirstIntervalHour;
        public int FirstIntervalMonth;

        /// <summary>
        /// Next transaction ID; starts at 1 and is read and advanced under LockThis, so each key in
        /// QList is the value it had when its request was issued.
        /// </summary>
        private int TransID;
        /// <summary>
        /// Outstanding requests keyed by transaction ID. SortedList.Add throws on a duplicate key,
        /// which the advance of TransID avoids; raw and attribute reads leave on their reply,
        /// subscriptions stay until cancelled.
        /// </summary>
        public SortedList<int, TreeDataRet> QList = new SortedList<int, TreeDataRet>();

        /// <summary>
        /// Cookie from Advise, needed by Unadvise; Disconnect sets it to -1 after unadvising so a
        /// repeated call skips that step.
        /// </summary>
        private int AsyncConnection;
        /// <summary>
        /// Whole-hour offset of local time from UTC, recomputed before each conversion so a change
        /// of the clock offset reaches the next request.
        /// </summary>
        private int nUTC = 0;

        /// <summary>
        /// Root of the configured tree: GetTree matches browsed items against its children, and the
        /// schedule timer and Stop_Cancel walk from it.
        /// </summary>
        public TreeNode pNode;
        /// <summary>
        /// Schedule timer; being a Windows Forms timer, its ticks run StartNodeHDA in mode 3 on the
        /// UI thread. It starts disabled.
        /// </summary>
        public System.Windows.Forms.Timer RaspTimer;
        /// <summary>
        /// Connection point objects from BeginAsyncRead; Disconnect unadvises and releases CP
        /// before CPContainer.
        /// </summary>
        private OpcRcw.Comn.IConnectionPointContainer CPContainer;
        private OpcRcw.Comn.IConnectionPoint CP;
        /// <summary>
        /// Its callback runs Disconnect on a thread-pool thread, 700 ms after OnReadComplete or
        /// CheckDisconnect arms it.
        /// </summary>
        private System.Threading.Timer DisTimer;

        private TimerCallback TimerCB;
        /// <summary>
        /// Lock shared by request registration, reply lookup, cancellation and debug output;
        /// Monitor locks are re-entrant, so the nested lock in Stop_Cancel does not block.
        /// </summary>
        public object LockThis;
        /// <summary>
        /// 1 makes AsyncReadAttrib record requests as mode 4 and lets OnReadComplete arm the
        /// disconnect when the queue empties; 2 makes AsyncReadAttrib record them as mode 3.
        /// </summary>
        public int StartMode = 0;
        public int GCGen = 0;
        public ArrayList MPribor;
        /// <summary>
        /// Clears the server reference so that Connect, which does nothing while MyOPCServer is
        /// set, creates a new server object; AsyncReadAttrib calls it before reconnecting.
        /// </summary>
        public void SetNull()
        {
            MyOPCServer = null;
        }

        /// <summary>
        /// Leaves both timers stopped and TransID at 1; Connect and BeginAsyncRead must follow
        /// before any read.
        /// </summary>
        public OPC_ProjectHDA()
        {
            TransID = 1;
            MyOPCServer = null;
            LockThis = new object();
            TimerCB = new TimerCallback(CBDisconnect);
            // Один таймер отключения на сервер: взводится (Change) и срабатывает один раз
            DisTimer = new System.Threading.Timer(TimerCB, null, Timeout.Infinite, Timeout.Infinite);

            // With Interval 5000 the schedule ticks every five seconds once enabled.
            RaspTimer = new System.Windows.Forms.Timer();
            RaspTimer.Enabled = false;
            RaspTimer.Interval = 5000;
            RaspTimer.Tick += TimerRaspProcessor;
            DateTime dtUTC = DateTime.UtcNow;
            DateTime dtLocl = dtUTC.ToLocalTime();
            TimeSpan dtSp = dtLocl.Subtract(dtUTC);
            // Whole-hour local offset from UTC, from one clock reading. Half-hour zones are
            // truncated, so UTC+5:30 gives 5.
            nUTC = (int)(dtSp.TotalHours);
        }

        /// <summary>
        /// Creates the server only while none is held. Any failure, including a malformed sGuid
        /// that the Guid constructor rejects, shows a message box and leaves MyOPCServer null
        /// without throwing, so later reads fail in their own catch blocks.
        /// </summary>
        public void Connect()
        {
            if (MyOPCServer == null)
            {
                try
                {
                    Guid CLSID_OPCServer = new Guid(sGuid);
                    // The OPC server list gives the ProgID of the CLSID, and the server is created by it.
                    string ProgID, UserType;
                    ((OpcRcw.Comn.IOPCServerList)Microsoft.VisualBasic.Interaction.CreateObject("OPC.ServerList.1", "")).GetClassDetails(ref CLSID_OPCServer, out ProgID, out UserType);
                    MyOPCServer = (OpcRcw.Hda.IOPCHDA_Server)Microsoft.VisualBasic.Interaction.CreateObject(ProgID, "");
                    GCGen = GC.GetGeneration(MyOPCServer);
                }
                catch
                {
                    MessageBox.Show("Попытка подключения к OPC HDA серверу (" + ServerName + ") окончилась неудачей. Проверьте имя сервера", "Сообщение системы",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Waits at most ten 50 ms sleeps, about half a second, for QList to empty, then goes on
        /// even if requests remain; for example, with three replies still pending after 500 ms ic
        /// reaches 10 and release starts anyway. Unadvising first stops server callbacks before the
        /// interfaces they use are released, and CurProject.StopOneRead runs only after the server
        /// release. Each step has a null guard, so a second call with MyOPCServer already null only
        /// logs.
        /// </summary>
        public void Disconnect()
        {
            int ic = 0;
            int fres = 0;
            CurProject.WriteLog("HDA Начало отключения");
            do
            {
                Thread.Sleep(50);
                ic++;
            }
            while (QList.Count > 0 && MyOPCServer != null && ic < 10);
            {
                CurProject.WriteLog("HDA Нет задач:" + QList.Count);
                if (MyOPCServer != null)
                {
                    if (AsyncConnection >= 0 && CP != null)
                    {
                        try
                        {
                            CurProject.WriteLog("HDA Отвязка AsyncConnection");
                            CP.Unadvise(AsyncConnection);
                            fres = Marshal.IsComObject(CP) ? Marshal.ReleaseComObject(CP) : 0;
                            AsyncConnection = -1;
                            CP = null;
                        }
                        catch
                        {
                            CurProject.WriteLog("HDA ошибка отвязки");
                        }
                     }
                     if (CPContainer != null)
                     {
                         CurProject.WriteLog("HDA Освобождение CPContainer");
                         fres = Marshal.IsComObject(CPContainer) ? Marshal.ReleaseComObject(CPContainer) : 0;
                         CPContainer = null;
                     }
                     if (MySyncRead != null)
                     {
                         CurProject.WriteLog("HDA Освобождение MySyncRead");
                         fres = Marshal.IsComObject(MySyncRead) ? Marshal.ReleaseComObject(MySyncRead) : 0;
                         MySyncRead = null;
                     }
                     if (MyAsyncRead != null)
                     {
                         CurProject.WriteLog("HDA Освобождение MyAsyncRead");
                         fres = Marshal.IsComObject(MyAsyncRead) ? Marshal.ReleaseComObject(MyAsyncRead) : 0;
                         MyAsyncRead = null;
                     }
                     try
                     {
                         // A second release is done when the first leaves references, so the
                         // server object's reference count drops further. A managed server object
                         // has no COM reference to release.
                         fres = Marshal.IsComObject(MyOPCServer) ? Marshal.ReleaseComObject(MyOPCServer) : 0;
                         if (fres > 0)
                         {
                             fres = Marshal.ReleaseComObject(MyOPCServer);
                         }
                         Thread.Sleep(100);
                         CurProject.StopOneRead();
                         CurProject.WriteLog("HDA Освобождение MyOPCServer прошло");
                     }
                     catch
                     {
                         CurProject.WriteLog("HDA Ошибка отчключения");
                     }

                     // MyBrows and the callback object are only cleared here; GC.Collect runs
                     // after every reference this instance holds has been dropped.
                     MyBrows = null;
                     OPCCallBack = null;
                     CurProject.WriteLog("HDA Отчключение");
                     MyOPCServer = null;
                     GC.Collect();
                    CurProject.WriteLog("HDA Конец отчключения");
                }
             }
        }

/// <summary>
/// Callback of DisTimer; the state argument is not used.
/// </summary>
private void CBDisconnect( Object state )
        {
            Disconnect();
        }
        
        /// <summary>
        /// Rebuilds pTV from the server's address space: a browser with no attribute filters is
        /// created and moved to the root, one root node is added, and ReqNodes fills it recursively
        /// while matching items against the configured tree in pNode. If CreateBrowse fails, the
        /// message shows and the build still runs; ReqNodes then meets a null browser, its guarded
        /// calls fail quietly, and the root stays empty. MyBrows is cleared at the end, so browsing
        /// works only inside this call.
        /// </summary>
        public void GetTree(System.Windows.Forms.TreeView pTV)
        {
            int[] dwAccrss = new int[0];
            OPCHDA_OPERATORCODES[] hOperType = new OPCHDA_OPERATORCODES[0];
            object[] filDat = new object[0];
            IntPtr ppErrors ;
            ppErrors = new IntPtr();
            pTV.Nodes.Clear();
            try
            {
                MyOPCServer.CreateBrowse(0, dwAccrss, hOperType, filDat, out MyBrows, out ppErrors);
                MyBrows.ChangeBrowsePosition(OPCHDA_BROWSEDIRECTION.OPCHDA_BROWSE_DIRECT, "");
            }
            catch
            {
                MessageBox.Show("Ошибка получения интерфейса. Попробуйте перезагрузить программу."
                , "",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            pTV.BeginUpdate();
            TreeNode tNode = new TreeNode();
            // TechType 1 marks the root as a visible branch, so ReqNodes classifies its text with
            // GetTypeArh before listing children.
            TreeData tData = new TreeData(CurProject, 1, 0);

            try
            {
                tData.TechType = 1;
                tNode = pTV.Nodes.Add("Устройства");
                tNode.Tag = tData;
                ReqNodes(ref tNode , pNode);
            }            
            catch
            {
                MessageBox.Show("При выводе списка приборорв возникла ошибка. Попробуйте еще раз."
                , "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            tNode.Expand();
            pTV.EndUpdate();
            MyBrows = null;
        }

        /// <summary>
        /// Returns 2 when the text contains any of the four substrings, else 1; IndexOf(string)
        /// compares case- and culture-sensitively. Example: a branch named "Журнал событий" gives
        /// 2, "Давление" gives 1. In ReqNodes a 2 keeps the branch's children out of the visible
        /// tree.
        /// </summary>
        private int GetTypeArh(String sNode)
        {
            if (sNode.IndexOf("архив") >= 0 || sNode.IndexOf("интегратор") >= 0
                || sNode.IndexOf("Архивные") >= 0 || sNode.IndexOf("Журнал") >= 0)
            {
                return 2;
            }
            
            return 1;
        }

        /// <summary>
        /// Lists the children at the browser's current position under pNode and recurses into each
        /// branch. TechType decides placement: 1 adds children to the visible pNode.Nodes, 2 stores
        /// them only in pData.TechNodes, and children inherit their parent's TechType, so
        /// everything below an archive branch stays hidden. ExNode is the matching node of the
        /// configured tree, or null; matched children copy its settings and are checked, unmatched
        /// ones uncheck pNode.
        /// </summary>
        private void ReqNodes(ref TreeNode pNode, TreeNode ExNode)
        {
            TreeNode tNode, eNode;
            String szString, szResHDAString = "";
            OpcRcw.Hda.IEnumString enumClient = null;
            TreeData tData, pData, eData;
            int i, j;
            try
            {
                MyBrows.GetEnum(OPCHDA_BROWSETYPE.OPCHDA_BRANCH, out enumClient);
            }
            catch
            {
            }
            // One RemoteNext call with capacity 1000 fetches at most 1000 branches, and below at
            // most 1000 items; any beyond that are not listed. If GetEnum failed, enumClient is
            // null, RemoteNext throws into the empty catch and pulCount stays 0.
            String[] szBranches = new String[1000];
            String[] szItems = new String[1000];
            int pulCount,pulItemCount ;
            pulCount = 0;
            try
            {
                enumClient.RemoteNext(1000, szBranches, out pulCount);
            }
            catch
            {
            }
            int ic=0, nodescount;

            // Only a node still marked 1 is reclassified; once a node is 2 it stays hidden with
            // its subtree.
            pData = (TreeData)pNode.Tag;
            if (pData.TechType == 1)
                pData.TechType = GetTypeArh(pNode.Text);
            // Branches are added before items, so in pNode.Nodes the first ic entries are the
            // branches; the recursion loop below relies on this when it indexes pNode.Nodes[i].
            for (i = 0; i < pulCount; i++)
            {
                // Each branch gets an empty TechNodes list, ready for children if it is classified
                // as archive.
                tData = new TreeData(CurProject, 5, 1);
                tData.TechNodes = new ArrayList();
                if (pData.TechType == 1)
                {
                    tNode = pNode.Nodes.Add(szBranches[i]);
                    szResHDAString = "";
                }
                else
                {
                    pData.TechType = 2;
                    tNode = new TreeNode(szBranches[i]);
                    pData.TechNodes.Add(tNode);
                }

                ic ++;
                tNode.Tag = tData;
                szResHDAString = "";
                try
                {
                    // A failed GetItemID is ignored and leaves FullName empty for that branch.
                    MyBrows.GetItemID(szBranches[i], out szResHDAString);
                }
                catch
                {
                }
                tData.FullName = szResHDAString;
                tData.TechType = pData.TechType;
            }
               
            pulItemCount = 0;

            try
            {
                MyBrows.GetEnum(OPCHDA_BROWSETYPE.OPCHDA_ITEMS, out enumClient);
                enumClient.RemoteNext(1000, szItems, out pulItemCount);
            }
            catch { }
             nodescount = 0;
             // Items whose name contains "КМ" get TreeData type 5, all others type 6.
             for (i = 0; i < pulItemCount; i++)
             {
                 if (szItems[i].IndexOf("КМ") < 0)
                 {
                    tData = new TreeData(CurProject, 6, 1);
                 }
                 else
                 {
                    tData = new TreeData(CurProject, 5, 1);
                 }
                tData.DBCode = -1;
                tData.TechNodes = new ArrayList();
                // Unlike the branch lookups this GetItemID is not guarded, so an error here leaves
                // ReqNodes and ends in GetTree's catch with the tree partly built.
                MyBrows.GetItemID(szItems[i], out szResHDAString);
                if (pData.TechType == 1)
                {
                    if (pData.TechType == 1)
                    {
                        tNode = pNode.Nodes.Add(szItems[i]);
                    }
                    else
                    {
                        tNode = new TreeNode();
                        pData.TechNodes.Add(tNode);
                    }

                    // An item matches a configured node when its text equals that node's OrigName,
                    // and the first match wins: it copies DataCode, TypeArh and PropSys, is
                    // checked, keeps the configured position in TreeIndex when TypeArh is 10, and
                    // gets bAdd 0.
                    if (ExNode != null)
                    {
                        int nExCount = ExNode.Nodes.Count;
                        for (j = 0; j < nExCount; j++)
                        {
                            eData = (TreeData)ExNode.Nodes[j].Tag;
                            if (tNode.Text == eData.OrigName)
                            {
                                eNode = ExNode.Nodes[j];
                                eData = (TreeData)eNode.Tag;
                                tNode.Checked = true;
                                tData.DataCode = eData.DataCode;
                                tData.TypeArh = eData.TypeArh;
                                tData.PropSys = eData.PropSys;
                                if (eData.TypeArh == 10)
                                {
                                    tData.TreeIndex = eNode.Index;
                                }
                                tData.bAdd = 0;
                                if (eData.PParent.TypeArh == 10)
                                {
                                    tNode.Parent.Expand();
                                }
                                break;
                            }
                        }
                        // Any unmatched item unchecks pNode, and under "Пользовательские данные"
                        // also its parent.
                        if (tNode.Checked == false)
                        {
                            pNode.Checked = false;
                            if (pNode.Text == "Пользовательские данные")
                            {
                                pNode.Parent.Checked = false;
                            }
                        }
                     }
                    nodescount++;

                }
                 else
                {
                    // In a hidden parent, items go only to TechNodes and are not compared with
                    // ExNode.
                    tNode = new TreeNode(szItems[i]);
                    pData.TechNodes.Add(tNode);      
                }
                tNode.Tag = tData;
                tData.FullName = szResHDAString;
                tData.TechType = pData.TechType;
             }
            // Second pass over the ic branches: each is matched against ExNode like the items,
            // with DataCode reset to -1 first, the browser moves down into it by its display text,
            // and ReqNodes recurses with the matching configured node, or null so nothing below is
            // pre-checked. The recursive call steps the browser back up before the next branch.
            for (i = 0; i < ic; i++)
            {
                if (pData.TechType == 1)
                {
                    tNode = pNode.Nodes[i];
                }
                else
                {
                    tNode = (TreeNode)pData.TechNodes[i];
                }
                tData = (TreeData)tNode.Tag;
                szResHDAString = tData.FullName;
                szString = tNode.Text;
                MyBrows.ChangeBrowsePosition(OPCHDA_BROWSEDIRECTION.OPCHDA_BROWSE_DOWN, szString);
                eNode = null;
                tData.DataCode = -1;
                if (ExNode != null)
                {
                    int nExCount = ExNode.Nodes.Count;
                    for (j = 0; j < nExCount; j++)
                    {
                        eData = (TreeData)ExNode.Nodes[j].Tag;
                        if (tNode.Text == eData.OrigName)
                        {
                            tNode.Checked = true;
                            tData.DataCode = eData.DataCode;
                            tData.PropSys = eData.PropSys;
                            
                            eNode = ExNode.Nodes[j];
                            if (eData.TypeArh == 10)
                            {
                                tData.TreeIndex = eNode.Index;
                            }
                            if (eData.PParent.TypeArh == 10)
                            {
                                tNode.Parent.Expand();
                            }
                            break;
                        }
                    }
                    if (pData.TechType == 1 && tNode.Checked == false)
                    {
                        pNode.Checked = false;
                        if (pNode.Text == "Пользовательские данные")
                        {
                            pNode.Parent.Checked = false;
                        }
                    }
                    
                }
                ReqNodes(ref tNode, eNode);
            }

            // The root was reached with BROWSE_DIRECT rather than a move down, so only the levels
            // below it step back up.
            if (pNode.Text != "Устройства")
                MyBrows.ChangeBrowsePosition(OPCHDA_BROWSEDIRECTION.OPCHDA_BROWSE_UP, "");
        }

        /// <summary>
        /// Replaces DestPropp's contents with the elements of SrcProp in the same order; an empty
        /// source leaves it empty, and an element that is not a RecProperty throws
        /// InvalidCastException.
        /// </summary>
        private void CopySysProp(ref ArrayList SrcProp, ref ArrayList DestPropp)
        {
            DestPropp.Clear();
            int RekNum = SrcProp.Count;
            for (int i = 0; i < RekNum; i++)
            {
                RecProperty RecProp = (RecProperty)SrcProp[i];
                DestPropp.Add(RecProp);
            }
        }

        private void GetBranches()
        {
        }

        /// <summary>
        /// Resolves one item name to a server handle. The arrays hold a single entry, so pCount is
        /// expected to be 1, and only the first Int32 at phServers is read. A handle equal to
        /// 0x1000000 is logged with the item name as not found in OPC and is still returned.
        /// </summary>
        public void GetItemHandles(Int32 pCount, String psItem, Int32 phClient, out Int32 phServer)
         {
             String[] psItems = new string[1];
             Int32[] phClients = new int[1];
             psItems[0] = psItem;
             phClients[0] = phClient;
             IntPtr phServers, ppErrors;
             MyOPCServer.GetItemHandles(pCount, psItems, phClients, out phServers, out ppErrors);
             phServer = (Int32)Marshal.PtrToStructure(phServers, typeof(Int32));
             if (phServer == 0x1000000)
             {
                 CurProject.WriteLog("Не найден параметр в OPC: " + psItem);
             }
         }

        /// <summary>
        /// Steps through the server's attribute table, reading 4-byte entries from pAttr and 2-byte
        /// entries from ppDatatypes together; VarType comes out as 4, VT_R4, whatever the table
        /// holds.
        /// </summary>
        public void GetItemAttr(out Int32 VarType)
        {
            Int32 dwCount, pdwCount ;
            Int64 pAddress1, pAddress2;
            Int32 i;
            IntPtr pAttr, ppAttrNames, ppDatatypes, ppAttrDescs;
            MyOPCServer.GetItemAttributes(out dwCount, out pAttr, out ppAttrNames, out ppAttrDescs, out ppDatatypes);
            pAddress1 = pAttr.ToInt64();
            pAddress2 = ppDatatypes.ToInt64();
            for (i = 0; i < dwCount; i++)
            {
                pdwCount = (Int32)Marshal.PtrToStructure(new IntPtr(pAddress1), typeof(Int32));
                if (pdwCount == 1)
                {
                    Int16 pwDataType = (Int16)Marshal.PtrToStructure(new IntPtr(pAddress2), typeof(Int16));
                }

                pAddress1 += 4;
                pAddress2 += 2;
            }

            VarType = 4;
        }

        public int Restart()
        {
            Int32 i, nCout;
            nCout = QList.Count;
            for (i = 0; i < nCout; i++)
            {
                TreeDataRet pReq = QList.Values[i];
            }

            return 0;
        }

        /// <summary>
        /// Must follow Connect. The read interfaces come from the server by the as cast, which
        /// yields null when an interface is missing; the connection point is looked up for the Guid
        /// in IidOPCHDA_DataCallback and the callback advised, keeping the cookie in
        /// AsyncConnection. A null MyAsyncRead makes CPContainer null, so FindConnectionPoint
        /// throws into the message box.
        /// </summary>
        public void BeginAsyncRead()
        {
            OPCCallBack = new MyCallBackHDA();
            ((MyCallBackHDA)OPCCallBack).MyProjectHDA = this;
            Guid IidOPCHDA_DataCallback = new Guid("{1F1217B9-DEE0-11D2-A5E5-000086339399}");
            try
            {
                MySyncRead = MyOPCServer as OpcRcw.Hda.IOPCHDA_SyncRead;
                MyAsyncRead = MyOPCServer as OpcRcw.Hda.IOPCHDA_AsyncRead;
                CPContainer = MyAsyncRead as OpcRcw.Comn.IConnectionPointContainer;
                CPContainer.FindConnectionPoint(ref IidOPCHDA_DataCallback, out CP);
                if (CP != null)
                {
                    CP.Advise(OPCCallBack, out AsyncConnection);
                }
            }
            catch
            {
                MessageBox.Show("Ошибка получения интерфейса", "Сообщение сисиетмы", MessageBoxButtons.OK);
            }
            
        }

        public int ProcessRasp()
        {
            return 0;
        }


        /// <summary>
        /// Walks the tree from pNode and issues requests for leaves: pMode 2 and 4 send raw reads
        /// since LastTime, 3 sends subscriptions, and any other mode walks without sending. A node
        /// with TypeReq 0 is skipped with its subtree, and in mode 4 so is one with BSelRead 0.
        /// Children come from Nodes for visible nodes and from TechNodes for hidden ones.
        /// </summary>
        public void StartNodeHDA(int pMode, TreeNode pNode)
        {
            int i, ncount, BRunN;
            TreeNode lNode;
            TreeData tData;
            BRunN = 0;
            tData = (TreeData)pNode.Tag;
            if (tData.TypeReq == 0)
                return;
            if (tData.TechType == 1)
                ncount = pNode.Nodes.Count;
            else
                ncount= tData.TechNodes.Count;

            if (pMode == 4)
            {
                if (tData.BSelRead == 0)
                {
                    return;
                }
            }

            if (ncount > 0)
            {
                // BRunN is the parent's BRun taken before the loop. Example: a type 5 node with
                // TypeArh 10, BRun 0 and GetMayStart 1 starts every child in the same pass
                // although BRun turns 1 after the first; on the next tick BRunN is 1 and nothing
                // restarts. When GetMayStart stops returning 1, each child is cancelled in that
                // pass and BRun drops to 0.
                BRunN = tData.BRun;
                for (i = 0; i < ncount; i++)
                {
                        if (tData.TechType == 1)
                        {
                            lNode = pNode.Nodes[i];
                        }
                        else
                            lNode = (TreeNode)tData.TechNodes[i];

                    if (pMode == 3)
                    {
                        if (tData.Type == 5)
                        {
                            if (tData.TypeArh == 10)
                            {
                                if (CurProject.GetMayStart(tData.DataCode) == 1)
                                {
                                    if (BRunN == 0)
                                    {
                                        StartNodeHDA(pMode, lNode);
                                        tData.BRun = 1;
                                    }
                                }
                                else
                                {
                                    if (BRunN == 1)
                                    {
                                        CancelNode(lNode);
                                        tData.BRun = 0;
                                    }
                                }
                            }
                            else
                                StartNodeHDA(pMode, lNode);
                        }
                        else
                            StartNodeHDA(pMode, lNode);
                    }
                    else if (pMode == 4)
                    {
                        if (tData.BSelRead != 0)
                        {
                            StartNodeHDA(pMode, lNode);
                        }
                    }
                    else
                        StartNodeHDA(pMode, lNode);
                 }
                    // After the children, the status label is refreshed only when the panel's
                    // selected node is this node.
                    if (CurProject.CPForm.MyNode.Tag != null)
                    {
                        tData = (TreeData)CurProject.CPForm.MyNode.Tag;
                        if (tData == (TreeData)pNode.Tag)
                        {
                            int ires = CurProject.CPForm.GetStatusReq (CurProject.CPForm.MyNode);
                            CurProject.CPForm.SetStatusLabel(ires);
                        }
                    }
                }
            else
            {
                // Only leaves with TypeReq 3 are requested. A leaf with no stored time
                // (DateTime.MinValue after GetItemLastTime) starts from now minus the configured
                // days; example: TypeArh 3 with FirstIntervalDay 7 reads from seven days ago.
                if (tData.TypeReq == 3)
                {
                    CurProject.GetItemLastTime(ref tData);
                    if (tData.LastTime == DateTime.MinValue)
                    {
                        if (tData.TypeArh == 2)
                            tData.LastTime = DateTime.Now.AddDays(-FirstIntervalHour);
                        else if (tData.TypeArh == 3)
                            tData.LastTime = DateTime.Now.AddDays(-FirstIntervalDay);
                        else if (tData.TypeArh == 4)
                            tData.LastTime = DateTime.Now.AddDays(-FirstIntervalMonth);
                        else if (tData.TypeArh == 1)
                            tData.LastTime = DateTime.Now.AddDays(-FirstIntervalHour);
                        else
                            tData.LastTime = DateTime.Now.AddDays(-FirstIntervalDay);
                    }
                    int ict = 0;
                    int nres;
                    // At most two attempts: the loop repeats only on a nonzero result, which the
                    // request methods return when the server call threw and StReq became 8.
                    do
                    {
                        nres = 0;
                        if (pMode == 2 || pMode == 4)
                        {
                            nres = AsyncReadRaw(pMode, tData);
                        }
                        else if (pMode == 3)
                        {
                            nres = AsyncReadAdvise(tData);
                        }
                        ict++;
                        if (CurProject.CPForm.MyNode.Tag != null)
                        {
                            TreeData cTData = (TreeData)CurProject.CPForm.MyNode.Tag;
                            if (cTData == tData)
                            {
                                int ires = CurProject.CPForm.GetStatusReq(CurProject.CPForm.MyNode);
                                CurProject.CPForm.SetStatusLabel(ires);
                            }
                        }
                    }
                    while (nres != 0 && ict < 2);
                }
            }
        }

        /// <summary>
        /// Each tick reruns mode 3 from the configured root, starting or cancelling subscriptions
        /// according to GetMayStart.
        /// </summary>
        private void TimerRaspProcessor(object myObject, EventArgs myEventArgs)
        {
            StartNodeHDA(3, pNode);
        }

        /// <summary>
        /// Logs the queue size and, for each request, the FullName of the first TreeData in its
        /// TreeDataList; the lock keeps replies from removing entries during the walk.
        /// </summary>
        public void WriteDebugInfo()
        {
            lock (LockThis)
            {
                int nCout, i;
                TreeDataRet DataRet;
                TreeData data;
                nCout = QList.Count;
                CurProject.WriteLog("Информация HDA. Заданий: " + nCout.ToString());
                for (i = 0; i < nCout; i++)
                {
                    DataRet = QList.Values[i];
                    data = (TreeData)DataRet.TreeDataList.GetByIndex(0);
                    CurProject.WriteLog("Задание " + i.ToString() + ": " + data.FullName);
                }
            }
        }

        /// <summary>
        /// Clears BRun on every descendant reached through the visible Nodes collection; TechNodes
        /// are not walked and nothing is sent to the server. A node with TypeReq 0 stops the walk
        /// there.
        /// </summary>
        public void StopNodeHDA( TreeNode pNode)
        {
            int i, ncount;
            TreeNode lNode;
            TreeData tData, cData;
            ncount = pNode.Nodes.Count;
            tData = (TreeData)pNode.Tag;
            if (tData.TypeReq == 0)
                return;
            if (ncount > 0)
            {
                for (i = 0; i < ncount; i++)
                {
                    lNode = pNode.Nodes[i];
                    cData = (TreeData)lNode.Tag;
                    if (cData.BRun == 1)
                    {
                        cData.BRun = 0;
                    }
                    StopNodeHDA(lNode);
                }
            }
            
        }


       /// <summary>
       /// Sends a raw read recorded as mode 3; when it completes, OnReadComplete sees mode 3 and
       /// subscribes the same item with AsyncReadAdvise, so stored history is read before live
       /// updates start.
       /// </summary>
       public int StartAdvise(TreeData pData)
        {
            return AsyncReadRaw(3, pData);
           
        }

        /// <summary>
        /// Subscribes one item from LastTime onward with an update interval of AdvisePeriod
        /// minutes. The request is recorded as mode 4 with StReq 3, which OnDataChange moves on to
        /// 31 or 32, and the entry stays in QList. Returns 0, or -1 with StReq 8 when the server
        /// call throws.
        /// </summary>
        public int AsyncReadAdvise(TreeData pData)
        {
            OPCHDA_TIME ttStart = new OPCHDA_TIME();
            OPCHDA_FILETIME HNew = new OPCHDA_FILETIME();
            DateTime dtUTC = DateTime.UtcNow;
            DateTime dtLocl = dtUTC.ToLocalTime();
            TimeSpan dtSp = dtLocl.Subtract(dtUTC);
            nUTC = (int)(dtSp.TotalHours);
            // The 64-bit FILETIME is split into halves: 0x01D9000080000000 gives high 0x01D90000
            // and low 0x80000000, which the int cast keeps as the same bits in a negative number.
            ttStart.ftTime.dwHighDateTime = (int)(pData.LastTime.AddHours(-nUTC).ToFileTimeUtc() >> 32);
            ttStart.ftTime.dwLowDateTime = (int)(pData.LastTime.AddHours(-nUTC).ToFileTimeUtc() & 0xFFFFFFFF);
            // Example: AdvisePeriod 5 gives 3,000,000,000, so the high word is 0 and the low word
            // is 0xB2D05E00.
            long newTime = AdvisePeriod * 600000000L;
            HNew.dwHighDateTime = (int)(newTime >> 32);
            HNew.dwLowDateTime = (int)(newTime & 0xFFFFFFFF);
            int[] ph_server = new int[1];
            ph_server[0] = pData.hServerHDA;
            int pCancelID;
            IntPtr ppErrors;
            TreeDataRet LData;
            try
            {
                // Called from the read callback as well: the TransID is taken and advanced, and the
                // request registered, under the lock the UI thread's requests take.
                lock (LockThis)
                {
                    LData = new TreeDataRet(4, TransID, pData);
                    MyAsyncRead.AdviseRaw(TransID, ref ttStart, HNew, 1, ph_server, out pCancelID, out ppErrors);
                    QList.Add(TransID, LData);
                    LData.TreeDataList.Add(pData.hClientHDA, pData);
                    pData.StReq = 3;
                    LData.CancelID = pCancelID;
                    pData.RTransID = TransID;
                    pData.RCancelID = pCancelID;
                    pData.pDataRet = LData;
                    TransID++;
                }
                return 0;
            }
            catch
            {
                pData.StReq = 8;
                return -1;
            }

        }

        /// <summary>
        /// Reads at most 240 raw values for one item from LastTime up to now, with bounding values
        /// requested (bBounds 1) for one item. The request is recorded under pMode, StReq becomes
        /// 1, and the item keeps its transaction and cancel IDs for CancelNode. Returns 0, or -1
        /// with StReq 8 when the server call throws, leaving QList and TransID unchanged.
        /// </summary>
        public int AsyncReadRaw(int pMode, TreeData pData)
        {
            OPCHDA_TIME ttStart = new OPCHDA_TIME();
            OPCHDA_TIME ttEnd = new OPCHDA_TIME();
            long i64;
            DateTime dtUTC = DateTime.UtcNow;
            DateTime dtLocl = dtUTC.ToLocalTime();
            TimeSpan dtSp = dtLocl.Subtract(dtUTC);
            nUTC = (int)(dtSp.TotalHours);
            DateTime ls = pData.LastTime.AddHours(-nUTC);
            i64 = ls.ToFileTimeUtc();
            uint hw = (uint)(i64 >> 32);
            uint lw = (uint)(i64 & 0xFFFFFFFF);
            ttStart.ftTime.dwHighDateTime = (int)hw;
            ttStart.ftTime.dwLowDateTime = (int)lw;

            // The end is DateTime.Now converted by ToFileTime, which turns local time into a UTC
            // FILETIME without the nUTC shift applied to the start.
            ttEnd.ftTime.dwHighDateTime = (int)(System.DateTime.Now.ToFileTime() >> 32);
            ttEnd.ftTime.dwLowDateTime = (int)(System.DateTime.Now.ToFileTime() & 0xFFFFFFFF);
            int[] ph_server = new int[1];
            ph_server[0] = pData.hServerHDA;
            int pCancelID;
            IntPtr ppErrors;
            Int32 nNumValues;
            nNumValues = 240;
           TreeDataRet LData;
            try
            {
                lock (LockThis)
                {
                    // Registration in QList happens under the same lock the callbacks use, so a
                    // completion for this TransID cannot look it up before it is recorded. The
                    // TransID is taken and advanced under it too, as the read callback issues
                    // subscriptions (AsyncReadAdvise) meanwhile.
                    LData = new TreeDataRet(pMode, TransID, pData);
                    MyAsyncRead.ReadRaw(TransID, ref ttStart, ref ttEnd, nNumValues, 1, 1, ph_server, out pCancelID, out ppErrors);
                    QList.Add(TransID, LData);
                    LData.TreeDataList.Add(pData.hClientHDA, pData);
                    pData.StReq = 1;
                    LData.CancelID = pCancelID;
                    pData.RTransID = TransID;
                    pData.RCancelID = pCancelID;
                    pData.pDataRet = LData;
                    TransID++;
                }

                return 0;
            }
            catch
            {
                pData.StReq = 8;
                return -1;
            }
           

        }

        /// <summary>
        /// Same as AsyncReadRaw over an explicit range: pDBeg is shifted by nUTC before
        /// ToFileTimeUtc, pDEnd is converted by ToFileTime as it stands.
        /// </summary>
        public int AsyncReadRawInterval(int pMode, TreeData pData, DateTime pDBeg, DateTime pDEnd)
        {
            OPCHDA_TIME ttStart = new OPCHDA_TIME();
            OPCHDA_TIME ttEnd = new OPCHDA_TIME();
            long i64;
            DateTime dtUTC = DateTime.UtcNow;
            DateTime dtLocl = dtUTC.ToLocalTime();
            TimeSpan dtSp = dtLocl.Subtract(dtUTC);
            nUTC = (int)(dtSp.TotalHours);
            
            i64 = pDBeg.AddHours(-nUTC).ToFileTimeUtc();
            uint hw = (uint)(i64 >> 32);
            uint lw = (uint)(i64 & 0xFFFFFFFF);
            ttStart.ftTime.dwHighDateTime = (int)hw;
            ttStart.ftTime.dwLowDateTime = (int)lw;


            ttEnd.ftTime.dwHighDateTime = (int)(pDEnd.ToFileTime() >> 32);
            ttEnd.ftTime.dwLowDateTime = (int)(pDEnd.ToFileTime() & 0xFFFFFFFF);
            int[] ph_server = new int[1];
            ph_server[0] = pData.hServerHDA;
            int pCancelID;
            IntPtr ppErrors;
            Int32 nNumValues;
            nNumValues = 240;
            TreeDataRet LData;
            try
            {
                lock (LockThis)
                {
                    LData = new TreeDataRet(pMode, TransID, pData);
                    MyAsyncRead.ReadRaw(TransID, ref ttStart, ref ttEnd, nNumValues, 1, 1, ph_server, out pCancelID, out ppErrors);
                    QList.Add(TransID, LData);
                    LData.TreeDataList.Add(pData.hClientHDA, pData);
                    pData.StReq = 1;
                    LData.CancelID = pCancelID;
                    pData.RTransID = TransID;
                    pData.RCancelID = pCancelID;
                    pData.pDataRet = LData;
                    TransID++;
                }

                return 0;
            }
            catch
            {
                pData.StReq = 8;
                return -1;
            }


        }

        /// <summary>
        /// Synchronously reads attribute ID 1 of one item, with start and end both built from the
        /// current time, and stores word 2 of the returned VARIANT (bytes 8 to 11, its value field)
        /// in VarType. If ReadAttribute throws, VarType keeps its previous value.
        /// </summary>
        public void SyncReadAttrib(TreeData pData)
        {
            OPCHDA_TIME ttStart = new OPCHDA_TIME();
            OPCHDA_TIME ttEnd = new OPCHDA_TIME();
            ttStart.ftTime.dwHighDateTime = (int)(DateTime.Now.ToFileTimeUtc() >> 32);
            ttStart.ftTime.dwLowDateTime = (int)(DateTime.Now.ToFileTimeUtc() & 0xFFFF);
            ttEnd.ftTime.dwHighDateTime = (int)(DateTime.Now.ToFileTimeUtc() >> 32);
            ttEnd.ftTime.dwLowDateTime = (int)(DateTime.Now.ToFileTimeUtc() & 0xFFFF);
            Int32[] pdwAttributeIDs = new Int32[1];
            pdwAttributeIDs[0] = 1;

            IntPtr pAttr = System.IntPtr.Zero;
            IntPtr ppErrors;
            try
            {
                {
                    MySyncRead.ReadAttribute(ref ttStart, ref ttEnd, pData.hServerHDA, 1, pdwAttributeIDs, out pAttr, out ppErrors);
                }
            }
            catch
            {
                return;
            }

            // The marshalled OPCHDA_ATTRIBUTE points to the value VARIANTs and the timestamps; the
            // copy of five Int32 words takes 20 bytes from the first VARIANT.
            OPCHDA_ATTRIBUTE LAttr = (OPCHDA_ATTRIBUTE)Marshal.PtrToStructure(pAttr, typeof(OpcRcw.Hda.OPCHDA_ATTRIBUTE));
            Int64 pvAttrValues = LAttr.vAttributeValues.ToInt64();

            int pvAttrValues1 = (int)Marshal.PtrToStructure(new IntPtr(pvAttrValues), typeof(Int32));
            pvAttrValues += 4 * 1;

            System.Runtime.InteropServices.FILETIME LFTime;

            LFTime = (System.Runtime.InteropServices.FILETIME)Marshal.PtrToStructure(LAttr.ftTimeStamps, typeof(System.Runtime.InteropServices.FILETIME));
            Int64 val = (((Int64)LFTime.dwHighDateTime) << 32) + LFTime.dwLowDateTime;
            DateTime pd;
            pd = DateTime.FromFileTime(val);

            Int32[] lResv = new Int32[5];
            Marshal.Copy(LAttr.vAttributeValues, lResv, 0, 5);
            pData.VarType = lResv[2];

        }

        /// <summary>
        /// Asynchronous form of SyncReadAttrib; OnReadAttributeComplete takes the reply, sets
        /// VarType and removes the entry. StartMode 1 records mode 4, 2 records mode 3, and any
        /// other value records a null entry. A failed call reconnects from scratch (SetNull,
        /// Connect, BeginAsyncRead) and retries once; TransID advances on every attempt, so the
        /// retry uses a new ID.
        /// </summary>
        public void AsyncReadAttrib(TreeData pData)
        {
            // В этом месте лочить нельзя, потому что callback функции OnReadAttributeComplete также лочат 
            {
                OPCHDA_TIME ttStart = new OPCHDA_TIME();
                OPCHDA_TIME ttEnd = new OPCHDA_TIME();
                ttStart.ftTime.dwHighDateTime = (int)(DateTime.Now.ToFileTimeUtc() >> 32);
                ttStart.ftTime.dwLowDateTime = (int)(DateTime.Now.ToFileTimeUtc() & 0xFFFF);
                ttEnd.ftTime.dwHighDateTime = (int)(DateTime.Now.ToFileTimeUtc() >> 32);
                ttEnd.ftTime.dwLowDateTime = (int)(DateTime.Now.ToFileTimeUtc() & 0xFFFF);
                int[] ph_server = new int[1];
                ph_server[0] = pData.hServerHDA;

                int pCancelID;
                IntPtr ppErrors;
                TreeDataRet LData = null;
                if (StartMode == 1)
                {//Если пуск программы, то подключение к серверу
                    LData = new TreeDataRet(4, TransID, pData);
                }
                else if (StartMode == 2)
                {
                    LData = new TreeDataRet(3, TransID, pData);
                }

                int[] Id = new int[1];
                Id[0] = 1;

                int r;
                int ic = 0;
                do
                {
                    lock (LockThis)
                    {
                        r = 0;
                        try
                        {
                            Thread.Sleep(5);
                            MyAsyncRead.ReadAttribute(TransID, ref ttStart, ref ttEnd, pData.hServerHDA, 1, Id, out pCancelID, out ppErrors);
                            QList.Add(TransID, LData);
                            pData.pDataRet = LData;
                        }
                        catch
                        {
                            r = -1;
                            SetNull();
                            Connect();
                            BeginAsyncRead();
                        }
                        TransID++;
                    }
                    ic++;
                }
                while (r != 0 && ic < 2);
            }
        }

        /// <summary>
        /// Recurses to the leaves, through Nodes for visible nodes and TechNodes for hidden ones,
        /// and for each leaf cancels its last request by the stored CancelID, clears BRun and StReq
        /// and removes its TransID from QList. Every level has its own try, so a leaf that never
        /// had a request (null pDataRet) is only logged and its siblings are still cancelled.
        /// </summary>
        public void CancelNode(TreeNode pNode)
        {
            try
            {
                TreeNode lNode;
                int i, ncount;
                TreeData tData = (TreeData)pNode.Tag;
                if (tData == null)
                {
                    CurProject.WriteLog("Данные дерева не найдены");
                    return;
                }
                if (tData.TechType == 1)
                {
                    ncount = pNode.Nodes.Count;
                }
                else
                {
                    ncount = tData.TechNodes.Count;
                }


                if (ncount > 0)
                {
                    for (i = 0; i < ncount; i++)
                    {
                        if (tData.TechType == 1)
                        {
                            lNode = pNode.Nodes[i];
                        }
                        else
                            lNode = (TreeNode)tData.TechNodes[i];
                        if (lNode != null)
                        {
                            CancelNode(lNode);
                        }
                        else
                        {
                            CurProject.WriteLog("Ветка не найдена");
                        }
                    }
                }
                else
                {
                    lock (LockThis)
                    {
                        // pDataRet holds only the leaf's most recent request, so only that one is
                        // cancelled; SortedList.Remove on a key already gone does nothing.
                        MyAsyncRead.Cancel((int)tData.pDataRet.CancelID);
                        tData.BRun = 0;
                        tData.StReq = 0;
                        QList.Remove((int)tData.pDataRet.TransID);
                    }
                }
            }
            catch (Exception eer)
            {
                CurProject.WriteLog("HDA CancelNode Ощибка: " + pNode.Text + eer.Message);
            }
        }


        /// <summary>
        /// Cancels every queued request and restores item states: 31 becomes 2, 32 becomes 5, any
        /// other value becomes 0. Entries are always taken from index 0 and removed, so the loop
        /// ends when the queue empties; a failed Cancel is ignored and the entry is still removed.
        /// Afterwards StopNodeHDA clears BRun through the tree from pNode.
        /// </summary>
        public void Stop_Cancel()
        {
            Int32 i, nCout;
            // The queue is emptied under the lock the reply handlers take.
            lock (LockThis)
            {
                nCout = QList.Count;
                for (i = 0; i < nCout; i++)
                {
                    TreeDataRet pReq = QList.Values[0];
                    if (pReq != null)
                    {
                        try
                        {
                            lock (LockThis)
                            {
                                CurProject.WriteLog("HDA отмена задания " + pReq.CurData.FullName);
                                MyAsyncRead.Cancel((int)pReq.CancelID);
                            }
                        }
                        catch
                        {
                        }
                        pReq.CurData.BRun = 0;
                        if (pReq.CurData.StReq == 31)
                        {
                            pReq.CurData.StReq = 2;
                        }
                        else if (pReq.CurData.StReq == 32)
                        {
                            pReq.CurData.StReq = 5;
                        }
                        else
                            pReq.CurData.StReq = 0;
                    }
                    QList.RemoveAt(0);

                    if (QList.Count == 0)
                        break;
                }
            }

            StopNodeHDA(pNode);
        }
        /// <summary>
        /// Matches the signatures of both OnReadComplete and OnDataChange.
        /// </summary>
        public delegate void DgOnReadComplete(int pTransID, int pRes, int pNumItems, OPCHDA_ITEM[] pItemValues, int[] pErrors);
        /// <summary>
        /// Handles a raw read reply: finds the request by transaction ID, picks the TreeData by the
        /// first item's hClient, converts the samples with ProcValues, passes them to AddHDAData,
        /// updates StReq and the status label, then removes the request. Only pItemValues[0] and
        /// pErrors[0] are read, matching the single item each read method sends. A reply whose ID
        /// is no longer queued, for example after CancelNode, is only logged.
        /// </summary>
        public void OnReadComplete(int pTransID, int pRes, int pNumItems, OPCHDA_ITEM[] pItemValues, int[] pErrors)
       {
            int i;

            int  NumItems;

            // The request is looked up under the lock its registration and removal take.
            TreeDataRet pReq = null;
            lock (LockThis)
            {
                i = QList.IndexOfKey(pTransID);
                if (i >= 0) pReq = QList.Values[i];
            }
            CurProject.WriteLogHdr("HDA возврат дынных " + i.ToString());
            {
                if (i >= 0)
                {
                    TreeData LTData;
                    LTData = pReq.CurData;
                    int ires;
                    int iTCode = 1074003985;
                    NumItems = pItemValues[0].dwCount;
                    OPCHDA_ITEM pOItem = pItemValues[0];
                    LTData = (TreeData)pReq.TreeDataList[pOItem.hClient];
                    // Order of StReq updates: the two error codes set 4 or 5 first, then any
                    // returned values set 2, and an empty reply sets 5 only while StReq is still
                    // 1. Example: the first code with zero values leaves 4.
                    if ((uint)pErrors[0] == iTCode)
                    {
                        LTData.StReq = 4; //Считывание завершено - нет сохраненных данных за данный период
                    }
                    if ((uint)pErrors[0] == 1074008066)
                    {
                        LTData.StReq = 5;
                    }
                    
                    CurProject.WriteLog("HDA возврат данных тега " + LTData.FullName + "  " + NumItems.ToString());

                    RetValue MyValue;
                    ProcValues(pOItem, LTData, out MyValue);

                    try
                    {
                        CurProject.AddHDAData(LTData, MyValue, 1);
                        CurProject.WriteLog("HDA Запись в базу " + pTransID.ToString() + ";  Задач: " + QList.Count + " - " + LTData.DBCode + " - " + LTData.FullName);
                    }
                    catch
                    {
                        CurProject.WriteLog("HDA Добавление в базу исключение " + pTransID.ToString() + ";  Задач: " + QList.Count + "  " + LTData.FullName);
                    }
                    if (NumItems > 0)
                    {
                        LTData.StReq = 2;
                    }
                    if (NumItems == 0)
                    {
                        if (LTData.StReq == 1)
                        {
                            LTData.StReq = 5;
                        }
                    }



                    ires = CurProject.CPForm.GetStatusReq(CurProject.CPForm.MyNode);
                    CurProject.CPForm.SetStatusLabel(ires);

                    lock (LockThis)
                    {
                        QList.Remove(pTransID);
                    }
                    // Mode 3 entries come from StartAdvise, so the finished read turns into a
                    // subscription from the item's LastTime as it stands then. Otherwise, when
                    // this was the last request of a startup run (StartMode 1), DisTimer runs
                    // Disconnect 700 ms later.
                    if (pReq.Mode == 3)
                    {
                        AsyncReadAdvise(LTData);
                    }
                    else if (QList.Count == 0 && StartMode == 1)
                    {
                        DisTimer.Change(700, Timeout.Infinite);
                    }
                }
                else
                {
                    CurProject.WriteLog("HDA Задача не найдена " + pTransID.ToString() + ";  Задач: " + QList.Count);
                }
            }
        }
        /// <summary>
        /// Turns the samples of one OPCHDA_ITEM into a RetValue, with one AddValue per readable
        /// sample carrying quality, timestamp shifted by nUTC hours, receipt time and value. The
        /// value is decoded by pData.VarType, which must be set beforehand by SyncReadAttrib,
        /// OnReadAttributeComplete or GetItemAttr; an unknown type is logged and the sample
        /// dropped, and an exception on one sample is logged without stopping the rest.
        /// </summary>
        private void ProcValues(OPCHDA_ITEM pItem, TreeData pData, out RetValue MyValue)
        {
            DateTime timeStamp;
            int nValues, iStrWord;
            // Item data is read through 64-bit addresses. A VARIANT takes 8 bytes of type tag and
            // reserved words and two pointer-sized words: 16 bytes in a 32-bit process, 24 in a
            // 64-bit one.
            long iQ = pItem.pdwQualities.ToInt64();
            long tStamp = pItem.pftTimeStamps.ToInt64();
            long dQ = pItem.pvDataValues.ToInt64();
            int VariantSize = 8 + 2 * IntPtr.Size;
            nValues = pItem.dwCount;

            Int32 i;
            UInt64 HW , LV;
            OPCHDA_FILETIME CurTms;
            Int64 ftValue;
            DateTime dtUTC = DateTime.UtcNow;
            DateTime dtLocl = dtUTC.ToLocalTime();
            TimeSpan dtSp = dtLocl.Subtract(dtUTC);
            nUTC = (int)(dtSp.TotalHours);            
            // For VarType 8 the whole value block is copied once, VariantSize / IntPtr.Size
            // pointer-sized words per sample, before the loop that indexes into it.
            IntPtr[] iVals = null;
            if (pData.VarType == (int)VarEnum.VT_BSTR)
            {
                // Example: three string samples in a 64-bit process copy 3 × 24 / 8 = 9 words.
                iVals = new IntPtr[nValues * VariantSize / IntPtr.Size];
                if (nValues > 0)
                {
                    Marshal.Copy(new IntPtr(dQ), iVals, 0, iVals.Length);
                }
            }
            // 8 / IntPtr.Size is word 2 in a 32-bit process and word 1 in a 64-bit one. Example,
            // 64-bit: each VARIANT is 3 words, so sample 2's string pointer is word 1 + 2 × 3 = 7,
            // byte 56 = 2 × 24 + 8.
            iStrWord = 8 / IntPtr.Size;
            MyValue = new RetValue();
            // Per sample the buffers advance in fixed strides: 4 bytes per quality, 8 bytes per
            // FILETIME and VariantSize bytes per VARIANT. Sample 2 (index 2) sits at iQ+8,
            // tStamp+16 and dQ+2*VariantSize.
            for (i = 0; i < nValues; i++)
            {
                Object val;

                Int32 iFQ;
                iFQ = (Int32)Marshal.PtrToStructure(new System.IntPtr(iQ), typeof(Int32));

                CurTms = (OPCHDA_FILETIME)Marshal.PtrToStructure(new System.IntPtr(tStamp), typeof(OPCHDA_FILETIME));
                // Both halves are widened through UInt32 so a low word with its top bit set adds
                // as unsigned: 0x80000000 is -2147483648 as int but adds 2147483648 here.
                LV = (UInt32)CurTms.dwLowDateTime;
                LV = 0 ;
                LV = (UInt32)CurTms.dwLowDateTime;
                HW = ((UInt64)((UInt32)CurTms.dwHighDateTime))<<32;
                ftValue = (Int64)(HW+LV);
                timeStamp = DateTime.FromFileTimeUtc(ftValue);
                timeStamp = timeStamp.AddHours(nUTC);
                try
                {
                    if (pData.VarType == (int)VarEnum.VT_I4)
                    {
                        // For VT_I4 and VT_UI4 five Int32 words are copied from the current
                        // VARIANT and word 2, bytes 8 to 11, is taken as the value.
                        Int32[] lResv = new Int32[5];
                        Marshal.Copy(new IntPtr(dQ), lResv, 0, 5);
                        val = lResv[2];

                        Int32 pvAttrValues2 = (Int32)Marshal.PtrToStructure(new IntPtr(dQ + 4), typeof(Int32));
                        CurProject.WriteLog("Значение HDA:" + val.ToString() + " Дата:" + timeStamp.ToString("g") + " FileTime:" + ftValue.ToString("X"));

                        MyValue.AddValue(pData.VarType, iFQ, timeStamp, DateTime.Now, val);
                    }
                    else if (pData.VarType == (int)VarEnum.VT_UI4)
                    {
                        Int32[] lResv = new Int32[5];
                        Marshal.Copy(new IntPtr(dQ), lResv, 0, 5);
                        val = lResv[2];


                        CurProject.WriteLog("Значение HDA:" + val.ToString() + " Дата:" + timeStamp.ToString("g") + " FileTime:" + ftValue.ToString("X"));

                        MyValue.AddValue(pData.VarType, iFQ, timeStamp, DateTime.Now, val);
                    }
                    else if (pData.VarType == (int)VarEnum.VT_R4)
                    {
                        iVals = new IntPtr[VariantSize / IntPtr.Size];

                        Marshal.Copy(new IntPtr(dQ), iVals, 0, iVals.Length);
                        // For VarType 4 (VT_R4) the 4-byte float is read from offset 8 of the
                        // VARIANT, after the type tag and reserved words.
                        double dval = (float)Marshal.PtrToStructure(new IntPtr(dQ + 8 * 1), typeof(float));
                        CurProject.WriteLog("Значение HDA:" + dval.ToString() + " Дата:" + timeStamp.ToString("g") + " FileTime:" + ftValue.ToString("X"));

                        MyValue.AddValue(pData.VarType, iFQ, timeStamp, DateTime.Now, dval);
                    }
                    else if (pData.VarType == (int)VarEnum.VT_BSTR)
                    {
                        // iVals holds the pointer-sized words of all string VARIANTs copied at
                        // once. iStrWord starts at the word at offset 8 and grows by the words of one
                        // VARIANT per sample, so each lookup picks the BSTR (UTF-16) pointer of
                        // that sample's VARIANT.
                        String sval = Marshal.PtrToStringUni(iVals[iStrWord]);
                        CurProject.WriteLog("Значение HDA:" + sval.ToString() + " Дата:" + timeStamp.ToString("g") + " FileTime:" + ftValue.ToString("X"));
                        MyValue.AddValue(pData.VarType, iFQ, timeStamp, DateTime.Now, sval);
                    }
                    else if (pData.VarType == 256)
                    {
                        iVals = new IntPtr[VariantSize / IntPtr.Size];
                        Marshal.Copy(new IntPtr(dQ), iVals, 0, iVals.Length);
                        // VarType 256 reads a string directly at the VARIANT's start with
                        // PtrToStringAuto rather than through its pointer field.
                        String sval = Marshal.PtrToStringAuto(new IntPtr(dQ));
                        CurProject.WriteLog("Значение HDA:" + sval.ToString() + " Дата:" + timeStamp.ToString("g") + " FileTime:" + ftValue.ToString("X"));
                        MyValue.AddValue(pData.VarType, iFQ, timeStamp, DateTime.Now, sval);

                    }
                    else
                    {
                        CurProject.WriteLog("Значение HDA: Неизвестный тип значения(" + pData.VarType.ToString() + "). Проверьте конфигурацию");

                    }
                }
                catch
                {
                    CurProject.WriteLog("HDA Результат исключение;  Задач: " + QList.Count.ToString());

                }
                // The strides advance even after a failed or unknown sample, so the following
                // samples stay aligned.
                iQ += 4;
                if(pData.VarType != (int)VarEnum.VT_BSTR)
                    dQ += VariantSize;
                else
                    dQ += VariantSize;
                tStamp += 8;
                iStrWord += VariantSize / IntPtr.Size;
            }
        }

        /// <summary>
        /// Handles a subscription update. All of it, the database write and status label included,
        /// runs inside LockThis, so new requests wait until it finishes. The entry stays in QList
        /// so later updates for the same subscription are still found. States differ from
        /// OnReadComplete: the second error code sets 7, values set 31, and an empty update sets 32
        /// only while StReq is 3; any exception is logged.
        /// </summary>
        public void OnDataChange(int pTransID, int pRes, int pNumItems, OPCHDA_ITEM[] pItemValues, int[] pErrors)
        {
            int i;

            try
            {
                lock (LockThis)
                {
                    i = QList.IndexOfKey(pTransID);
                    CurProject.WriteLogHdr("HDA возврат подписки " + System.DateTime.Now.ToString() + "  " + i.ToString());
                    if (i >= 0)
                    {
                        int ires;
                        int iTCode = 1074003985;
                        Int32 NumItems;
                        TreeDataRet pReq;
                        TreeData LTData;
                        OPCHDA_ITEM pOItem;
                        pReq = QList[pTransID];
                        LTData = pReq.CurData;
                        CurProject.WriteLog("HDA возврат подписки " + LTData.FullName);
                        NumItems = pItemValues[0].dwCount;
                        pOItem = pItemValues[0];

                        if ((uint)pErrors[0] == iTCode)
                        {
                            LTData.StReq = 4; //Считывание завершено - нет сохраненных данных за данный период
                        }
                        if ((uint)pErrors[0] == 1074008066)
                        {
                            LTData.StReq = 7;
                        }
                        CurProject.WriteLog("HDA возврат подписки " + LTData.FullName + "  " + NumItems.ToString());
                        RetValue MyValue;
                        ProcValues(pOItem, LTData, out MyValue);
                        try
                        {
                            CurProject.AddHDAData(LTData, MyValue, 1);
                            CurProject.WriteLog("HDAAdvise Запись в базу " + pTransID.ToString() + ";  Задач: " + QList.Count + " - " + LTData.DBCode + " - " + LTData.FullName);
                        }
                        catch (Exception exAdd)
                        {
                            CurProject.WriteLog("HDA Добавление в базу исключение " + pTransID.ToString() + ";  Задач: " + QList.Count + "  " + LTData.FullName);
                            CurProject.WriteLog("HDA Добавление в базу исключение " + exAdd.Message);
                            CurProject.WriteLog("HDA Добавление в базу исключение " + exAdd.StackTrace);
                        }

                        if (NumItems > 0)
                        {
                            LTData.StReq = 31;
                        }

                        if (NumItems == 0)
                        {
                            if (LTData.StReq == 3)
                            {
                                LTData.StReq = 32;
                            }
                        }

                        ires = CurProject.CPForm.GetStatusReq(CurProject.CPForm.MyNode);
                        CurProject.CPForm.SetStatusLabel(ires);
                    }
                    else
                    {
                        CurProject.WriteLog("HDA не найдена" + pTransID.ToString() + ";  Задач: " + QList.Count);

                    }
                }
            }
            catch (Exception erx)
            {
                CurProject.WriteLog("HDA ошибка" + erx.Message);
            }
        }

        /// <summary>
        /// Completes AsyncReadAttrib: word 2 of the first attribute VARIANT, bytes 8 to 11, becomes
        /// the item's VarType, which ProcValues decodes by, and the request leaves QList. An
        /// unknown transaction ID is ignored without a log entry.
        /// </summary>
        public void OnReadAttributeComplete(
            /* [in] */ int dwTransactionID,
            /* [in] */ int hrStatus,
            /* [in] */ int hClient,
            /* [in] */ int dwNumItems,
            /* [size_is][in] */ OPCHDA_ATTRIBUTE[] pAttributeValues,
            /* [size_is][in] */ int[] phrErrors)
        {
            
            int i = 0;
            Thread.Sleep(10);
            lock (LockThis)
            {
                i = QList.IndexOfKey(dwTransactionID);
            }

            if (i >= 0)
            {
                OPCHDA_ATTRIBUTE LAttr = pAttributeValues[0];
                TreeDataRet pReq = QList[dwTransactionID];
                Int64 pvAttrValues = LAttr.vAttributeValues.ToInt64();
                Int32 aa = System.Runtime.InteropServices.Marshal.ReadInt32(LAttr.vAttributeValues);
                Int32 pvAttrValues1 = (Int32)Marshal.PtrToStructure(new IntPtr(pvAttrValues), typeof(Int32));
                pvAttrValues += 4;

                System.Runtime.InteropServices.FILETIME LFTime;

                LFTime = (System.Runtime.InteropServices.FILETIME)Marshal.PtrToStructure(LAttr.ftTimeStamps, typeof(System.Runtime.InteropServices.FILETIME));
                Int64 val = ((Int64)LFTime.dwHighDateTime << 32) + LFTime.dwLowDateTime;
                DateTime pd;
                pd = DateTime.FromFileTime(val);


                Int32[] lResv = new Int32[5];
                Marshal.Copy(LAttr.vAttributeValues, lResv, 0, 5);
                pReq.CurData.VarType = lResv[2];
                lock (LockThis)
                {
                    QList.Remove(dwTransactionID);
                }
            }

        }

        /// <summary>
        /// Returns 0 and changes nothing; CancelNode and Stop_Cancel update item state and QList
        /// when they send the cancel.
        /// </summary>
        public int OnCancelComplete(int dwCancelID)
        {
            
            return 0;
        }

        /// <summary>
        /// Arms DisTimer for a single Disconnect 700 ms later when QList is empty; otherwise
        /// nothing happens.
        /// </summary>
        public void CheckDisconnect()
        {
            if (QList.Count == 0)
                DisTimer.Change(700, Timeout.Infinite);
        }
    }
}
