// Stands in for the OPCDAHDA program's OPC DA server (current data of the meters), created by its
// ProgID or, through the server list, by its class id: browsing of the address space
// (meter / "Текущие данные" / parameter; one meter also has "Пользовательские данные" / parameter),
// groups with items, asynchronous reads answered through IOPCDataCallback.OnReadComplete (values
// stamped with the time the server last polled the meter) and their cancelling.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OpcRcw.Comn;
using OpcRcw.Da;

namespace OPCDAHDA
{
    [ComVisible(true)]
    [ProgId("OPCDAHDA.DA.1")]
    [Guid("a42f19f4-608b-11d3-b98d-00403357baa5")]
    public class OPCDAServer : IOPCServer, IOPCBrowseServerAddressSpace
    {
        private readonly List<string> BrowsePos = new List<string>();
        private int GroupCount;

        public void AddGroup(string szName, int bActive, int dwRequestedUpdateRate, int hClientGroup, IntPtr pTimeBias, IntPtr pPercentDeadband,
            int dwLCID, out int phServerGroup, out int pRevisedUpdateRate, ref Guid riid, out object ppUnk)
        {
            phServerGroup = ++GroupCount;
            pRevisedUpdateRate = dwRequestedUpdateRate;
            ppUnk = new OPCDAGroup(hClientGroup);
        }

        /// <summary>
        /// The filter criteria, data type and access rights filters are ignored here. Every browse
        /// type other than OPC_BRANCH, including OPC_FLAT, gives only the leaves at the current
        /// position. The OPC DA specification has these arguments narrow the returned names, and
        /// has OPC_FLAT list all item IDs below the position.
        /// </summary>
        public void BrowseOPCItemIDs(OPCBROWSETYPE dwBrowseFilterType, string szFilterCriteria, short vtDataTypeFilter, int dwAccessRightsFilter, out OpcRcw.Da.IEnumString ppIEnumString)
        {
            string[] b, l;
            Pribors.Browse(false, BrowsePos, out b, out l);
            ppIEnumString = new EnumStrings(dwBrowseFilterType == OPCBROWSETYPE.OPC_BRANCH ? b : l);
        }

        public void ChangeBrowsePosition(OPCBROWSEDIRECTION dwBrowseDirection, string szString)
        {
            if (dwBrowseDirection == OPCBROWSEDIRECTION.OPC_BROWSE_DOWN)
            {
                // Вниз - только в ветвь текущего места; в лист (параметр) нельзя
                string[] b, l;
                Pribors.Browse(false, BrowsePos, out b, out l);
                if (Array.IndexOf(b, szString) < 0) throw new ArgumentException("E_INVALIDARG");
                BrowsePos.Add(szString);
            }
            else if (dwBrowseDirection == OPCBROWSEDIRECTION.OPC_BROWSE_UP)
            {
                if (BrowsePos.Count > 0) BrowsePos.RemoveAt(BrowsePos.Count - 1);
            }
            else
            {
                BrowsePos.Clear();
                if (szString != "") BrowsePos.AddRange(szString.Split('.'));
            }
        }

        public void GetItemID(string szItemDataID, out string szItemID)
        {
            List<string> p = new List<string>(BrowsePos);
            p.Add(szItemDataID);
            szItemID = string.Join(".", p.ToArray());
        }
    }

    // Группа сервера: элементы, чтение, точка подключения IOPCDataCallback
    public class OPCDAGroup : IOPCItemMgt, IOPCAsyncIO2, IConnectionPointContainer
    {
        private class Item { public string[] Path; public int hClient; }

        private readonly int hClientGroup;
        private readonly Dictionary<int, Item> Items = new Dictionary<int, Item>();
        private readonly Dictionary<int, int> Pending = new Dictionary<int, int>();   // CancelID -> TransID
        private readonly ConnectionPoint CP = new ConnectionPoint(typeof(IOPCDataCallback));
        private int CancelCount;

