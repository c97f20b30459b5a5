/*
 * Holds monitoring records: MonitorData pairs a list of monitor nodes with a timestamp, EventData
 * flattens one event node into a string-keyed dictionary, and MetaData carries source and system
 * names with an ObjectId and timestamp. All of EventData's work happens in its constructor, which
 * copies each event field under a fixed key and adds two time entries whose keys start with the
 * node's subscription name.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;

namespace MongoDatabaseService
{
   public class MonitorData
    {
        public List<MonitorNodeDefinition.DAMonitorNode> LstMonitorNode { get; set; }
        public DateTime TIMESTAMP_EP { get; set; }
    }
    public class EventData
    {
        /// <summary>
        /// Dictionary argument data
        /// </summary>
        public Dictionary<string, object> EventDataDic = new Dictionary<string, object>();
        /// <summary>
        /// Set once in the constructor together with the "IsAcknowledge" entry; later changes to
        /// either one do not update the other.
        /// </summary>
        public bool IsAcknowledge;
        private DateTime epoch = new DateTime(1970, 1, 1);
        /// <summary>
        /// The constructor never assigns this.
        /// </summary>
        public ObjectId _id;
        public EventData(MonitorNodeDefinition.EventNode eventnode)
        {
            EventDataDic["ActiveTime"] = eventnode.ActiveTime;
            EventDataDic["ConditionName"] = eventnode.ConditionName;
            EventDataDic["EventCategory"] = eventnode.EventCategory;
            EventDataDic["EventType"] = eventnode.EventType;
            EventDataDic["IsAcknowledge"] = IsAcknowledge = eventnode.IsAcknowledge;
            EventDataDic["Message"] = eventnode.Message;
            EventDataDic["Severity"] = eventnode.Severity;
            EventDataDic["SourceID"] = eventnode.SourceID;
            EventDataDic["SubConditionName"] = eventnode.SubConditionName;
            EventDataDic["ServerName"] = eventnode.Servername;
            // Builds a new time from Time's clock fields marked as UTC, whatever Time.Kind is, so
            // milliseconds are dropped; 10:30:15.750 becomes 10:30:15 UTC before it is converted
            // to local time.
            DateTime d = new DateTime(eventnode.Time.Year, eventnode.Time.Month, eventnode.Time.Day, eventnode.Time.Hour,
                                              eventnode.Time.Minute, eventnode.Time.Second, DateTimeKind.Utc);
            d = d.ToLocalTime();

            // Epoch seconds come from Time in UTC subtracted from an Unspecified-kind 1970-01-01.
            // A Local time is shifted by the machine offset first; an Unspecified one is taken as
            // UTC, as for the "_TIMESTAMP" entry. Example: 1970-01-01 00:01:40 UTC gives 100.
            EventDataDic[eventnode.subscriptionName + "_TIMESTAMP_EP"] = Convert.ToDouble(((eventnode.Time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(eventnode.Time, DateTimeKind.Utc) : eventnode.Time.ToUniversalTime()) - epoch)
                  .TotalSeconds);
            // A null subscriptionName concatenates as empty, so the key would be just
            // "_TIMESTAMP".
            EventDataDic[eventnode.subscriptionName + "_TIMESTAMP"] = d;
            EventDataDic["ActiveTime_EP"] = eventnode.ActiveTime_EP;
        }
    }
    public class MetaData
    {
        public ObjectId _id;
        public string RedundancyPairName;
        public string Source;
        public string SystemName;
        public DateTime Timestamp;
    }
}
