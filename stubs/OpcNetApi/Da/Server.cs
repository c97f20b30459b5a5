// Stands in for Opc.Da.Server of the OPC .NET API: a connection to an OPC DA server (browse, status, subscriptions).
// Here it is a session with a SimulatedDaServer of OpcNetApi.Simulation.
using System;
using System.Collections.Generic;
using System.Linq;
using OpcNetApi.Simulation;

namespace Opc.Da
{
    public class Server : Opc.Server
    {
        private readonly List<Subscription> m_subscriptions = new List<Subscription>();
        private SimulatedDaServer m_server;

        public Server(IFactory factory, URL url)
            : base(factory, url)
        {
        }

        protected override void Attach()
        {
            SimulatedDaServer server = SimulatedHost.FindDaServer(Url.Path);
            if (server == null || !server.IsRunning)
            {
                throw new System.Runtime.InteropServices.COMException("Server execution failed: " + Url);
            }
            m_server = server;
            server.AddSession(this);
        }

        protected override void Detach()
        {
            lock (m_subscriptions)
            {
                foreach (Subscription subscription in m_subscriptions)
                {
                    subscription.Stop();
                }
                m_subscriptions.Clear();
            }
            if (m_server != null)
            {
                m_server.RemoveSession(this);
            }
        }

        internal SimulatedDaServer Simulated { get { return m_server; } }

        public ServerStatus GetStatus()
        {
            CheckConnected();
            if (!m_server.IsAlive(this))
            {
                throw new System.Runtime.InteropServices.COMException("The RPC server is unavailable.");
            }
            return new ServerStatus();
        }

        public BrowseElement[] Browse(ItemIdentifier itemID, BrowseFilters filters, out BrowsePosition position)
        {
            CheckConnected();
            position = null;
            return m_server.Browse(itemID == null ? null : itemID.ItemName, filters);
        }

        public Subscription[] Subscriptions
        {
            get
            {
                lock (m_subscriptions)
                {
                    return m_subscriptions.ToArray();
                }
            }
        }

        public ISubscription CreateSubscription(SubscriptionState state)
        {
            CheckConnected();
            Subscription subscription = new Subscription(this, state);
            lock (m_subscriptions)
            {
                m_subscriptions.Add(subscription);
            }
            subscription.Start();
            return subscription;
        }

        public void CancelSubscription(ISubscription subscription)
        {
            CheckConnected();
            Subscription da = subscription as Subscription;
            lock (m_subscriptions)
            {
                if (da == null || !m_subscriptions.Remove(da))
                {
                    throw new ArgumentException("The subscription does not belong to this server.");
                }
            }
            da.Stop();
        }
    }
}
