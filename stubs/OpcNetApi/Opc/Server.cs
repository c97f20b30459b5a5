// Stands in for Opc.Server of the OPC .NET API (OpcNetApi.dll): a connection to one OPC server named by a URL.
// Here the server behind the URL is one of the simulated servers of OpcNetApi.Simulation.SimulatedHost.
using System;
using OpcNetApi.Simulation;

namespace Opc
{
    public delegate void ServerShutdownEventHandler(string reason);

    public class Server
    {
        private readonly URL m_url;
        private readonly string m_name;

        public Server(IFactory factory, URL url)
        {
            m_url = url;
            // The name is the host followed by the ProgID (or the CLSID) that the URL path carries.
            string path = url.Path ?? string.Empty;
            int slash = path.IndexOf('/');
            m_name = url.HostName + "." + (slash > 0 ? path.Substring(0, slash) : path);
        }

        public virtual string Name { get { return m_name; } }

        public bool IsConnected { get; private set; }

        internal URL Url { get { return m_url; } }

        public void Connect()
        {
            Connect(null);
        }

        public void Connect(ConnectData connectData)
        {
            if (IsConnected)
            {
                throw new InvalidOperationException("The server is already connected.");
            }
            if (!SimulatedHost.IsLocal(m_url.HostName))
            {
                throw new System.Runtime.InteropServices.COMException("The RPC server is unavailable: " + m_url.HostName);
            }
            Attach();
            IsConnected = true;
        }

        public void Disconnect()
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("The server is not connected.");
            }
            IsConnected = false;
            Detach();
        }

        public event ServerShutdownEventHandler ServerShutdown;

        /// <summary>Opens the session with the simulated server; throws when it is not running.</summary>
        protected virtual void Attach() { }

        /// <summary>Closes the session with the simulated server.</summary>
        protected virtual void Detach() { }

        /// <summary>Called by the simulated server when it shuts down while this client is connected.</summary>
        internal void OnServerShutdown(string reason)
        {
            ServerShutdownEventHandler handler = ServerShutdown;
            if (handler != null)
            {
                handler(reason);
            }
        }

        /// <summary>Throws as a broken link does when the session is gone.</summary>
        protected void CheckConnected()
        {
            if (!IsConnected)
            {
                throw new System.Runtime.InteropServices.COMException("The server is not connected.");
            }
        }
    }
}
