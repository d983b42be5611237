/*
 * Receives asynchronous OPC HDA callbacks from a COM server and passes the data-change, read,
 * attribute-read and cancel notifications on to the OPC_ProjectHDA in MyProjectHDA. The remaining
 * callbacks are accepted with empty bodies. Attribute and cancel forwarding run under a private
 * lock, but data-change and read forwarding do not. COM visibility lets this object be handed to
 * the server as the callback sink.
 */
using System;
using OpcRcw.Comn;
using OpcRcw.Hda;
using System.Runtime.InteropServices;

namespace OPCClient.OPC_Lib
{
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDispatch)]
        public class MyCallBackHDA : IOPCHDA_DataCallback
        {
            /// <summary>
            /// Left null by the constructor, so it must be assigned before the server can call
            /// back, or each forwarding callback throws NullReferenceException.
            /// </summary>
            public OPC_ProjectHDA MyProjectHDA;
            /// <summary>
            /// Shared by OnReadAttributeComplete and OnCancelComplete, so their forwarded calls
            /// never overlap.
            /// </summary>
            private Object thisLock = new Object();

            public MyCallBackHDA() { }
            public void Dispose() { }

            #region Члены IOPCHDA_DataCallback

            public void OnDataChange(int pTansID, int pRes, int pNumItems, OPCHDA_ITEM[] pItemValues, int[] pErrors)
            {
                MyProjectHDA.OnDataChange(pTansID, pRes, pNumItems, pItemValues, pErrors);
           }


            public void OnReadComplete(int pTansID, int pRes, int pNumItems, OPCHDA_ITEM[] pItemValues, int[] pErrors)
            {
                MyProjectHDA.OnReadComplete(pTansID, pRes, pNumItems, pItemValues, pErrors);
             }

            /// <summary>
            /// Results of these callbacks are dropped.
            /// </summary>
            public void OnReadModifiedComplete(int dwTransactionID, int hrStatus, int dwNumItems, OPCHDA_MODIFIEDITEM[] pItemValues, int[] phrErrors) { }

            public  void OnReadAttributeComplete(int dwTransactionID,int hrStatus,  int hClient,   int dwNumItems, OPCHDA_ATTRIBUTE[] pAttributeValues,   int[] phrErrors)
            {
                lock (thisLock)
                {
                    MyProjectHDA.OnReadAttributeComplete(dwTransactionID, hrStatus, hClient, dwNumItems, pAttributeValues, phrErrors);
                }
            }

            public void OnReadAnnotations(int dwTransactionID, int hrStatus, int dwNumItems, OPCHDA_ANNOTATION[] pAnnotationValues, int[] phrErrors) { }
            public void OnInsertAnnotations(int dwTransactionID, int hrStatus, int dwCount, int[] phClients, int[] phrErrors) { }

            public void OnPlayback(int dwTransactionID, int hrStatus, int dwNumItems, IntPtr ppItemValues, int[] phrErrors) { }
            public void OnUpdateComplete(int dwTransactionID, int hrStatus, int dwCount, int[] phClients, int[] phrErrors) { }

           public void OnCancelComplete(int dwCancelID)
            {
                lock (thisLock)
                {
                    MyProjectHDA.OnCancelComplete(dwCancelID);
                }
             }
            #endregion
        }
}
