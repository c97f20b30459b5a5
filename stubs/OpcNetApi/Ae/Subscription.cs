// Stands in for Opc.Ae.Subscription, Opc.Ae.ISubscription, Opc.Ae.SubscriptionState, Opc.Ae.EventNotification,
// Opc.Ae.EventType and the EventChanged delegate of the OPC .NET API: an event subscription on an AE server and the
// notifications it receives.
using System;
using System.Linq;

namespace Opc.Ae
{
    public delegate void EventChangedEventHandler(EventNotification[] notifications, bool refresh, bool lastRefresh);

    public interface ISubscription
    {
    }

    public class SubscriptionState
    {
        public string Name { get; set; }
        public bool Active { get; set; }
        /// <summary>Most notifications in one callback; 0 means no limit.</summary>
        public int MaxSize { get; set; }
    }

    public enum EventType
    {
        Simple = 1,
        Tracking = 2,
        Condition = 4,
    }

    public class EventNotification
    {
        /// <summary>Condition state bits: 1 enabled, 2 active, 4 acknowledged.</summary>
        public int NewState { get; set; }
        public DateTime Time { get; set; }
        public DateTime ActiveTime { get; set; }
        public string ConditionName { get; set; }
        public int EventCategory { get; set; }
        public EventType EventType { get; set; }
        public string Message { get; set; }
        public int Severity { get; set; }
        public string SourceID { get; set; }
        public string SubConditionName { get; set; }
    }

    public class Subscription : ISubscription
    {
        private readonly SubscriptionState m_state;

        internal Subscription(SubscriptionState state)
        {
            m_state = new SubscriptionState { Name = state.Name, Active = state.Active, MaxSize = state.MaxSize };
        }

        public event EventChangedEventHandler EventChanged;

        internal void Deliver(EventNotification[] notifications)
        {
            EventChangedEventHandler handler = EventChanged;
            if (!m_state.Active || handler == null || notifications.Length == 0)
            {
                return;
            }
            int size = m_state.MaxSize > 0 ? m_state.MaxSize : notifications.Length;
            for (int i = 0; i < notifications.Length; i += size)
            {
                handler(notifications.Skip(i).Take(size).ToArray(), false, false);
            }
        }
    }
}
