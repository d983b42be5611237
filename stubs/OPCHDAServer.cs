// Stands in for the OPCDAHDA program's OPC HDA server (archives of the meters), created by its
// ProgID or, through the server list, by its class id: browsing (meter / archive / parameter), item
// handles and attributes, ReadRaw, AdviseRaw and ReadAttribute answered through
// IOPCHDA_DataCallback with the records in unmanaged memory (qualities, FILETIMEs, VARIANTs) as a
// COM server hands them over, and cancelling.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using OpcRcw.Comn;
using OpcRcw.Hda;

namespace OPCDAHDA
{
    [ComVisible(true)]
    [ProgId("OPCDAHDA.HDA.1")]
    [Guid("1e3cd5c8-8520-4946-8d30-cd22e776059d")]
    public class OPCHDAServer : IOPCHDA_Server, IOPCHDA_SyncRead, IOPCHDA_AsyncRead, IConnectionPointContainer
    {
        private class Item { public string[] Path; public int hClient; }

        private const int S_NODATA = 0x40041002;         // OPC_S_NODATA
        private const int S_MOREDATA = 0x40041003;       // OPC_S_MOREDATA
        private const int E_INVALIDHANDLE = unchecked((int)0xC0040008);
        private const int QualityRaw = 0x000400C0;       // OPCHDA_RAW | OPC_QUALITY_GOOD
        private const int AttrDataType = 1;              // OPCHDA_DATA_TYPE

        private readonly Dictionary<int, Item> Items = new Dictionary<int, Item>();
        private readonly Dictionary<int, Timer> Pending = new Dictionary<int, Timer>();   // CancelID -> подписка или null
        private readonly ConnectionPoint CP = new ConnectionPoint(typeof(IOPCHDA_DataCallback));
        private int CancelCount;

        public void GetItemAttributes(out int pdwCount, out IntPtr ppdwAttrID, out IntPtr ppszAttrName, out IntPtr ppszAttrDesc, out IntPtr ppvtAttrDataType)
        {
            pdwCount = 1;
            ppdwAttrID = Pribors.AllocInts(new[] { AttrDataType });
            ppszAttrName = Marshal.AllocCoTaskMem(IntPtr.Size);
            Marshal.WriteIntPtr(ppszAttrName, Marshal.StringToCoTaskMemUni("Data Type"));
            ppszAttrDesc = Marshal.AllocCoTaskMem(IntPtr.Size);
            Marshal.WriteIntPtr(ppszAttrDesc, Marshal.StringToCoTaskMemUni("Тип значения"));
            ppvtAttrDataType = Marshal.AllocCoTaskMem(2);
            Marshal.WriteInt16(ppvtAttrDataType, 2);   // VT_I2
        }

        public void GetItemHandles(int dwCount, string[] pszItemID, int[] phClient, out IntPtr pphServer, out IntPtr ppErrors)
        {
            int[] handles = new int[dwCount];
            int[] errors = new int[dwCount];
            for (int i = 0; i < dwCount; i++)
            {
                string[] path = Pribors.Find(true, pszItemID[i]);
                if (path == null)
                {
                    // Такой номер клиент принимает за "параметр не найден"
                    handles[i] = 0x1000000;
                    errors[i] = unchecked((int)0xC0040007);   // OPC_E_UNKNOWNITEMID
                    continue;
                }
                lock (Items)
                {
                    handles[i] = Items.Count + 1;
                    Items.Add(handles[i], new Item { Path = path, hClient = phClient[i] });
                }
            }
            pphServer = Pribors.AllocInts(handles);
            ppErrors = Pribors.AllocInts(errors);
        }

        /// <summary>
        /// The attribute filters in pdwAttrID, pOperator and vFilter are ignored and reported as
        /// accepted, whereas under OPC HDA they restrict the items the browser lists.
        /// </summary>
        public void CreateBrowse(int dwCount, int[] pdwAttrID, OPCHDA_OPERATORCODES[] pOperator, object[] vFilter, out IOPCHDA_Browser pphBrowser, out IntPtr ppErrors)
        {
            pphBrowser = new OPCHDABrowser();
            ppErrors = dwCount > 0 ? Pribors.AllocInts(new int[dwCount]) : IntPtr.Zero;
        }

        private Item GetItem(int hServer)
        {
            lock (Items)
                return Items.ContainsKey(hServer) ? Items[hServer] : null;
        }

        // Атрибут "тип значения": VARIANT с VARTYPE параметра и метка времени
        private OPCHDA_ATTRIBUTE NewAttribute(Item pItem, int pAttrID)
        {
            OPCHDA_ATTRIBUTE a = new OPCHDA_ATTRIBUTE();
            a.vAttributeValues = Pribors.AllocVariants(new object[] { pAttrID == AttrDataType ? (object)Pribors.TypeOf(pItem.Path[2]) : null });
            a.ftTimeStamps = Marshal.AllocCoTaskMem(8);
            Marshal.WriteInt64(a.ftTimeStamps, DateTime.Now.ToFileTime());
            return a;
        }

