/*
 * Flattens one event node into a target collection name plus a string-keyed dictionary of its
 * fields. It also adds two timestamp entries whose keys start with the subscription name: seconds
 * since the Unix epoch, and a local-time DateTime.
 */
using System;
using System.Collections.Generic;

namespace RabbitMessageQueueService
{
    public class EventData
    {
        public string collection { get; set; }
        public Dictionary<string, object> data = new Dictionary<string, object>();

        /// <summary>
        /// The Kind is Unspecified, but DateTime subtraction ignores Kind, so this acts as midnight
        /// UTC on 1 January 1970.
        /// </summary>
        private DateTime epoch=new DateTime(1970, 1, 1);
        public EventData(MonitorNodeDefinition.EventNode eventnode)
        {
            collection = eventnode.subscriptionName;
            
            data["ActiveTime"] = eventnode.ActiveTime;
            data["ConditionName"] = eventnode.ConditionName;
            data["EventCategory"] = eventnode.EventCategory;
            data["EventType"] = eventnode.EventType;
            data["IsAcknowledge"] = eventnode.IsAcknowledge;
            data["Message"] = eventnode.Message;
            data["Severity"] = eventnode.Severity;
            data["SourceID"] = eventnode.SourceID;
            data["SubConditionName"] = eventnode.SubConditionName;
            data["ServerName"] = eventnode.Servername;

            // Rebuilds Time to whole seconds and labels it UTC, which drops milliseconds and any
            // Local kind before the conversion to local time.
            var tmpTimestamp = new DateTime(eventnode.Time.Year, eventnode.Time.Month, eventnode.Time.Day, eventnode.Time.Hour, eventnode.Time.Minute, eventnode.Time.Second, DateTimeKind.Utc);
            tmpTimestamp = tmpTimestamp.ToLocalTime();
            // An Unspecified Time is treated as UTC; other kinds are converted. Fractional seconds
            // are kept here, e.g. 1970-01-02 00:00:00.5 UTC gives 86400.5.
            data[eventnode.subscriptionName + "_TIMESTAMP_EP"] = Convert.ToDouble(((eventnode.Time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(eventnode.Time, DateTimeKind.Utc) : eventnode.Time.ToUniversalTime()) - epoch).TotalSeconds);
            data[eventnode.subscriptionName + "_TIMESTAMP"] = tmpTimestamp;
            data["ActiveTime_EP"]=eventnode.ActiveTime_EP;
        }
      
    }

   
}
