using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using RabbitMQ_JalvinoOPC_Classic_Client;
using Xunit;

/// <summary>
/// LorsaTec's service started in this process as its console mode starts it (OnStart), with the test App.config:
/// REST on localhost:19999, data to the RabbitMQ queue LorsaTecTests on 127.0.0.1:5672, pairs from
/// ClientConfiguration.xml. Collects what reaches the queue.
/// </summary>
public class ServiceFixture : IDisposable
{
    public const string Rest = "http://localhost:19999/GDOPCRabbitMQService/";
    public const string Pairs = "http://localhost:19999/LorsaTecService/";
    public static readonly string Host = Environment.MachineName;
    public readonly string Bin = Path.GetDirectoryName(typeof(ServiceFixture).Assembly.Location);

    private readonly ServiceBase service = new OPCClassicClientService("RabbitMQ_JalvinoOPC_Classic_Client");
    private readonly IConnection connection;
    private readonly IModel channel;
    private readonly List<JObject> messages = new List<JObject>();

    public ServiceFixture()
    {
        File.WriteAllText(Path.Combine(Bin, "Settings.ini"), "[OPCDA]\r\nSubscriptionWaitIntervalafterConnect=0\r\n");
        File.WriteAllText(Path.Combine(Bin, "ClientConfiguration.xml"),
            "<ServerDefinitions><ServerDefinition><LstMonitorNode><MonitorNodeItem><ItemName>Simulation.Toggle</ItemName>" +
            "<SubscriptionName>XmlLine</SubscriptionName><SubscriptionInterval>1000</SubscriptionInterval><Type>bool</Type></MonitorNodeItem></LstMonitorNode>" +
            "<RedundancyPairName>FromXml</RedundancyPairName><PrimaryServerName>" + Host + ".OpcSim.DA.2</PrimaryServerName>" +
            "<ConnectionMode>hot</ConnectionMode></ServerDefinition></ServerDefinitions>");

        connection = new ConnectionFactory { HostName = "127.0.0.1", UserName = "guest", Password = "guest" }.CreateConnection();
        channel = connection.CreateModel();
        channel.QueueDeclare("LorsaTecTests", true, false, false, null);
        channel.QueuePurge("LorsaTecTests");

        typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { new string[0] });

        var consumer = new EventingBasicConsumer(channel);
        consumer.Received += (sender, e) =>
        {
            JObject message = JObject.Parse(Encoding.UTF8.GetString(e.Body.ToArray()));
            lock (messages) messages.Add(message);
        };
        channel.BasicConsume("LorsaTecTests", true, consumer);
    }

    public void Dispose()
    {
        typeof(ServiceBase).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null);
        channel.Close();
        connection.Close();
    }

    public string Post(string url, string json)
    {
        using (var client = new WebClient())
        {
            client.Headers[HttpRequestHeader.ContentType] = "application/json";
            return client.UploadString(url, "POST", json);
        }
    }

    public string Get(string url)
    {
        using (var client = new WebClient())
        {
            return client.DownloadString(url);
        }
    }

    /// <summary>The first message of the collection (after now, or any so far with received) that satisfies the condition, within the wait.</summary>
    public JObject WaitForMessage(string collection, Func<JObject, bool> condition = null, int seconds = 15, bool received = false)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        int seen;
        lock (messages) seen = received ? 0 : messages.Count;
        while (DateTime.Now < end)
        {
            lock (messages)
            {
                for (; seen < messages.Count; seen++)
                {
                    JObject message = messages[seen];
                    if ((string)message["collection"] == collection && (condition == null || condition(message)))
                    {
                        return message;
                    }
                }
            }
            Thread.Sleep(100);
        }
        return null;
    }

    public List<JObject> MessagesOf(string collection)
    {
        lock (messages) return messages.Where(m => (string)m["collection"] == collection).ToList();
    }

    public void AddPair(string name, string primary, string secondary = "")
    {
        Assert.Equal("true", Post(Pairs + "AddRedundantPair", "{\"RedundantServerName\":\"" + name + "\",\"PrimaryServer\":\"" + primary + "\",\"SecondaryServer\":\"" + secondary + "\",\"ConnectionMode\":\"hot\"}"));
        Assert.Equal("true", Post(Rest + "ConnectServer", "{\"redundancyServerName\":\"" + name + "\"}"));
    }

    public string AddItems(string pair, string subscription, string[] itemPaths, string firstBoolTag = "", bool condition = false)
    {
        string items = string.Join(",", itemPaths.Select(p => "{\"name\":\"" + p + "\",\"itemPath\":\"" + p + "\",\"type\":\"" + (p.StartsWith("Static.Bool") || p == "Simulation.Toggle" ? "bool" : p == "Simulation.Text" ? "string" : "number") + "\"}"));
        return Post(Rest + "AddOPCItems", "{\"redundancyPairName\":\"" + pair + "\",\"SubscriptionName\":\"" + subscription + "\",\"subscriptionInterval\":1000,\"Items\":[" + items + "],\"FirstBoolTag\":\"" + firstBoolTag + "\",\"SecondBoolTag\":\"\",\"Condition\":" + (condition ? "true" : "false") + "}");
    }

    public string SavedConfiguration()
    {
        Assert.Equal("true", Post(Rest + "SaveConfiguration", "{}"));
        return File.ReadAllText(Path.Combine(Bin, "ClientConfiguration.xml"));
    }
}

[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<ServiceFixture>
{
}
