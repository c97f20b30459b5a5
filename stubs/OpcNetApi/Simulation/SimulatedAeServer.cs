// Stands in for an OPC AE server on this machine: a tank level condition that becomes active, is acknowledged and
// returns to normal in turn, one step every three seconds, each step sent to the event subscriptions of the
// connected clients.
using System;
using System.Linq;
using System.Threading;
using Opc.Ae;

namespace OpcNetApi.Simulation
{
    public class SimulatedAeServer : SimulatedServer
    {
        private DateTime m_activeTime = DateTime.Now;
        private int m_step;

        internal SimulatedAeServer(Guid clsid, string progId, string description)
            : base(clsid, progId, description, Opc.Specification.COM_AE_10)
        {
            new Thread(Generate) { IsBackground = true, Name = "Simulated AE " + progId }.Start();
        }

        private void Generate()
        {
            while (true)
            {
                Thread.Sleep(3000);
                if (!IsRunning)
                {
                    continue;
                }
                int state;
                switch (m_step++ % 3)
                {
                    case 0: m_activeTime = DateTime.Now; state = 1 | 2; break;
                    case 1: state = 1 | 2 | 4; break;
                    default: state = 1 | 4; break;
                }
                Raise(new EventNotification
                {
                    NewState = state,
                    Time = DateTime.Now,
                    ActiveTime = m_activeTime,
                    ConditionName = "Level.High",
                    SubConditionName = "HI",
                    EventCategory = 1,
                    EventType = EventType.Condition,
                    Message = (state & 2) == 2 ? "Tank1 level high" : "Tank1 level normal",
                    Severity = 700,
                    SourceID = "Simulation.Tank1",
                });
            }
        }

        /// <summary>Sends one event notification to every connected client.</summary>
        public void Raise(EventNotification notification)
        {
            foreach (Server session in Sessions.OfType<Server>())
            {
                session.Deliver(new[] { notification });
            }
        }
    }
}
