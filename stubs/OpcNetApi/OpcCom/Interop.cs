// Stands in for OpcCom.Interop of the OPC .NET API (OpcNetApi.Com.dll): creating a COM object on a host (DCOM) and
// releasing it. The only class it creates here is the OPC server list (OPCEnum) of this machine.
using System;
using System.Net;
using OpcNetApi.Simulation;

namespace OpcCom
{
    public static class Interop
    {
        public static object CreateInstance(Guid clsid, string host, NetworkCredential credential)
        {
            if (!SimulatedHost.IsLocal(host))
            {
                throw new System.Runtime.InteropServices.COMException("The RPC server is unavailable: " + host);
            }
            if (clsid != SimulatedHost.OpcEnumClsid)
            {
                throw new System.Runtime.InteropServices.COMException("Class not registered: {" + clsid + "}");
            }
            return new SimulatedServerList();
        }

        public static void ReleaseServer(object server)
        {
        }
    }
}
