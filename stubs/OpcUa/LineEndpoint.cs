// Stands in for the OPC UA server's TCP endpoint: on 127.0.0.1 at the port of the configured BaseAddress, one request a
// line, "browse <nodeId>" (one line "nodeId<TAB>browseName<TAB>displayName" per referenced node) or "read <nodeId>"
// (one line "value<TAB>statusCode<TAB>sourceTimestamp"), each answer ended by an empty line. Node ids as "i=85" or
// "ns=2;s=collection.field".
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Opc.Ua;
using Opc.Ua.Server;

namespace OPC.UA.SOServer
{
    internal class LineEndpoint
    {
        private readonly MasterNodeManager m_nodeManager;
        private readonly TcpListener m_listener;

        public LineEndpoint(MasterNodeManager nodeManager, Uri baseAddress)
        {
            m_nodeManager = nodeManager;
            // Port 0 asks for a free port; Mono's Uri gives -1 for it in an opc.tcp address.
            m_listener = new TcpListener(IPAddress.Loopback, Math.Max(0, baseAddress.Port));
            Url = baseAddress;
        }

        public Uri Url { get; private set; }

        public void Start()
        {
            m_listener.Start();
            Url = new UriBuilder(Url) { Host = "127.0.0.1", Port = ((IPEndPoint)m_listener.LocalEndpoint).Port }.Uri;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" })
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        writer.Write(Answer(line.Trim()));
                        writer.WriteLine();
                    }
                }
                catch (IOException) { }
            }
        }

        private string Answer(string request)
        {
            int space = request.IndexOf(' ');
            string command = space < 0 ? request : request.Substring(0, space);
            NodeId nodeId;
            try { nodeId = NodeId.Parse(space < 0 ? "" : request.Substring(space + 1).Trim()); }
            catch (Exception ex) { return "error: " + ex.Message + "\n"; }

            if (command == "browse")
            {
                var nodes = m_nodeManager.Browse(nodeId);
                if (nodes == null) return "BadNodeIdUnknown\n";
                string text = "";
                foreach (NodeState node in nodes) text += node.NodeId + "\t" + node.BrowseName + "\t" + node.DisplayName + "\n";
                return text;
            }
            if (command == "read")
            {
                DataValue value = m_nodeManager.Read(nodeId);
                return value.Value + "\t" + value.StatusCode + "\t" + value.SourceTimestamp.ToString("o") + "\n";
            }
            return "error: requests are \"browse <nodeId>\" and \"read <nodeId>\"\n";
        }
    }
}