        public void ReadAttribute(ref OPCHDA_TIME htStartTime, ref OPCHDA_TIME htEndTime, int hServer, int dwNumAttributes, int[] pdwAttributeIDs,
            out IntPtr ppAttributeValues, out IntPtr ppErrors)
        {
            Item item = GetItem(hServer);
            if (item == null) throw new ArgumentException("OPC_E_INVALIDHANDLE");
            int size = Marshal.SizeOf(typeof(OPCHDA_ATTRIBUTE));
            ppAttributeValues = Marshal.AllocCoTaskMem(size * Math.Max(dwNumAttributes, 1));
            for (int i = 0; i < dwNumAttributes; i++)
                Marshal.StructureToPtr(NewAttribute(item, pdwAttributeIDs[i]), new IntPtr(ppAttributeValues.ToInt64() + i * size), false);
            ppErrors = Pribors.AllocInts(new int[dwNumAttributes]);
        }

        private int NewCancelID(Timer pAdvise)
        {
            lock (Pending)
            {
                Pending.Add(++CancelCount, pAdvise);
                return CancelCount;
            }
        }

        private bool IsPending(int pCancelID)
        {
            lock (Pending) return Pending.ContainsKey(pCancelID);
        }

        // Ошибки по элементам; ни одного известного элемента - отказ всего запроса
        private IntPtr CheckHandles(int dwNumItems, int[] phServer)
        {
            int[] errors = new int[dwNumItems];
            int bad = 0;
            for (int i = 0; i < dwNumItems; i++)
                if (GetItem(phServer[i]) == null) { errors[i] = E_INVALIDHANDLE; bad++; }
            if (bad == dwNumItems) throw new ArgumentException("OPC_E_INVALIDHANDLE");
            return Pribors.AllocInts(errors);
        }

        // Записи элементов за период, отданные обратным вызовом pSend; память освобождается после него
        private void SendRecords(int[] phServer, DateTime pFrom, DateTime pTo, int pMax, bool pEmpty, Action<OPCHDA_ITEM[], int[]> pSend)
        {
            List<OPCHDA_ITEM> items = new List<OPCHDA_ITEM>();
            List<int> errors = new List<int>();
            foreach (int h in phServer)
            {
                Item item = GetItem(h);
                if (item == null) continue;
                List<KeyValuePair<DateTime, object>> rec = Pribors.Records(item.Path, pFrom, pTo, pMax);
                int n = rec.Count;
                OPCHDA_ITEM r = new OPCHDA_ITEM();
                r.hClient = item.hClient;
                r.dwCount = n;
                int[] q = new int[n];
                object[] v = new object[n];
                r.pftTimeStamps = Marshal.AllocCoTaskMem(8 * Math.Max(n, 1));
                for (int i = 0; i < n; i++)
                {
                    q[i] = QualityRaw;
                    v[i] = rec[i].Value;
                    if (Pribors.TypeOf(item.Path[2]) == 4) v[i] = Convert.ToSingle(v[i]);
                    Marshal.WriteInt64(r.pftTimeStamps, 8 * i, rec[i].Key.ToFileTime());
                }
                r.pdwQualities = Pribors.AllocInts(q);
                r.pvDataValues = Pribors.AllocVariants(v);
                items.Add(r);
                errors.Add(n == 0 ? S_NODATA : pMax > 0 && n == pMax ? S_MOREDATA : 0);
            }
            if (items.Count == 0 || (!pEmpty && errors.TrueForAll(e => e == S_NODATA))) return;
            try
            {
                pSend(items.ToArray(), errors.ToArray());
            }
            finally
            {
                foreach (OPCHDA_ITEM r in items)
                {
                    Marshal.FreeCoTaskMem(r.pftTimeStamps);
                    Marshal.FreeCoTaskMem(r.pdwQualities);
                    Pribors.FreeVariants(r.pvDataValues, r.dwCount);
                }
            }
        }

        public void ReadRaw(int dwTransactionID, ref OPCHDA_TIME htStartTime, ref OPCHDA_TIME htEndTime, int dwNumValues, int bBounds, int dwNumItems,
            int[] phServer, out int pdwCancelID, out IntPtr ppErrors)
        {
            // Only ftTime of each OPCHDA_TIME is read, so a time given as a string (bString set,
            // szTime filled) is not honoured as it is by an OPC HDA server. bBounds is ignored as
            // well; OPC HDA uses it to ask for the bounding values at the start and end times.
            DateTime from = Pribors.FromFileTime(htStartTime.ftTime.dwHighDateTime, htStartTime.ftTime.dwLowDateTime);
            DateTime to = Pribors.FromFileTime(htEndTime.ftTime.dwHighDateTime, htEndTime.ftTime.dwLowDateTime);
            ppErrors = CheckHandles(dwNumItems, phServer);
            int cancelID = NewCancelID(null);
            pdwCancelID = cancelID;
            Pribors.Later(100, delegate
            {
                lock (Pending)
                    if (!Pending.Remove(cancelID)) return;
                SendRecords(phServer, from, to, dwNumValues, true, delegate (OPCHDA_ITEM[] it, int[] err)
                {
                    foreach (IOPCHDA_DataCallback cb in CP.GetSinks())
                        cb.OnReadComplete(dwTransactionID, 0, it.Length, it, err);
                });
            });
        }

