/*
 * Decodes a Sparkplug B protobuf payload into a flat dictionary that maps each metric's name, or
 * its alias when the name is empty, to its value as a boxed primitive. Parsing and conversion run
 * inside one try block. A failure therefore returns a dictionary holding an "error" entry with the
 * exception message instead of throwing, and any entries added before the failure stay in it.
 */
using System;
using System.Collections.Generic;

namespace BelmeTor
{
    public static class SparkplugBHelper
    {
        public static Dictionary<string, object> ParseSparkplugBPayload(byte[] payloadBytes)
        {
            var payload = new Dictionary<string, object>();
            try
            {
                // Malformed bytes make the generated protobuf parser throw, and the catch below
                // turns that into the error entry.
                var sparkplugPayload = Org.Eclipse.Tahu.Protobuf.Payload.Parser.ParseFrom(payloadBytes);
                if (sparkplugPayload.Metrics != null)
                {
                    var metrics = new List<Dictionary<string, object>>();
                    foreach (var metric in sparkplugPayload.Metrics)
                    {
                        var metricDict = new Dictionary<string, object>
                        {
                            { "name", metric.Name },
                            { "alias", metric.Alias },
                            { "datatype", metric.Datatype.ToString() },
                            { "is_historical", metric.IsHistorical },
                            { "is_transient", metric.IsTransient },
                            { "is_null", metric.IsNull },
                            { "timestamp", metric.Timestamp }
                        };

                        // Six scalar value kinds are carried over. Any other kind, or a metric
                        // with no value set, falls to the default branch and is stored as null.
                        switch (metric.ValueCase)
                        {
                            case Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.ValueOneofCase.IntValue:
                                metricDict["value"] = metric.IntValue;
                                break;
                            case Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.ValueOneofCase.LongValue:
                                metricDict["value"] = metric.LongValue;
                                break;
                            case Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.ValueOneofCase.FloatValue:
                                metricDict["value"] = metric.FloatValue;
                                break;
                            case Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.ValueOneofCase.DoubleValue:
                                metricDict["value"] = metric.DoubleValue;
                                break;
                            case Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.ValueOneofCase.BooleanValue:
                                metricDict["value"] = metric.BooleanValue;
                                break;
                            case Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.ValueOneofCase.StringValue:
                                metricDict["value"] = metric.StringValue;
                                break;
                            default:
                                metricDict["value"] = null;
                                break;
                        }
                        // Only name and value reach the result, with the alias as the key when
                        // the name is empty; the other entries in metricDict
                        // are dropped. A repeated metric name keeps the value of the last
                        // occurrence.
                        var key = string.IsNullOrEmpty(metric.Name) ? metric.Alias.ToString() : metric.Name;
                        payload[key] = metricDict["value"];
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so callers get a normal return and must look for the
                // "error" key next to any metric keys.
                payload["error"] = ex.Message;
            }
            // An empty dictionary means the payload parsed but held no metrics.
            return payload;
        }
    }
}
