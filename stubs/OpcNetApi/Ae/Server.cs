// Stands in for Opc.Ae.Server and Opc.Ae.ServerStatus of the OPC .NET API: a connection to an OPC Alarms & Events
// server. Here it is a session with a SimulatedAeServer of OpcNetApi.Simulation.
using System;
using System.Collections.Generic;
using OpcNetApi.Simulation;

namespace Opc.Ae
{
    public class ServerStatus
    {
    }

    public class Server : Opc.Server
    {
        private readonly List<Subscription> m_subscriptions = new List<Subscription>();
        private SimulatedAeServer m_server;

        public Server(IFactory factory, URL url)
            : base(factory, url)
        {
        }

        protected override void Attach()
        {
            SimulatedAeServer server = SimulatedHost.FindAeServer(Url.Path);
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
                m_subscriptions.Clear();
            }
            if (m_server != null)
            {
                m_server.RemoveSession(this);
            }
        }

        public ServerStatus GetStatus()
        {
            CheckConnected();
            if (!m_server.IsAlive(this))
            {
                throw new System.Runtime.InteropServices.COMException("The RPC server is unavailable.");
            }
            return new ServerStatus();
        }

        public ISubscription CreateSubscription(SubscriptionState state)
        {
            CheckConnected();
            Subscription subscription = new Subscription(state);
            lock (m_subscriptions)
            {
                m_subscriptions.Add(subscription);
            }
            return subscription;
        }

        /// <summary>Hands the notifications the simulated server raised to this session's subscriptions.</summary>
        internal void Deliver(EventNotification[] notifications)
        {
            Subscription[] subscriptions;
            lock (m_subscriptions)
            {
                subscriptions = m_subscriptions.ToArray();
            }
            foreach (Subscription subscription in subscriptions)
            {
                subscription.Deliver(notifications);
            }
        }
    }
}
