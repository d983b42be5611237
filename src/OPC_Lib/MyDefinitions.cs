/*
 * Declares interop views of the COM connection point interfaces, letting a client find a server's
 * connection point by interface ID, register a callback sink with Advise, then remove it with
 * Unadvise using the returned cookie.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion

namespace OPCClient.OPC_Lib
{
    #region Definitions Not Provided By Opc

    [
        Guid("B196B284-BAB4-101A-B69C-00AA00341D07"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface MyIConnectionPointContainer
    {
        /// <summary>
        /// Keep the members in this order, since InterfaceIsIUnknown binds them to vtable slots by
        /// position.
        /// </summary>
        void EnumConnectionPoints(out OpcRcw.Comn.IEnumConnectionPoints ppenum);
        void FindConnectionPoint(ref Guid riid, out MyIConnectionPoint ppCP);
    }

    [
        Guid("B196B286-BAB4-101A-B69C-00AA00341D07"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    public interface MyIConnectionPoint
    {
        void GetConnectionInterface(out Guid pIID);
        void GetConnectionPointContainer(out OpcRcw.Comn.IConnectionPointContainer ppCPC);
        void Advise(Object pUnkSink, out Int32 pdwCookie);
        void Unadvise(Int32 dwCookie);
        void EnumConnections(out OpcRcw.Comn.IEnumConnections ppenum);
    }

    #endregion 
}
