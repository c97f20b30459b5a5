/*
 * Writes RabbitMQ queue, exchange and binding lists that the caller already holds into a
 * destination directory, as indented JSON files and human-readable text reports. For queues that
 * carry sampled messages, it also writes a per-queue folder with JSON files and one text file per
 * message. Each public method works on its own: it takes its list and the directory, builds paths
 * with Path.Combine, and overwrites any existing file of the same name. The host and port given to
 * the constructor appear only in the report headers. Each method wraps its work in one try block,
 * so a failure part-way leaves the files already written on disk and is sent to the logger instead
 * of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using LogCollector.Models;
using LogCollector.Utils;

namespace LogCollector.Services
{
    public class RabbitMqExporter
    {
        /// <summary>
        /// Server host, used only for the "Server: host:port" header line of each text report; a
        /// null host prints as an empty string there.
        /// </summary>
        private readonly string _host;
        /// <summary>
        /// Server port, printed after the host in each report header and used nowhere else.
        /// </summary>
        private readonly int _port;
        private readonly MessageFormatter _messageFormatter;
        /// <summary>
        /// Turns queue names into folder names for the per-queue sample folders.
        /// </summary>
        private readonly FileNameSanitizer _fileNameSanitizer;
        /// <summary>
        /// Every success and error message in this class goes through this instance's LogToFile.
        /// </summary>
        private LogActivity logger = new LogActivity();
        /// <summary>
        /// Stores the values as given, with no validation, and creates the sanitizer the queue
        /// export uses for folder names.
        /// </summary>
        public RabbitMqExporter(string host, int port, MessageFormatter messageFormatter)
        {
            _host = host;
            _port = port;
            _messageFormatter = messageFormatter;
            _fileNameSanitizer = new FileNameSanitizer();
        }

        /// <summary>
        /// Writes, in this order, the queues folder, rabbitmq_queues.json with the whole list,
        /// rabbitmq_queues.txt with totals and the top 20 queues, and then a folder for each queue
        /// that has message samples. An exception stops the work at the step where it happens, and
        /// the files written before it stay on disk.
        /// </summary>
        public async Task ExportQueuesInfoAsync(List<QueueInfo> queues, string destinationDir)
        {
            try
            {
                // Create queues directory
                string queuesDir = Path.Combine(destinationDir, "queues");
                // Created first, even when no queue has samples, so every successful export
                // contains a queues folder; CreateDirectory also creates destinationDir itself if
                // it is missing, and does nothing if the folder already exists.
                Directory.CreateDirectory(queuesDir);


                // Save queues info to JSON
                string queuesJsonPath = Path.Combine(destinationDir, "rabbitmq_queues.json");
                // Replaces any file already at this path with the indented JSON of the full list.
                File.WriteAllText(queuesJsonPath, JsonSerializer.Serialize(queues, new JsonSerializerOptions { WriteIndented = true }));
                logger.LogToFile($"Saved queues summary to {queuesJsonPath}");

                // Create a more human-readable text file summary
                string queuesTextPath = Path.Combine(destinationDir, "rabbitmq_queues.txt");
                using (StreamWriter writer = new StreamWriter(queuesTextPath))
                {
                    writer.WriteLine($"=== RabbitMQ Queues Summary ===");
                    // Uses local clock time with a 24-hour hour field.
                    writer.WriteLine($"Exported on: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                    writer.WriteLine($"Server: {_host}:{_port}");
                    writer.WriteLine($"Total Queues: {queues.Count}");
                    writer.WriteLine();

                    // Add summary statistics
                    int totalMessages = queues.Sum(q => q.Messages);
                    // Enumerable.Sum over int uses checked addition, so queues holding
                    // 2,000,000,000 and 200,000,000 messages raise OverflowException; that skips
                    // the rest of the method and ends in the catch below.
                    int totalConsumers = queues.Sum(q => q.Consumers);

                    writer.WriteLine($"Total Messages: {totalMessages}");
                    writer.WriteLine($"Total Consumers: {totalConsumers}");
                    writer.WriteLine();

                    // Sort queues by message count (descending)
                    var sortedQueues = queues.OrderByDescending(q => q.Messages).Take(20); // the 20 queues with most messages

                    // OrderByDescending is stable, so queues with equal counts keep their input
                    // order. With 25 queues, the 5 with the smallest counts are left out; with
                    // fewer than 20, all are listed.
                    writer.WriteLine($"=== Top Queues by Message Count ===");
                    foreach (var queue in sortedQueues)
                    {
                        writer.WriteLine($"{queue.Name} (vhost: {queue.VHost})");
                        // Prints Messages as reported, next to the Ready and Unacked values;
                        // nothing here checks that the two parts add up to it.
                        writer.WriteLine($"  Messages: {queue.Messages} (Ready: {queue.MessagesReady}, Unacked: {queue.MessagesUnacknowledged})");
                        writer.WriteLine($"  Consumers: {queue.Consumers}");
                        writer.WriteLine($"  State: {queue.State}");
                        writer.WriteLine($"  Durable: {queue.Durable}, AutoDelete: {queue.AutoDelete}");
                        writer.WriteLine();
                    }
                }
                logger.LogToFile($"Saved queues text summary to {queuesTextPath}");

                // Export message samples for queues with messages
                foreach (var queue in queues.Where(q => q.MessageSamples.Count > 0))
                {
                    // Create a directory for this queue
                    string safeQueueName = _fileNameSanitizer.MakeSafeFilename(queue.Name);
                    // Each queue with samples gets a folder named from its sanitized name, so
                    // "orders/eu" becomes "orders_eu"; queues with no samples get no folder.
                    string queueDir = Path.Combine(queuesDir, safeQueueName);
                    Directory.CreateDirectory(queueDir);

                    // Save queue info
                    string queueJsonPath = Path.Combine(queueDir, "queue_info.json");
                    // Serializes this single queue with the same options as the summary JSON, so
                    // each folder can be read on its own.
                    File.WriteAllText(queueJsonPath, JsonSerializer.Serialize(queue, new JsonSerializerOptions { WriteIndented = true }));

                    // Save message samples
                    string messagesJsonPath = Path.Combine(queueDir, "messages.json");
                    // Holds the samples as structured data; the text files below show the same
                    // samples, one per file.
                    File.WriteAllText(messagesJsonPath, JsonSerializer.Serialize(queue.MessageSamples, new JsonSerializerOptions { WriteIndented = true }));

                    // Write individual messages as text files for better readability
                    string messagesDir = Path.Combine(queueDir, "message_samples");
                    Directory.CreateDirectory(messagesDir);

                    // Files are numbered from 1 in list order: index 0 goes to message_1.txt and
                    // index 2 to message_3.txt.
                    for (int i = 0; i < queue.MessageSamples.Count; i++)
                    {
                        var message = queue.MessageSamples[i];
                        string messageFileName = $"message_{i + 1}.txt";
                        string messagePath = Path.Combine(messagesDir, messageFileName);

                        StringBuilder messageContent = new StringBuilder();
                        messageContent.AppendLine($"=== Message {i + 1} ===");
                        messageContent.AppendLine($"Exchange: {message.Exchange}");
                        messageContent.AppendLine($"Routing Key: {message.RoutingKey}");

                        // The Properties block is written only when Properties is non-null, and
                        // each field inside it only when that field is non-empty, so absent values
                        // leave no blank lines.
                        if (message.Properties != null)
                        {
                            messageContent.AppendLine("Properties:");
                            if (!string.IsNullOrEmpty(message.Properties.ContentType))
                                messageContent.AppendLine($"  Content Type: {message.Properties.ContentType}");
                            if (!string.IsNullOrEmpty(message.Properties.ContentEncoding))
                                messageContent.AppendLine($"  Content Encoding: {message.Properties.ContentEncoding}");
                            if (!string.IsNullOrEmpty(message.Properties.MessageId))
                                messageContent.AppendLine($"  Message ID: {message.Properties.MessageId}");
                            if (!string.IsNullOrEmpty(message.Properties.CorrelationId))
                                messageContent.AppendLine($"  Correlation ID: {message.Properties.CorrelationId}");
                            if (!string.IsNullOrEmpty(message.Properties.Timestamp))
                                messageContent.AppendLine($"  Timestamp: {message.Properties.Timestamp}");

                            // Headers are written in the dictionary's enumeration order, each
                            // value in its string form via interpolation.
                            if (message.Properties.Headers != null && message.Properties.Headers.Count > 0)
                            {
                                messageContent.AppendLine("  Headers:");
                                foreach (var header in message.Properties.Headers)
                                {
                                    messageContent.AppendLine($"    {header.Key}: {header.Value}");
                                }
                            }
                        }

                        messageContent.AppendLine();
                        messageContent.AppendLine("Payload:");
                        // Uses FormattedPayload and falls back to the raw Payload only when
                        // FormattedPayload is null; an empty formatted string is kept as it is. If
                        // both are null, only an empty line is written.
                        messageContent.AppendLine(message.FormattedPayload ?? message.Payload);

                        // Builds each sample in memory, then writes it in one call that replaces
                        // any file of the same name from an earlier export.
                        File.WriteAllText(messagePath, messageContent.ToString());
                    }

                    logger.LogToFile($"Exported {queue.MessageSamples.Count} message samples from queue {queue.Name}");
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the returned task completes normally,
                // so callers cannot tell from the task that the export stopped early.
                logger.LogToFile($"Error exporting queues information: {ex.Message}");
            }
        }

        /// <summary>
        /// Follows the same two-file pattern as the queue export: rabbitmq_exchanges.json with the
        /// full list, then rabbitmq_exchanges.txt grouped by exchange type. No folders are created
        /// here, so if destinationDir does not exist the first write throws and the error is
        /// logged.
        /// </summary>
        public async Task ExportExchangesInfoAsync(List<ExchangeInfo> exchanges, string destinationDir)
        {
            try
            {
                // Save exchanges info to JSON
                string exchangesJsonPath = Path.Combine(destinationDir, "rabbitmq_exchanges.json");
                File.WriteAllText(exchangesJsonPath, JsonSerializer.Serialize(exchanges, new JsonSerializerOptions { WriteIndented = true }));
                logger.LogToFile($"Saved exchanges to {exchangesJsonPath}");

                // Create a more human-readable text file summary
                string exchangesTextPath = Path.Combine(destinationDir, "rabbitmq_exchanges.txt");
                using (StreamWriter writer = new StreamWriter(exchangesTextPath))
                {
                    writer.WriteLine($"=== RabbitMQ Exchanges Summary ===");
                    writer.WriteLine($"Exported on: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                    writer.WriteLine($"Server: {_host}:{_port}");
                    writer.WriteLine($"Total Exchanges: {exchanges.Count}");
                    writer.WriteLine();

                    // Group exchanges by type
                    var exchangesByType = exchanges.GroupBy(e => e.Type);
                    // GroupBy keeps groups in the order each type first appears, without sorting:
                    // types direct, topic, direct give a "direct" section of 2 followed by a
                    // "topic" section of 1. A null Type forms its own group with an empty name in
                    // the header.
                    foreach (var group in exchangesByType)
                    {
                        writer.WriteLine($"=== {group.Key} Exchanges ({group.Count()}) ===");

                        foreach (var exchange in group)
                        {
                            writer.WriteLine($"{exchange.Name} (vhost: {exchange.VHost})");
                            writer.WriteLine($"  Type: {exchange.Type}");
                            writer.WriteLine($"  Durable: {exchange.Durable}, AutoDelete: {exchange.AutoDelete}, Internal: {exchange.Internal}");

                            // Arguments are listed only when the dictionary is non-null and has at
                            // least one entry.
                            if (exchange.Arguments != null && exchange.Arguments.Count > 0)
                            {
                                writer.WriteLine("  Arguments:");
                                foreach (var arg in exchange.Arguments)
                                {
                                    writer.WriteLine($"    {arg.Key}: {arg.Value}");
                                }
                            }

                            writer.WriteLine();
                        }
                        // This second blank line separates one type section from the next.
                        writer.WriteLine();
                    }
                }
                logger.LogToFile($"Saved exchanges text summary to {exchangesTextPath}");
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting exchanges information: {ex.Message}");
            }
        }

        /// <summary>
        /// Mirrors the exchange export, writing rabbitmq_bindings.json and rabbitmq_bindings.txt,
        /// but orders the text sections by source exchange name. destinationDir must already exist.
        /// </summary>
        public async Task ExportBindingsInfoAsync(List<BindingInfo> bindings, string destinationDir)
        {
            try
            {
                // Save bindings info to JSON
                string bindingsJsonPath = Path.Combine(destinationDir, "rabbitmq_bindings.json");
                File.WriteAllText(bindingsJsonPath, JsonSerializer.Serialize(bindings, new JsonSerializerOptions { WriteIndented = true }));
                logger.LogToFile($"Saved bindings to {bindingsJsonPath}");

                // Create a more human-readable text file summary
                string bindingsTextPath = Path.Combine(destinationDir, "rabbitmq_bindings.txt");
                using (StreamWriter writer = new StreamWriter(bindingsTextPath))
                {
                    writer.WriteLine($"=== RabbitMQ Bindings Summary ===");
                    writer.WriteLine($"Exported on: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                    writer.WriteLine($"Server: {_host}:{_port}");
                    writer.WriteLine($"Total Bindings: {bindings.Count}");
                    writer.WriteLine();

                    // Group bindings by source exchange
                    var bindingsBySource = bindings.GroupBy(b => b.Source);
                    // Sorts groups by Source with the default string comparer, which is
                    // culture-sensitive; a null or empty Source sorts before any named one. Within
                    // a group, bindings keep their input order.
                    foreach (var group in bindingsBySource.OrderBy(g => g.Key))
                    {
                        writer.WriteLine($"=== Bindings from {group.Key} ({group.Count()}) ===");

                        foreach (var binding in group)
                        {
                            writer.WriteLine($"From: {binding.Source} To: {binding.Destination} ({binding.DestinationType})");
                            writer.WriteLine($"  VHost: {binding.VHost}");
                            writer.WriteLine($"  Routing Key: {binding.RoutingKey}");

                            // Arguments are shown only when present, the same as in the exchange
                            // report.
                            if (binding.Arguments != null && binding.Arguments.Count > 0)
                            {
                                writer.WriteLine("  Arguments:");
                                foreach (var arg in binding.Arguments)
                                {
                                    writer.WriteLine($"    {arg.Key}: {arg.Value}");
                                }
                            }

                            writer.WriteLine();
                        }
                        writer.WriteLine();
                    }
                }
                logger.LogToFile($"Saved bindings text summary to {bindingsTextPath}");
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error exporting bindings information: {ex.Message}");
            }
        }

        /// <summary>
        /// Builds one rabbitmq_summary.txt from all three lists: overall counts, the top 10 queues,
        /// queues with messages but no consumers, counts per exchange type and the 20 most common
        /// non-empty routing keys. A null list or a missing destinationDir throws; the error is
        /// logged, and a report cut short by the exception keeps whatever was already written.
        /// </summary>
        public async Task CreateSummaryReportAsync(List<QueueInfo> queues, List<ExchangeInfo> exchanges, List<BindingInfo> bindings, string destinationDir)
        {
            try
            {
                string summaryPath = Path.Combine(destinationDir, "rabbitmq_summary.txt");
                using (StreamWriter writer = new StreamWriter(summaryPath))
                {
                    writer.WriteLine($"=== RabbitMQ Server Summary ===");
                    writer.WriteLine($"Exported on: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                    writer.WriteLine($"Server: {_host}:{_port}");
                    writer.WriteLine();

                    // Queue statistics
                    int totalMessages = queues.Sum(q => q.Messages);
                    // The totals are computed the same way as in the queue summary, so the same
                    // overflow rule applies.
                    int totalConsumers = queues.Sum(q => q.Consumers);

                    writer.WriteLine($"=== Overview ===");
                    writer.WriteLine($"Total Queues: {queues.Count}");
                    writer.WriteLine($"Total Exchanges: {exchanges.Count}");
                    writer.WriteLine($"Total Bindings: {bindings.Count}");
                    writer.WriteLine($"Total Messages: {totalMessages}");
                    writer.WriteLine($"Total Consumers: {totalConsumers}");
                    writer.WriteLine();

                    // Top 10 queues by message count
                    writer.WriteLine($"=== Top 10 Queues by Message Count ===");
                    // Lists the top 10 here, against 20 in rabbitmq_queues.txt; ties keep their
                    // input order.
                    foreach (var queue in queues.OrderByDescending(q => q.Messages).Take(10))
                    {
                        writer.WriteLine($"{queue.Name}: {queue.Messages} messages, {queue.Consumers} consumers");
                    }
                    writer.WriteLine();

                    // Queues with no consumers but have messages
                    var queuesWithNoConsumers = queues.Where(q => q.Consumers == 0 && q.Messages > 0).OrderByDescending(q => q.Messages);
                    // The query is deferred and runs twice, once for Any and once for the loop.
                    // The whole section, heading included, is left out unless some queue has
                    // Consumers == 0 and Messages > 0; a queue with 5 messages and 1 consumer is
                    // not listed.
                    if (queuesWithNoConsumers.Any())
                    {
                        writer.WriteLine($"=== Queues with Messages but No Consumers ===");
                        foreach (var queue in queuesWithNoConsumers)
                        {
                            writer.WriteLine($"{queue.Name}: {queue.Messages} messages");
                        }
                        writer.WriteLine();
                    }

                    // Exchange statistics
                    var exchangeTypeCount = exchanges.GroupBy(e => e.Type).Select(g => new { Type = g.Key, Count = g.Count() });
                    writer.WriteLine($"=== Exchange Types ===");
                    // Types are sorted by descending count, and equal counts keep the
                    // first-appearance order from GroupBy. Unlike the exchanges report, this
                    // section lists only counts.
                    foreach (var type in exchangeTypeCount.OrderByDescending(t => t.Count))
                    {
                        writer.WriteLine($"{type.Type}: {type.Count}");
                    }
                    writer.WriteLine();

                    // Binding statistics by routing key pattern
                    var routingPatterns = bindings.GroupBy(b => b.RoutingKey)
                                                .Where(g => !string.IsNullOrEmpty(g.Key))
                                                .OrderByDescending(g => g.Count())
                                                .Take(20);

                    // Bindings are grouped by exact routing-key string, with empty and null keys
                    // dropped, and the 20 largest groups are listed: keys a, a, b and "" give "a:
                    // 2 bindings" then "b: 1 bindings".
                    writer.WriteLine($"=== Common Routing Patterns ===");
                    foreach (var pattern in routingPatterns)
                    {
                        writer.WriteLine($"{pattern.Key}: {pattern.Count()} bindings");
                    }
                }

                // Logged only after the writer has been disposed, which means the file has been
                // flushed.
                logger.LogToFile($"Created RabbitMQ summary report at {summaryPath}");
            }
            catch (Exception ex)
            {
                // The exception message is logged, and the summary file may be missing or partial.
                logger.LogToFile($"Error creating summary report: {ex.Message}");
            }
        }
    }
}
