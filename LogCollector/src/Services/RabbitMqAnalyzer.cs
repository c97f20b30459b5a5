/*
 * Takes one snapshot of a RabbitMQ server through its management API and writes it into a folder.
 * RabbitMqAnalyzer builds a RabbitMqClient from its settings, tests the connection, then fetches
 * the overview, nodes, queues, exchanges and bindings in turn. The overview and nodes are written
 * directly as indented JSON. Queues, exchanges and bindings go to RabbitMqExporter and then
 * RabbitMqDiagnostics, which write their own files into the same directory. Any failure ends in a
 * plain-text error report in that directory instead, and the return value tells the caller which
 * outcome happened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using LogCollector.Models;
using LogCollector.Utils;

namespace LogCollector.Services
{
    public class RabbitMqAnalyzer
    {
        private readonly RabbitMqClient _client;
        private readonly string _host;
        private readonly int _port;
        private readonly int _apiPort;
        private readonly string _username;
        private readonly string _password;
        private readonly bool _useSsl;
        private readonly int _messageLimit;
        private readonly int _queueLimit;
        private readonly MessageFormatter _messageFormatter;
        private LogActivity logger = new LogActivity();

        /// <summary>
        /// All settings are stored and the client is built once here, so one analyzer instance
        /// talks to one server for its whole lifetime. The queue limit is applied later, after the
        /// queues are fetched, not inside the client.
        /// </summary>
        public RabbitMqAnalyzer(
            string host = "localhost",
            int port = 36275,
            int apiPort = 36276,
            string username = "guest",
            string password = "guest",
            bool useSsl = false,
            int messageLimit = 10,
            int queueLimit = 100)
        {
            _host = host;
            _port = port;
            _apiPort = apiPort;
            _username = username;
            _password = password;
            _useSsl = useSsl;
            _messageLimit = messageLimit;
            _queueLimit = queueLimit;

            _client = new RabbitMqClient(host, port, apiPort, username, password, useSsl, messageLimit);
            _messageFormatter = new MessageFormatter();
        }

        /// <summary>
        /// Returns destinationDir on success, the path of rabbitmq_error_report.txt when the
        /// connection test fails or a later step throws, and null if even that report cannot be
        /// written. For example, a null destinationDir makes CreateDirectory throw; the catch then
        /// fails in Path.Combine as well, and the method returns null.
        /// </summary>
        public async Task<string> ExportRabbitMqAnalysisAsync(string destinationDir)
        {
            try
            {
                logger.LogToFile("Starting RabbitMQ analysis...");
                logger.LogToFile($"Connecting to RabbitMQ server at {_host}:{_apiPort}...");

                // Create destination directory if it doesn't exist
                Directory.CreateDirectory(destinationDir);

                // Test connection to RabbitMQ
                bool isConnected = await _client.TestConnectionAsync();
                // The directory is created before this check so the error report can still be
                // written when the server is unreachable. The report lists the host, both ports,
                // the username and the SSL flag, but not the password.
                if (!isConnected)
                {
                    string errorMessage = $"Failed to connect to RabbitMQ server at {_host}:{_apiPort}";
                    logger.LogToFile(errorMessage);

                    // Create an error report file
                    string errorReportPath = Path.Combine(destinationDir, "rabbitmq_error_report.txt");
                    File.WriteAllText(errorReportPath,
                        "RabbitMQ Analysis Error\n" +
                        $"Timestamp: {DateTime.Now:yyyy-MM-dd HH:mm:ss}\n" +
                        $"Error: {errorMessage}\n\n" +
                        $"Connection Settings:\n" +
                        $"Host: {_host}\n" +
                        $"Port: {_port}\n" +
                        $"API Port: {_apiPort}\n" +
                        $"Username: {_username}\n" +
                        $"SSL Enabled: {_useSsl}\n");

                    return errorReportPath;
                }
                
                logger.LogToFile("Successfully connected to RabbitMQ server");

                // Get RabbitMQ overview
                string overviewJson = await _client.GetOverviewAsync();
                string overviewPath = Path.Combine(destinationDir, "rabbitmq_overview.json");
                // FormatJson re-indents the raw overview text and returns it unchanged if it is
                // not valid JSON. The nodes below are instead written from the deserialized
                // NodeInfo list.
                File.WriteAllText(overviewPath, _client.FormatJson(overviewJson));
                logger.LogToFile($"Saved RabbitMQ overview to {overviewPath}");

                // Get nodes information
                List<NodeInfo> nodes = await _client.GetNodesAsync();
                string nodesPath = Path.Combine(destinationDir, "rabbitmq_nodes.json");
                File.WriteAllText(nodesPath, JsonSerializer.Serialize(nodes, new JsonSerializerOptions
                {
                    WriteIndented = true
                }));
                logger.LogToFile($"Saved RabbitMQ nodes information to {nodesPath}");

                // Get queues information
                logger.LogToFile("Retrieving queue information...");
                List<QueueInfo> queues = await _client.GetQueuesAsync();
                // If the API body deserializes to null, queues.Count throws here and the outer
                // catch writes the error report.
                int queueCount = queues.Count;
                logger.LogToFile($"Found {queueCount} queues");

                // Check if we need to limit the number of queues
                if (queueCount > _queueLimit)
                {
                    logger.LogToFile($"Limiting analysis to {_queueLimit} queues with the most messages");
                    // Keeps the _queueLimit queues with the most messages. With 250 queues and a
                    // limit of 100, 150 are dropped, and because the ordering is stable, tied
                    // queues keep their API order. Only queues are trimmed: exchanges and bindings
                    // below are fetched in full. Both the exporter and the diagnostics see this
                    // reduced list.
                    queues = queues.OrderByDescending(q => q.Messages).Take(_queueLimit).ToList();
                }

                // Get exchanges information
                logger.LogToFile("Retrieving exchange information...");
                List<ExchangeInfo> exchanges = await _client.GetExchangesAsync();
                logger.LogToFile($"Found {exchanges.Count} exchanges");

                // Get bindings information
                logger.LogToFile("Retrieving binding information...");
                List<BindingInfo> bindings = await _client.GetBindingsAsync();
                logger.LogToFile($"Found {bindings.Count} bindings");

                // Export results using the RabbitMQExporter
                RabbitMqExporter exporter = new RabbitMqExporter(_host, _port, _messageFormatter);
                // These calls run one after another into the same directory. An exception from any
                // of them skips the remaining exports and the diagnostics and falls through to the
                // error report.
                await exporter.ExportQueuesInfoAsync(queues, destinationDir);
                await exporter.ExportExchangesInfoAsync(exchanges, destinationDir);
                await exporter.ExportBindingsInfoAsync(bindings, destinationDir);
                await exporter.CreateSummaryReportAsync(queues, exchanges, bindings, destinationDir);

                RabbitMqDiagnostics diagnostics = new RabbitMqDiagnostics();
                // Diagnostics gets the AMQP port, not the API port, for its server label. It
                // catches its own errors, so a failure there is only logged and this method still
                // returns destinationDir.
                await diagnostics.CreateDiagnosticReportAsync(queues, exchanges, bindings, _host, _port, destinationDir);
                
                logger.LogToFile("RabbitMQ analysis completed successfully");

                return destinationDir;
            }
            catch (Exception ex)
            {
                logger.LogToFile($"Error analyzing RabbitMQ: {ex.Message}");

                try
                {
                    // Uses the same report layout as the connection-failure branch, plus the
                    // exception message and stack trace.
                    string errorReportPath = Path.Combine(destinationDir, "rabbitmq_error_report.txt");
                    File.WriteAllText(errorReportPath,
                        "RabbitMQ Analysis Error\n" +
                        $"Timestamp: {DateTime.Now:yyyy-MM-dd HH:mm:ss}\n" +
                        $"Error: {ex.Message}\n\n" +
                        $"Stack Trace:\n{ex.StackTrace}\n\n" +
                        $"Connection Settings:\n" +
                        $"Host: {_host}\n" +
                        $"Port: {_port}\n" +
                        $"API Port: {_apiPort}\n" +
                        $"Username: {_username}\n" +
                        $"SSL Enabled: {_useSsl}\n");

                    return errorReportPath;
                }
                catch
                {
                    // Returning null signals that neither the analysis output nor the error report
                    // could be written.
                    return null;
                }
            }
        }

        private async Task GetQueueMessageSamplesAsync(List<QueueInfo> queues)
        {
            foreach (var queue in queues)
            {
                // Skip queues with no messages
                if (queue.Messages == 0)
                    continue;

                try
                {
                    logger.LogToFile($"Getting sample messages from queue: {queue.Name}");
                    var messages = await _client.GetQueueMessagesAsync(queue.VHost, queue.Name);

                    // Format the message payloads for better readability
                    foreach (var message in messages)
                    {
                        message.FormattedPayload = _messageFormatter.FormatMessagePayload(message);
                    }

                    queue.MessageSamples = messages;
                    logger.LogToFile($"Retrieved {messages.Count} sample messages");
                }
                catch (Exception ex)
                {
                    logger.LogToFile($"Error getting messages from queue {queue.Name}: {ex.Message}");
                }
            }
        }
    }
}
