// Stands in for the OPC server list component (ProgID OPC.ServerList.1, IOPCServerList): it lists
// the DA and HDA server stand-ins under the OPC DA and OPC HDA category ids and gives a server's
// ProgID by its class id.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OpcRcw.Comn;

namespace OpcEnum
{
    [ComVisible(true)]
    [ProgId("OPC.ServerList.1")]
    public class OPCServerList : IOPCServerList
    {
        private static readonly Guid CatDA = new Guid("{63D5F432-CFE4-11d1-B2C8-0060083BA1FB}");
        private static readonly Guid CatHDA = new Guid("{7DE5B060-E089-11d2-A5E6-000086339399}");
        private static readonly Type[] Servers = { typeof(OPCDAHDA.OPCDAServer), typeof(OPCDAHDA.OPCHDAServer), typeof(OPCDAHDA.UTConfigServer) };

        public void EnumClassesOfCategories(int cImplemented, Guid[] rgcatidImpl, int cRequired, Guid[] rgcatidReq, out IEnumGUID ppenumClsid)
        {
            List<Guid> res = new List<Guid>();
            for (int i = 0; i < cImplemented; i++)
            {
                if (rgcatidImpl[i] == CatDA) res.Add(typeof(OPCDAHDA.OPCDAServer).GUID);
                if (rgcatidImpl[i] == CatHDA) res.Add(typeof(OPCDAHDA.OPCHDAServer).GUID);
            }
            ppenumClsid = new EnumGUID(res.ToArray());
        }

        public void GetClassDetails(ref Guid clsid, out string ppszProgID, out string ppszUserType)
        {
            foreach (Type t in Servers)
                if (t.GUID == clsid)
                {
                    ppszProgID = ((ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute))).Value;
                    // This stub gives the class name as the user type, whereas the real server
                    // list returns the user type name registered for that class id.
                    ppszUserType = t.Name;
                    return;
                }
            throw new COMException("REGDB_E_CLASSNOTREG", unchecked((int)0x80040154));
        }

        private class EnumGUID : IEnumGUID
        {
            private readonly Guid[] Items;
            private int Pos;
            public EnumGUID(Guid[] pItems) { Items = pItems; }
            public void Next(int celt, Guid[] rgelt, out int pceltFetched)
            {
                pceltFetched = 0;
                while (pceltFetched < celt && Pos < Items.Length)
                    rgelt[pceltFetched++] = Items[Pos++];
            }
        }
    }
}
