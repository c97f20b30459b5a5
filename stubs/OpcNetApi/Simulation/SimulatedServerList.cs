// Stands in for the OPC server list (OPCEnum) of this machine: lists the class ids of the simulated servers registered
// under the categories asked for, and their ProgID and description.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using OpcRcw.Comn;

namespace OpcNetApi.Simulation
{
    internal class SimulatedServerList : IOPCServerList2
    {
        public void EnumClassesOfCategories(int cImplemented, Guid[] rgcatidImpl, int cRequired, Guid[] rgcatidReq, out IOPCEnumGUID ppenumClsid)
        {
            Guid[] wanted = (rgcatidImpl ?? new Guid[0]).Take(cImplemented).ToArray();
            ppenumClsid = new GuidEnumerator(SimulatedHost.Servers.Where(s => s.Categories.Any(wanted.Contains)).Select(s => s.Clsid).ToList());
        }

        public void GetClassDetails(ref Guid clsid, out string ppszProgID, out string ppszUserType, out string ppszVerIndProgID)
        {
            SimulatedServer server = SimulatedHost.Find(clsid);
            if (server == null)
            {
                throw new COMException("Class not registered: {" + clsid + "}");
            }
            ppszProgID = server.ProgID;
            ppszUserType = server.Description;
            ppszVerIndProgID = null;
        }

        private class GuidEnumerator : IOPCEnumGUID
        {
            private readonly List<Guid> m_clsids;
            private int m_next;

            public GuidEnumerator(List<Guid> clsids)
            {
                m_clsids = clsids;
            }

            public void Next(int celt, IntPtr rgelt, out int pceltFetched)
            {
                int size = Marshal.SizeOf(typeof(Guid));
                pceltFetched = 0;
                while (pceltFetched < celt && m_next < m_clsids.Count)
                {
                    Marshal.StructureToPtr(m_clsids[m_next++], new IntPtr(rgelt.ToInt64() + size * pceltFetched), false);
                    pceltFetched++;
                }
            }
        }
    }
}
