/*
 * Defines plain data classes that System.Text.Json maps from snake_case JSON describing queues,
 * exchanges, bindings, messages and their properties, and nodes. Each JsonPropertyName attribute
 * ties a PascalCase property to its JSON key, so renaming a property is safe but changing an
 * attribute string changes the wire format. QueueInfo holds a list of MessageInfo samples that the
 * serializer ignores, and MessageInfo holds a MessageProperties object. The classes contain no
 * logic; any validation or conversion has to happen in the code that fills or reads them.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Net.Http;
using System.Text.Json.Serialization;

namespace LogCollector.Models
{
    /// <summary>
    /// Queue record. Numeric and bool properties are non-nullable, so a missing key leaves 0 or
    /// false, and an explicit JSON null for them makes System.Text.Json throw.
    /// </summary>
    public class QueueInfo
    {
        [JsonPropertyName("name")]
        public string Name { get; set; }
        
        [JsonPropertyName("vhost")]
        public string VHost { get; set; }
        
        [JsonPropertyName("durable")]
        public bool Durable { get; set; }
        
        [JsonPropertyName("auto_delete")]
        public bool AutoDelete { get; set; }
        
        [JsonPropertyName("exclusive")]
        public bool Exclusive { get; set; }
        
        /// <summary>
        /// Values typed as object come back from System.Text.Json as JsonElement, so readers must
        /// inspect the element kind rather than cast straight to string or int.
        /// </summary>
        [JsonPropertyName("arguments")]
        public Dictionary<string, object> Arguments { get; set; }
        
        [JsonPropertyName("state")]
        public string State { get; set; }
        
        [JsonPropertyName("node")]
        public string Node { get; set; }
        
        [JsonPropertyName("messages")]
        public int Messages { get; set; }
        
        [JsonPropertyName("messages_ready")]
        public int MessagesReady { get; set; }
        
        [JsonPropertyName("messages_unacknowledged")]
        public int MessagesUnacknowledged { get; set; }
        
        [JsonPropertyName("consumers")]
        public int Consumers { get; set; }
        
        /// <summary>
        /// Byte counts use long because they can exceed the int range of about 2.1 billion.
        /// </summary>
        [JsonPropertyName("memory")]
        public long Memory { get; set; }
        
        [JsonPropertyName("backing_queue_status")]
        public Dictionary<string, object> BackingQueueStatus { get; set; }
        
        /// <summary>
        /// Ignored for both reading and writing, so it starts as an empty list and is only filled
        /// by code that assigns to it.
        /// </summary>
        [JsonIgnore]
        public List<MessageInfo> MessageSamples { get; set; } = new List<MessageInfo>();
    }

    /// <summary>
    /// Exchange record whose fields map one to one onto JSON keys.
    /// </summary>
    public class ExchangeInfo
    {
        [JsonPropertyName("name")]
        public string Name { get; set; }
        
        [JsonPropertyName("vhost")]
        public string VHost { get; set; }
        
        [JsonPropertyName("type")]
        public string Type { get; set; }
        
        [JsonPropertyName("durable")]
        public bool Durable { get; set; }
        
        [JsonPropertyName("auto_delete")]
        public bool AutoDelete { get; set; }
        
        [JsonPropertyName("internal")]
        public bool Internal { get; set; }
        
        [JsonPropertyName("arguments")]
        public Dictionary<string, object> Arguments { get; set; }
    }

    /// <summary>
    /// Binding record linking Source to Destination, with DestinationType distinguishing what kind
    /// of target Destination names.
    /// </summary>
    public class BindingInfo
    {
        [JsonPropertyName("source")]
        public string Source { get; set; }
        
        [JsonPropertyName("vhost")]
        public string VHost { get; set; }
        
        [JsonPropertyName("destination")]
        public string Destination { get; set; }
        
        [JsonPropertyName("destination_type")]
        public string DestinationType { get; set; }
        
        [JsonPropertyName("routing_key")]
        public string RoutingKey { get; set; }
        
        [JsonPropertyName("arguments")]
        public Dictionary<string, object> Arguments { get; set; }
    }

    /// <summary>
    /// One message as read from a queue, with its payload kept as a string and its size given
    /// separately in PayloadBytes.
    /// </summary>
    public class MessageInfo
    {
        [JsonPropertyName("payload")]
        public string Payload { get; set; }
        
        [JsonPropertyName("payload_bytes")]
        public int PayloadBytes { get; set; }
        
        [JsonPropertyName("redelivered")]
        public bool Redelivered { get; set; }
        
        [JsonPropertyName("exchange")]
        public string Exchange { get; set; }
        
        [JsonPropertyName("routing_key")]
        public string RoutingKey { get; set; }
        
        [JsonPropertyName("message_count")]
        public int MessageCount { get; set; }
        
        [JsonPropertyName("properties")]
        public MessageProperties Properties { get; set; }
        
        /// <summary>
        /// Not mapped to JSON, so it stays null after deserialization until other code sets it.
        /// </summary>
        [JsonIgnore]
        public string FormattedPayload { get; set; }
    }

    /// <summary>
    /// Message property block. The string properties stay null when their keys are absent.
    /// </summary>
    public class MessageProperties
    {
        [JsonPropertyName("content_type")]
        public string ContentType { get; set; }
        
        [JsonPropertyName("content_encoding")]
        public string ContentEncoding { get; set; }
        
        [JsonPropertyName("headers")]
        public Dictionary<string, object> Headers { get; set; }
        
        /// <summary>
        /// Plain int, so an absent delivery_mode deserializes as 0.
        /// </summary>
        [JsonPropertyName("delivery_mode")]
        public int DeliveryMode { get; set; }
        
        [JsonPropertyName("priority")]
        public int Priority { get; set; }
        
        [JsonPropertyName("correlation_id")]
        public string CorrelationId { get; set; }
        
        [JsonPropertyName("reply_to")]
        public string ReplyTo { get; set; }
        
        [JsonPropertyName("expiration")]
        public string Expiration { get; set; }
        
        [JsonPropertyName("message_id")]
        public string MessageId { get; set; }
        
        /// <summary>
        /// Declared as string; by default System.Text.Json will not read a JSON number into a
        /// string property and throws instead.
        /// </summary>
        [JsonPropertyName("timestamp")]
        public string Timestamp { get; set; }
        
        [JsonPropertyName("type")]
        public string Type { get; set; }
        
        [JsonPropertyName("user_id")]
        public string UserId { get; set; }
        
        [JsonPropertyName("app_id")]
        public string AppId { get; set; }
        
        [JsonPropertyName("cluster_id")]
        public string ClusterId { get; set; }
    }

    /// <summary>
    /// Node resource record. Memory and disk figures use long, while descriptor and process counts
    /// use int.
    /// </summary>
    public class NodeInfo
    {
        [JsonPropertyName("name")]
        public string Name { get; set; }
        
        [JsonPropertyName("type")]
        public string Type { get; set; }
        
        [JsonPropertyName("running")]
        public bool Running { get; set; }
        
        [JsonPropertyName("mem_used")]
        public long MemoryUsed { get; set; }
        
        [JsonPropertyName("mem_limit")]
        public long MemoryLimit { get; set; }
        
        [JsonPropertyName("fd_used")]
        public int FileDescriptorsUsed { get; set; }
        
        [JsonPropertyName("fd_total")]
        public int FileDescriptorsTotal { get; set; }
        
        [JsonPropertyName("uptime")]
        public long Uptime { get; set; }
        
        [JsonPropertyName("proc_used")]
        public int ProcessesUsed { get; set; }
        
        [JsonPropertyName("proc_total")]
        public int ProcessesTotal { get; set; }
        
        [JsonPropertyName("disk_free")]
        public long DiskFree { get; set; }
        
        [JsonPropertyName("disk_free_limit")]
        public long DiskFreeLimit { get; set; }
        
        /// <summary>
        /// Stored as string, so the same number-to-string rule as Timestamp applies if the JSON
        /// gives a number.
        /// </summary>
        [JsonPropertyName("os_pid")]
        public string OsPid { get; set; }
    }
}
