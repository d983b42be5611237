// Stands in for the OPC interop assemblies (namespaces OpcRcw.Comn, OpcRcw.Da, OpcRcw.Hda):
// the OPC server, browse, read and callback interfaces as plain .NET types, without COM import,
// so that a managed server class can implement them. Only the members the program calls.
// Structures the program reads with Marshal.PtrToStructure keep a sequential layout.
using System;
using System.Runtime.InteropServices;

namespace OpcRcw.Comn
{
    public interface IConnectionPoint
    {
        void Advise(object pUnkSink, out int pdwCookie);
        void Unadvise(int dwCookie);
    }

    public interface IConnectionPointContainer
    {
        void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP);
    }

    public interface IEnumGUID
    {
        void Next(int celt, Guid[] rgelt, out int pceltFetched);
    }

    public interface IOPCServerList
    {
        void EnumClassesOfCategories(int cImplemented, Guid[] rgcatidImpl, int cRequired, Guid[] rgcatidReq, out IEnumGUID ppenumClsid);
        void GetClassDetails(ref Guid clsid, out string ppszProgID, out string ppszUserType);
    }
}

namespace OpcRcw.Da
{
    [StructLayout(LayoutKind.Sequential)]
    public struct FILETIME
    {
        public int dwLowDateTime;
        public int dwHighDateTime;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OPCITEMDEF
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szItemID;
        public int bActive;
        public int hClient;
    }

    // Read back with Marshal.PtrToStructure from the pointer AddItems returns.
    [StructLayout(LayoutKind.Sequential)]
    public struct OPCITEMRESULT
    {
        public int hServer;
        public short vtCanonicalDataType;
    }

    public enum OPCBROWSETYPE
    {
        OPC_BRANCH = 1,
        OPC_LEAF
    }

    public enum OPCBROWSEDIRECTION
    {
        OPC_BROWSE_UP = 1,
        OPC_BROWSE_DOWN,
        OPC_BROWSE_TO
    }

    public interface IEnumString
    {
        void RemoteNext(int celt, string[] rgelt, out int pceltFetched);
    }

    // The server object also serves as IOPCBrowseServerAddressSpace.
    public interface IOPCServer
    {
        // ppUnk receives the group object, which implements IOPCItemMgt, IOPCAsyncIO2 and
        // IConnectionPointContainer.
        void AddGroup(string szName, int bActive, int dwRequestedUpdateRate, int hClientGroup, IntPtr pTimeBias, IntPtr pPercentDeadband,
            int dwLCID, out int phServerGroup, out int pRevisedUpdateRate, ref Guid riid, out object ppUnk);
    }

    // The GUID is the one the program asks AddGroup for.
    [Guid("39C13A54-011E-11D0-9675-0020AFD8ADB3")]
    public interface IOPCItemMgt
    {
        // ppAddResults points to dwCount OPCITEMRESULT structures, ppErrors to dwCount ints.
        void AddItems(int dwCount, OPCITEMDEF[] pItemArray, out IntPtr ppAddResults, out IntPtr ppErrors);
    }

    public interface IOPCAsyncIO2
    {
        void Read(int dwCount, int[] phServer, int dwTransactionID, out int pdwCancelID, out IntPtr ppErrors);
        void Cancel2(int dwCancelID);
    }

    public interface IOPCBrowseServerAddressSpace
    {
        void BrowseOPCItemIDs(OPCBROWSETYPE dwBrowseFilterType, string szFilterCriteria, short vtDataTypeFilter, int dwAccessRightsFilter, out IEnumString ppIEnumString);
        void ChangeBrowsePosition(OPCBROWSEDIRECTION dwBrowseDirection, string szString);
        void GetItemID(string szItemDataID, out string szItemID);
    }

    // The GUID is the one the program finds the group's connection point by.
    [Guid("39C13A70-011E-11D0-9675-0020AFD8ADB3")]
    public interface IOPCDataCallback
    {
        void OnDataChange(int dwTransid, int hGroup, int hrMasterquality, int hrMastererror, int dwCount, int[] phClientItems,
            object[] pvValues, short[] pwQualities, FILETIME[] pftTimeStamps, int[] pErrors);
        void OnReadComplete(int dwTransid, int hGroup, int hrMasterquality, int hrMastererror, int dwCount, int[] phClientItems,
            object[] pvValues, short[] pwQualities, FILETIME[] pftTimeStamps, int[] pErrors);
        void OnWriteComplete(int dwTransid, int hGroup, int hrMastererr, int dwCount, int[] pClienthandles, int[] pErrors);
        void OnCancelComplete(int dwTransid, int hGroup);
    }
}

namespace OpcRcw.Hda
{
    // Read with Marshal.PtrToStructure, 8 bytes per time stamp.
    [StructLayout(LayoutKind.Sequential)]
    public struct OPCHDA_FILETIME
    {
        public int dwLowDateTime;
        public int dwHighDateTime;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OPCHDA_TIME
    {
        public OPCHDA_FILETIME ftTime;
    }

    // pdwQualities points to dwCount ints, pftTimeStamps to dwCount OPCHDA_FILETIME and
    // pvDataValues to dwCount 16-byte VARIANTs.
    [StructLayout(LayoutKind.Sequential)]
    public struct OPCHDA_ITEM
    {
        public int hClient;
        public int dwCount;
        public IntPtr pftTimeStamps;
        public IntPtr pdwQualities;
        public IntPtr pvDataValues;
    }

