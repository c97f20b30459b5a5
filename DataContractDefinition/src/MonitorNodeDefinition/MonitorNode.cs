/*
 * Plain classes with public fields hold monitored item readings, with their pair, server and
 * subscription, and alarm/event records. None has serialization attributes, so each is an ordinary
 * object filled by its callers.
 */
using System;

namespace MonitorNodeDefinition
{
    public class MonitorNode
    {
        public string RedundancyPairName;
        public string Servername;
        public string ItemName;
        public string ItemPath;
        /// <summary>
        /// Typed object, so a reading of any item type fits here and readers must test or cast it.
        /// </summary>
        public object Value;
        public string SusbcriptionName;
        public int Interval;
    }

    //For DA Monitor Node
    public class DAMonitorNode
    {
        public string Servername;
        public string ItemName;
        public object Value;
    }

    //For AE Monitor Node
    public class EventNode
    {
        public string cname;
        public string subscriptionName;
        public string Servername;
        public bool IsAcknowledge;
        public DateTime ActiveTime;
        public string ConditionName;
        public int EventCategory;
        public string EventType;
        public string Message;
        public int Severity;
        public string SourceID;
        public string SubConditionName;
        public double ActiveTime_EP;
        public double TimeStamp_EP;
        public DateTime TimeStamp;
        public DateTime Time;
    }
}
