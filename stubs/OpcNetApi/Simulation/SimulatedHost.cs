// Stands in for the OPC servers installed on this machine and their COM registration: two simulated OPC DA servers and
// one simulated OPC AE server, found through the simulated server list (OPCEnum) by the class ids of their categories.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace OpcNetApi.Simulation
{
    public static class SimulatedHost
    {
        /// <summary>Class id of the OPC server list (OPCEnum).</summary>
        public static readonly Guid OpcEnumClsid = new Guid("13486D51-4821-11D2-A494-3CB306C10000");

        public static readonly SimulatedDaServer DaServer1 = new SimulatedDaServer(new Guid("6A1E2A01-5F3B-4C1D-9E51-0C0A11DA0001"), "OpcSim.DA.1", "Simulated OPC DA Server 1");
        public static readonly SimulatedDaServer DaServer2 = new SimulatedDaServer(new Guid("6A1E2A01-5F3B-4C1D-9E51-0C0A11DA0002"), "OpcSim.DA.2", "Simulated OPC DA Server 2");
        public static readonly SimulatedAeServer AeServer = new SimulatedAeServer(new Guid("6A1E2A01-5F3B-4C1D-9E51-0C0A11AE0001"), "OpcSim.AE.1", "Simulated OPC AE Server");

        internal static IEnumerable<SimulatedServer> Servers
        {
            get { return new SimulatedServer[] { DaServer1, DaServer2, AeServer }; }
        }

        /// <summary>True for the names by which this machine is reached.</summary>
        public static bool IsLocal(string host)
        {
            if (string.IsNullOrWhiteSpace(host))
            {
                return true;
            }
            string h = host.Trim();
            return string.Equals(h, "localhost", StringComparison.OrdinalIgnoreCase)
                || h == "127.0.0.1" || h == "::1"
                || string.Equals(h, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(h, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
        }

        internal static SimulatedServer Find(Guid clsid)
        {
            return Servers.FirstOrDefault(s => s.Clsid == clsid);
        }

        /// <summary>The server a URL path names: "ProgID/{CLSID}", "{CLSID}" or "ProgID".</summary>
        internal static SimulatedServer Find(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            int open = path.IndexOf('{');
            int close = path.IndexOf('}');
            Guid clsid;
            if (open >= 0 && close > open && Guid.TryParse(path.Substring(open, close - open + 1), out clsid))
            {
                return Find(clsid);
            }
            string progId = path.Split('/')[0];
            return Servers.FirstOrDefault(s => string.Equals(s.ProgID, progId, StringComparison.OrdinalIgnoreCase));
        }

        internal static SimulatedDaServer FindDaServer(string path)
        {
            return Find(path) as SimulatedDaServer;
        }

        internal static SimulatedAeServer FindAeServer(string path)
        {
            return Find(path) as SimulatedAeServer;
        }
    }
}