    // Read with Marshal.PtrToStructure. ftTimeStamps points to a FILETIME, vAttributeValues to a
    // VARIANT whose value sits at offset 8.
    [StructLayout(LayoutKind.Sequential)]
    public struct OPCHDA_ATTRIBUTE
    {
        public IntPtr ftTimeStamps;
        public IntPtr vAttributeValues;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OPCHDA_MODIFIEDITEM
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OPCHDA_ANNOTATION
    {
    }

    public enum OPCHDA_OPERATORCODES
    {
    }

    public enum OPCHDA_BROWSETYPE
    {
        OPCHDA_BRANCH = 1,
        OPCHDA_ITEMS
    }

    public enum OPCHDA_BROWSEDIRECTION
    {
        OPCHDA_BROWSE_UP = 1,
        OPCHDA_BROWSE_DOWN,
        OPCHDA_BROWSE_DIRECT
    }

    public interface IEnumString
    {
        void RemoteNext(int celt, string[] rgelt, out int pceltFetched);
    }

    public interface IOPCHDA_Browser
    {
        void GetEnum(OPCHDA_BROWSETYPE dwBrowseType, out IEnumString ppIEnumString);
        void ChangeBrowsePosition(OPCHDA_BROWSEDIRECTION dwBrowseDirection, string szString);
        void GetItemID(string szNode, out string pszItemID);
    }

    // The server object also serves as IOPCHDA_SyncRead and IOPCHDA_AsyncRead, and the latter as
    // IConnectionPointContainer for the IOPCHDA_DataCallback sink.
    public interface IOPCHDA_Server
    {
        // ppdwAttrID points to pdwCount ints, ppvtAttrDataType to pdwCount shorts.
        void GetItemAttributes(out int pdwCount, out IntPtr ppdwAttrID, out IntPtr ppszAttrName, out IntPtr ppszAttrDesc, out IntPtr ppvtAttrDataType);
        // pphServer points to dwCount ints.
        void GetItemHandles(int dwCount, string[] pszItemID, int[] phClient, out IntPtr pphServer, out IntPtr ppErrors);
        void CreateBrowse(int dwCount, int[] pdwAttrID, OPCHDA_OPERATORCODES[] pOperator, object[] vFilter, out IOPCHDA_Browser pphBrowser, out IntPtr ppErrors);
    }

    public interface IOPCHDA_SyncRead
    {
        // ppAttributeValues points to OPCHDA_ATTRIBUTE structures.
        void ReadAttribute(ref OPCHDA_TIME htStartTime, ref OPCHDA_TIME htEndTime, int hServer, int dwNumAttributes, int[] pdwAttributeIDs,
            out IntPtr ppAttributeValues, out IntPtr ppErrors);
    }

    // Replies come through IOPCHDA_DataCallback, keyed by dwTransactionID.
    public interface IOPCHDA_AsyncRead
    {
        void ReadRaw(int dwTransactionID, ref OPCHDA_TIME htStartTime, ref OPCHDA_TIME htEndTime, int dwNumValues, int bBounds, int dwNumItems,
            int[] phServer, out int pdwCancelID, out IntPtr ppErrors);
        void AdviseRaw(int dwTransactionID, ref OPCHDA_TIME htStartTime, OPCHDA_FILETIME ftUpdateInterval, int dwNumItems, int[] phServer,
            out int pdwCancelID, out IntPtr ppErrors);
        void ReadAttribute(int dwTransactionID, ref OPCHDA_TIME htStartTime, ref OPCHDA_TIME htEndTime, int hServer, int dwNumAttributes,
            int[] pdwAttributeIDs, out int pdwCancelID, out IntPtr ppErrors);
        void Cancel(int dwCancelID);
    }

    // The GUID is the one the program finds the server's connection point by.
    [Guid("1F1217B9-DEE0-11D2-A5E5-000086339399")]
    public interface IOPCHDA_DataCallback
    {
        void OnDataChange(int dwTransactionID, int hrStatus, int dwNumItems, OPCHDA_ITEM[] pItemValues, int[] phrErrors);
        void OnReadComplete(int dwTransactionID, int hrStatus, int dwNumItems, OPCHDA_ITEM[] pItemValues, int[] phrErrors);
        void OnReadModifiedComplete(int dwTransactionID, int hrStatus, int dwNumItems, OPCHDA_MODIFIEDITEM[] pItemValues, int[] phrErrors);
        void OnReadAttributeComplete(int dwTransactionID, int hrStatus, int hClient, int dwNumItems, OPCHDA_ATTRIBUTE[] pAttributeValues, int[] phrErrors);
        void OnReadAnnotations(int dwTransactionID, int hrStatus, int dwNumItems, OPCHDA_ANNOTATION[] pAnnotationValues, int[] phrErrors);
        void OnInsertAnnotations(int dwTransactionID, int hrStatus, int dwCount, int[] phClients, int[] phrErrors);
        void OnPlayback(int dwTransactionID, int hrStatus, int dwNumItems, IntPtr ppItemValues, int[] phrErrors);
        void OnUpdateComplete(int dwTransactionID, int hrStatus, int dwCount, int[] phClients, int[] phrErrors);
        void OnCancelComplete(int dwCancelID);
    }
}