        // Подписка: сначала записи от начала до текущего момента, затем новые - каждый интервал
        public void AdviseRaw(int dwTransactionID, ref OPCHDA_TIME htStartTime, OPCHDA_FILETIME ftUpdateInterval, int dwNumItems, int[] phServer,
            out int pdwCancelID, out IntPtr ppErrors)
        {
            // As in ReadRaw, only ftTime of the start time is read, and a start time given as a
            // string is not honoured.
            DateTime from = Pribors.FromFileTime(htStartTime.ftTime.dwHighDateTime, htStartTime.ftTime.dwLowDateTime);
            long interval = (((long)ftUpdateInterval.dwHighDateTime << 32) | (uint)ftUpdateInterval.dwLowDateTime) / 10000;
            ppErrors = CheckHandles(dwNumItems, phServer);
            Timer advise = null;
            int cancelID = 0;
            bool first = true;
            advise = new Timer(delegate
            {
                Pribors.Later(0, delegate
                {
                    if (!IsPending(cancelID)) return;
                    DateTime to = DateTime.Now;
                    SendRecords(phServer, from, to, 0, first, delegate (OPCHDA_ITEM[] it, int[] err)
                    {
                        foreach (IOPCHDA_DataCallback cb in CP.GetSinks())
                            cb.OnDataChange(dwTransactionID, 0, it.Length, it, err);
                    });
                    from = to.AddTicks(1);
                    first = false;
                });
            });
            cancelID = NewCancelID(advise);
            pdwCancelID = cancelID;
            advise.Change(100, Math.Max(interval, 1000));
        }

        public void ReadAttribute(int dwTransactionID, ref OPCHDA_TIME htStartTime, ref OPCHDA_TIME htEndTime, int hServer, int dwNumAttributes,
            int[] pdwAttributeIDs, out int pdwCancelID, out IntPtr ppErrors)
        {
            Item item = GetItem(hServer);
            if (item == null) throw new ArgumentException("OPC_E_INVALIDHANDLE");
            ppErrors = Pribors.AllocInts(new int[dwNumAttributes]);
            int cancelID = NewCancelID(null);
            pdwCancelID = cancelID;
            Pribors.Later(100, delegate
            {
                lock (Pending)
                    if (!Pending.Remove(cancelID)) return;
                OPCHDA_ATTRIBUTE[] attrs = new OPCHDA_ATTRIBUTE[dwNumAttributes];
                for (int i = 0; i < dwNumAttributes; i++) attrs[i] = NewAttribute(item, pdwAttributeIDs[i]);
                try
                {
                    foreach (IOPCHDA_DataCallback cb in CP.GetSinks())
                        cb.OnReadAttributeComplete(dwTransactionID, 0, item.hClient, dwNumAttributes, attrs, new int[dwNumAttributes]);
                }
                finally
                {
                    foreach (OPCHDA_ATTRIBUTE a in attrs)
                    {
                        Pribors.FreeVariants(a.vAttributeValues, 1);
                        Marshal.FreeCoTaskMem(a.ftTimeStamps);
                    }
                }
            });
        }

        public void Cancel(int dwCancelID)
        {
            Timer advise;
            lock (Pending)
            {
                if (!Pending.TryGetValue(dwCancelID, out advise)) return;
                Pending.Remove(dwCancelID);
            }
            if (advise != null) advise.Dispose();
            Pribors.Later(10, delegate
            {
                foreach (IOPCHDA_DataCallback cb in CP.GetSinks())
                    cb.OnCancelComplete(dwCancelID);
            });
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            CP.Find(ref riid, out ppCP);
        }
    }

    // Просмотр пространства имён HDA-сервера
    public class OPCHDABrowser : IOPCHDA_Browser
    {
        private readonly List<string> BrowsePos = new List<string>();

        public void GetEnum(OPCHDA_BROWSETYPE dwBrowseType, out OpcRcw.Hda.IEnumString ppIEnumString)
        {
            string[] b, l;
            Pribors.Browse(true, BrowsePos, out b, out l);
            ppIEnumString = new EnumStrings(dwBrowseType == OPCHDA_BROWSETYPE.OPCHDA_BRANCH ? b : l);
        }

        public void ChangeBrowsePosition(OPCHDA_BROWSEDIRECTION dwBrowseDirection, string szString)
        {
            if (dwBrowseDirection == OPCHDA_BROWSEDIRECTION.OPCHDA_BROWSE_DOWN)
                BrowsePos.Add(szString);
            else if (dwBrowseDirection == OPCHDA_BROWSEDIRECTION.OPCHDA_BROWSE_UP)
            {
                if (BrowsePos.Count > 0) BrowsePos.RemoveAt(BrowsePos.Count - 1);
            }
            else
            {
                BrowsePos.Clear();
                if (szString != "") BrowsePos.AddRange(szString.Split('.'));
            }
        }

        public void GetItemID(string szNode, out string pszItemID)
        {
            List<string> p = new List<string>(BrowsePos);
            p.Add(szNode);
            pszItemID = string.Join(".", p.ToArray());
        }
    }
}