        public OPCDAGroup(int phClientGroup) { hClientGroup = phClientGroup; }

        public void AddItems(int dwCount, OPCITEMDEF[] pItemArray, out IntPtr ppAddResults, out IntPtr ppErrors)
        {
            int size = Marshal.SizeOf(typeof(OPCITEMRESULT));
            int[] errors = new int[dwCount];
            ppAddResults = Marshal.AllocCoTaskMem(size * Math.Max(dwCount, 1));
            for (int i = 0; i < dwCount; i++)
            {
                OPCITEMRESULT r = new OPCITEMRESULT();
                string[] path = Pribors.Find(false, pItemArray[i].szItemID);
                if (path == null)
                {
                    errors[i] = unchecked((int)0xC0040007);   // OPC_E_UNKNOWNITEMID
                }
                else
                {
                    lock (Items)
                    {
                        r.hServer = Items.Count + 1;
                        Items.Add(r.hServer, new Item { Path = path, hClient = pItemArray[i].hClient });
                    }
                    r.vtCanonicalDataType = Pribors.TypeOf(path[2]);
                }
                Marshal.StructureToPtr(r, new IntPtr(ppAddResults.ToInt64() + i * size), false);
            }
            ppErrors = Pribors.AllocInts(errors);
        }

        public void Read(int dwCount, int[] phServer, int dwTransactionID, out int pdwCancelID, out IntPtr ppErrors)
        {
            int[] errors = new int[dwCount];
            List<Item> read = new List<Item>();
            lock (Items)
                for (int i = 0; i < dwCount; i++)
                {
                    if (Items.ContainsKey(phServer[i])) read.Add(Items[phServer[i]]);
                    else errors[i] = unchecked((int)0xC0040008);   // OPC_E_INVALIDHANDLE
                }
            if (read.Count == 0) throw new ArgumentException("OPC_E_INVALIDHANDLE");
            int cancelID;
            lock (Pending)
            {
                cancelID = ++CancelCount;
                Pending.Add(cancelID, dwTransactionID);
            }
            pdwCancelID = cancelID;
            ppErrors = Pribors.AllocInts(errors);

            // Прибор отвечает позже; ответ приходит, если чтение не отменено
            Pribors.Later(100, delegate
            {
                lock (Pending)
                    if (!Pending.Remove(cancelID)) return;
                int n = read.Count;
                int[] clients = new int[n];
                object[] values = new object[n];
                short[] qualities = new short[n];
                OpcRcw.Da.FILETIME[] stamps = new OpcRcw.Da.FILETIME[n];
                for (int i = 0; i < n; i++)
                {
                    DateTime t = Pribors.ReadTime(read[i].Path[0], DateTime.Now);
                    long ft = t.ToFileTimeUtc();
                    clients[i] = read[i].hClient;
                    values[i] = Pribors.Current(read[i].Path, t);
                    if (Pribors.TypeOf(read[i].Path[2]) == 4) values[i] = Convert.ToSingle(values[i]);
                    qualities[i] = 0xC0;   // OPC_QUALITY_GOOD
                    stamps[i].dwHighDateTime = (int)(ft >> 32);
                    stamps[i].dwLowDateTime = (int)(ft & 0xFFFFFFFF);
                }
                foreach (IOPCDataCallback cb in CP.GetSinks())
                    cb.OnReadComplete(dwTransactionID, hClientGroup, 0, 0, n, clients, values, qualities, stamps, new int[n]);
            });
        }

        public void Cancel2(int dwCancelID)
        {
            int transID;
            lock (Pending)
            {
                if (!Pending.TryGetValue(dwCancelID, out transID)) return;
                Pending.Remove(dwCancelID);
            }
            Pribors.Later(10, delegate
            {
                foreach (IOPCDataCallback cb in CP.GetSinks())
                    cb.OnCancelComplete(transID, hClientGroup);
            });
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            CP.Find(ref riid, out ppCP);
        }
    }
}
