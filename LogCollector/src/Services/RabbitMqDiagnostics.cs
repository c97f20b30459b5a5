/*
 * Turns already-fetched queue, exchange and binding lists into a JSON list of findings. Each of
 * six checks filters the inputs and projects the matches into small anonymous objects. A check
 * adds one finding, with a severity, title, description and suggestion, only when at least one
 * item matched. The findings are wrapped with a timestamp and a server label and written to
 * rabbitmq_diagnostics.json in destinationDir. Any exception is logged and swallowed, so in that
 * case no file is written and the caller carries on uninterrupted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using LogCollector.Models;

namespace LogCollector.Services
{
    public class RabbitMqDiagnostics
    {
        private LogActivity logger = new LogActivity();
        
        /// <summary>
        /// A queue can appear in several findings at once. For example, a queue with 50 messages,
        /// no consumers and Durable false is listed under both the no-consumer and the non-durable
        /// findings. The port is used only in the RabbitMQServer label.
        /// </summary>
        public async Task CreateDiagnosticReportAsync(List<QueueInfo> queues, List<ExchangeInfo> exchanges, List<BindingInfo> bindings, string host, int port, string destinationDir)
        {
            try
            {
                // Create diagnostics list
                var diagnostics = new List<object>();
                
                // Check for queues with messages but no consumers
                var queuesWithMessagesButNoConsumers = queues
                    .Where(q => q.Consumers == 0 && q.Messages > 0)
                    .OrderByDescending(q => q.Messages)
                    .Select(q => new { Name = q.Name, VHost = q.VHost, Messages = q.Messages })
                    .ToList();
                
                // Consumers is compared with exactly zero, so a queue with even one idle consumer
                // is not reported here.
                if (queuesWithMessagesButNoConsumers.Any())
                {
                    diagnostics.Add(new
                    {
                        Severity = "WARNING",
                        Title = "Queues with Messages but No Consumers",
                        Description = "The following queues have messages but no active consumers",
                        Items = queuesWithMessagesButNoConsumers,
                        Suggestion = "These messages may not be processed unless consumers connect."
                    });
                }
                
                // Check for queues with high message counts
                var queuesWithHighMessageCounts = queues
                    .Where(q => q.Messages > 1000)
                    .OrderByDescending(q => q.Messages)
                    .Select(q => new { Name = q.Name, VHost = q.VHost, Messages = q.Messages, Consumers = q.Consumers })
                    .ToList();
                
                // The threshold is strict: a queue with exactly 1000 messages is not flagged but
                // one with 1001 is, whatever its consumer count.
                if (queuesWithHighMessageCounts.Any())
                {
                    diagnostics.Add(new
                    {
                        Severity = "WARNING",
                        Title = "Queues with High Message Counts",
                        Description = "The following queues have a high number of messages",
                        Items = queuesWithHighMessageCounts,
                        Suggestion = "High message counts could indicate processing bottlenecks or consumer issues."
                    });
                }
                
                // Check for exclusive queues
                var exclusiveQueues = queues
                    .Where(q => q.Exclusive)
                    .OrderBy(q => q.Name)
                    .Select(q => new { Name = q.Name, VHost = q.VHost })
                    .ToList();
                
                // Exclusive queues are sorted by name and carry only their name and vhost.
                if (exclusiveQueues.Any())
                {
                    diagnostics.Add(new
                    {
                        Severity = "NOTE",
                        Title = "Exclusive Queues",
                        Description = "The following queues are exclusive to a connection",
                        Items = exclusiveQueues,
                        Suggestion = "Exclusive queues will be deleted when their connection closes."
                    });
                }
                
                // Check for non-durable queues with messages
                var nonDurableQueuesWithMessages = queues
                    .Where(q => !q.Durable && q.Messages > 0)
                    .OrderByDescending(q => q.Messages)
                    .Select(q => new { Name = q.Name, VHost = q.VHost, Messages = q.Messages })
                    .ToList();
                
                // Only the queue's Durable flag is checked, so a single waiting message is enough
                // to list a non-durable queue.
                if (nonDurableQueuesWithMessages.Any())
                {
                    diagnostics.Add(new
                    {
                        Severity = "WARNING",
                        Title = "Non-Durable Queues with Messages",
                        Description = "The following non-durable queues have messages that will be lost if RabbitMQ restarts",
                        Items = nonDurableQueuesWithMessages,
                        Suggestion = "Messages in these queues will not survive a broker restart."
                    });
                }
                
                // Check for exchanges with no bindings
                var exchangesWithNoBindings = new List<object>();
                // The default exchange (empty name) and any name starting with "amq." are skipped.
                // A null Name would throw in StartsWith and abort the whole report through the
                // outer catch.
                foreach (var exchange in exchanges)
                {
                    // Skip the default exchange and amq.* exchanges
                    if (exchange.Name == "" || exchange.Name.StartsWith("amq."))
                        continue;
                        
                    // A match needs both Source and VHost to agree, so an exchange with the same
                    // name in two vhosts is judged separately in each. The scan over all bindings
                    // repeats for every exchange.
                    bool hasBindings = bindings.Any(b => b.Source == exchange.Name && b.VHost == exchange.VHost);
                    if (!hasBindings)
                    {
                        exchangesWithNoBindings.Add(new
                        {
                            Name = exchange.Name,
                            VHost = exchange.VHost,
                            Type = exchange.Type
                        });
                    }
                }
                
                if (exchangesWithNoBindings.Any())
                {
                    diagnostics.Add(new
                    {
                        Severity = "NOTE",
                        Title = "Exchanges with No Bindings",
                        Description = "The following exchanges have no bindings (messages sent to them will be lost)",
                        Items = exchangesWithNoBindings,
                        Suggestion = "Messages published to these exchanges will be discarded unless bindings are added."
                    });
                }
                
                // Check for queues with no bindings
                var queuesWithNoBindings = new List<object>();
                // A match needs Destination, DestinationType "queue" and VHost to agree, so a
                // binding to an exchange of the same name does not count. Unlike the exchange
                // check, no queue is skipped by name.
                foreach (var queue in queues)
                {
                    bool hasBindings = bindings.Any(b => 
                        b.Destination == queue.Name && 
                        b.DestinationType == "queue" && 
                        b.VHost == queue.VHost);
                        
                    if (!hasBindings)
                    {
                        queuesWithNoBindings.Add(new
                        {
                            Name = queue.Name,
                            VHost = queue.VHost,
                            Messages = queue.Messages,
                            Consumers = queue.Consumers
                        });
                    }
                }
                
                if (queuesWithNoBindings.Any())
                {
                    diagnostics.Add(new
                    {
                        Severity = "NOTE",
                        Title = "Queues with No Bindings",
                        Description = "The following queues have no bindings to any exchange",
                        Items = queuesWithNoBindings,
                        Suggestion = "These queues will not receive new messages through exchanges unless bindings are added."
                    });
                }
                
                // Create the diagnostic report
                var report = new
                {
                    Timestamp = DateTime.Now,
                    RabbitMQServer = $"{host}:{port}",
                    HasIssues = diagnostics.Count > 0,
                    Diagnostics = diagnostics
                };
                
                // Export the report
                string reportPath = Path.Combine(destinationDir, "rabbitmq_diagnostics.json");
                // HasIssues is true whenever any finding was added, including NOTE-only ones.
                // Property names are written as declared on the anonymous types, and Timestamp is
                // local time.
                File.WriteAllText(reportPath, JsonSerializer.Serialize(report, new JsonSerializerOptions
                {
                    WriteIndented = true
                }));
                
                logger.LogToFile($"Created RabbitMQ diagnostic report at {reportPath}");
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so ExportRabbitMqAnalysisAsync still completes
                // normally when this report fails.
                logger.LogToFile($"Error creating diagnostic report: {ex.Message}");
            }
        }
    }
}
