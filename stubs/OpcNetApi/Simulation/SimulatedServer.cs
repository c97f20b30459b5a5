// Stands in for a running OPC server process on this machine: its registration (class id, ProgID, categories), whether
// it runs, and the client sessions connected to it; stopping it tells each client that the server shuts down.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpcNetApi.Simulation
{
    public abstract class SimulatedServer
    {
        private readonly List<Opc.Server> m_sessions = new List<Opc.Server>();
        private volatile bool m_running = true;

        protected SimulatedServer(Guid clsid, string progId, string description, params Opc.Specification[] categories)
        {
            Clsid = clsid;
            ProgID = progId;
            Description = description;
            Categories = categories.Select(c => new Guid(c.ID)).ToArray();
        }

        public Guid Clsid { get; private set; }
        public string ProgID { get; private set; }
        public string Description { get; private set; }
        internal Guid[] Categories { get; private set; }

        public bool IsRunning { get { return m_running; } }

        /// <summary>Number of clients connected now.</summary>
        public int SessionCount { get { lock (m_sessions) { return m_sessions.Count; } } }

        /// <summary>Shuts the server down: every connected client gets ServerShutdown and its session ends.</summary>
        public void Stop()
        {
            m_running = false;
            Opc.Server[] sessions;
            lock (m_sessions)
            {
                sessions = m_sessions.ToArray();
                m_sessions.Clear();
            }
            foreach (Opc.Server session in sessions)
            {
                session.OnServerShutdown("Server " + ProgID + " shut down");
            }
        }

        /// <summary>Starts the server again; clients must connect anew.</summary>
        public void Start()
        {
            m_running = true;
        }

        internal void AddSession(Opc.Server session)
        {
            lock (m_sessions)
            {
                m_sessions.Add(session);
            }
        }

        internal void RemoveSession(Opc.Server session)
        {
            lock (m_sessions)
            {
                m_sessions.Remove(session);
            }
        }

        internal bool IsAlive(Opc.Server session)
        {
            lock (m_sessions)
            {
                return m_running && m_sessions.Contains(session);
            }
        }

        protected Opc.Server[] Sessions
        {
            get { lock (m_sessions) { return m_sessions.ToArray(); } }
        }
    }
}
