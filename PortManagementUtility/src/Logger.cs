/*
 * Publishes structured log records as JSON to a RabbitMQ queue. The constructor opens a connection
 * and channel to the given host and declares the queue, so connection failures surface there. Each
 * level method then hands its level to one shared sender, which builds the record and publishes it
 * on that channel.
 */
using Newtonsoft.Json;
using RabbitMQ.Client;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Text;

namespace PortManagementUtility
{
    public class Logger
    {
        private string moduleName;
        private IModel channel;
        /// <summary>
        /// Replaced by the constructor argument before the queue is declared.
        /// </summary>
        private string msgQueue= "msg_queue";

        public Logger(string moduleName, string rabbitHost, string msgQueue)
        {
            this.moduleName = moduleName;
            this.msgQueue = msgQueue;

            InitializeRabbitMQConn(rabbitHost);
        }

        private void InitializeRabbitMQConn(string rabbitHost)
        {
            ConnectionFactory factory = new ConnectionFactory() { HostName = rabbitHost };
            IConnection connection = factory.CreateConnection();
            channel = connection.CreateModel();
            // Declaring is idempotent for an existing queue with the same settings. Because
            // durable is false, the queue itself does not survive a broker restart.
            channel.QueueDeclare(queue: msgQueue, durable: false, exclusive: false, autoDelete: false, arguments: null);
        }

        /// <summary>
        /// The record always starts with a Unix-seconds timestamp, the numeric level, the module,
        /// the component and the message. Entries in logData are then copied over it by key, so a
        /// logData "level" entry replaces the numeric one.
        /// </summary>
        private void SendLogMessage(LogLevels level, string component, string message, Dictionary<string, object> logData)
        {
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "time_EP", DateTimeOffset.UtcNow.ToUnixTimeSeconds() },
                { "level", (int)level },
                { "module", moduleName },
                { "component", component },
                { "message", message }
            };

            if (logData != null)
            {
                foreach (KeyValuePair<string, object> pair in logData)
                {
                    data[pair.Key] = pair.Value;
                }
            }

            // Constructing output string
            StringBuilder outputBuilder = new StringBuilder();
            outputBuilder.AppendLine("Log Message:");
            foreach (var pair in data)
            {
                outputBuilder.AppendLine($"{pair.Key}: {pair.Value}");
            }

           

            byte[] serializedMessage = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data));

            // The empty exchange name is the default exchange, which routes by queue name, so the
            // routing key must equal the declared queue.
            channel.BasicPublish(exchange: "",
                                        routingKey: msgQueue,
                                        basicProperties: null,
                                        body: serializedMessage);

        }

        public void Debug(string component, string message, Dictionary<string, object> logData = null)
        {
            SendLogMessage(LogLevels.DEBUG, component, message, logData);
        }

        public void Info(string component, string message, Dictionary<string, object> logData = null)
        {
            SendLogMessage(LogLevels.INFO, component, message, logData);
        }

        public void Warning(string component, string message, Dictionary<string, object> logData = null)
        {
            SendLogMessage(LogLevels.WARNING, component, message, logData);
        }

        public void Error(string component, string message, Dictionary<string, object> logData = null)
        {
            SendLogMessage(LogLevels.ERROR, component, message, logData);
        }

        public void Critical(string component, string message, Dictionary<string, object> logData = null)
        {
            SendLogMessage(LogLevels.CRITICAL, component, message, logData);
        }
    }
}
