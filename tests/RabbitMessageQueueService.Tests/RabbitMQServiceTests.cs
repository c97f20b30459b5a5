using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DataContractDefinition;
using MongoDB.Bson;
using MongoDB.Driver;
using MonitorNodeDefinition;
using Newtonsoft.Json.Linq;
using RabbitMessageQueueService;
using Xunit;

// RabbitMessageQueueService against the RabbitMQ broker on 127.0.0.1:5672 (guest) and the MongoDB stand-in on 127.0.0.1:27017.
public class RabbitMQServiceTests
{
    private readonly Logger.ILogger log = new Logger.Logger("unused", "no-log-config.xml");

    private static JObject NextMessage(string queue)
    {
        var factory = new RabbitMQ.Client.ConnectionFactory { HostName = "127.0.0.1", UserName = "guest", Password = "guest" };
        using (var connection = factory.CreateConnection())
        using (var channel = connection.CreateModel())
        {
            for (int i = 0; i < 50; i++)
            {
                var message = channel.BasicGet(queue, true);
                if (message != null)
                {
                    channel.QueueDelete(queue, false, false);
                    return JObject.Parse(Encoding.UTF8.GetString(message.Body.ToArray()));
                }
                Thread.Sleep(100);
            }
        }
        throw new TimeoutException("no message on " + queue);
    }

    [Fact]
    public void PushDataPublishesTheCollectionAndItsValuesToTheQueue()
    {
        string queue = "mq-tests-" + Guid.NewGuid().ToString("N");
        var service = new RabbitMQService(log);
        Assert.False(service.PushData("Line1", new Dictionary<string, object> { ["Simulation.Ramp"] = 1 }));
        Assert.True(service.Initialize("127.0.0.1", "guest", "guest", queue));
        try
        {
            Assert.True(service.IsConnected());
            Assert.True(service.PushData("Line1", new Dictionary<string, object> { ["Simulation.Ramp"] = 42, ["ServerName"] = "H.OpcSim.DA.1" }));

            JObject message = NextMessage(queue);
            Assert.Equal("Line1", (string)message["collection"]);
            Assert.Equal(42, (int)message["data"]["Simulation.Ramp"]);
            Assert.Equal("H.OpcSim.DA.1", (string)message["data"]["ServerName"]);
        }
        finally
        {
            service.Disconnect();
        }
    }

    [Fact]
    public void PushEventDataPublishesTheEventAsJsonWithItsActiveTimeEpoch()
    {
        string queue = "mq-tests-" + Guid.NewGuid().ToString("N");
        var service = new RabbitMQService(log);
        Assert.True(service.Initialize("127.0.0.1", "guest", "guest", queue));
        try
        {
            DateTime active = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            service.PushEventData(new EventNode { subscriptionName = "Alarms", Servername = "H.OpcSim.AE.1", ActiveTime = active, Time = active.AddSeconds(30), ConditionName = "LevelHigh", Message = "Tank1 level high", Severity = 700, IsAcknowledge = true }, DateTime.Now);

            JObject message = NextMessage(queue);
            Assert.Equal("Alarms", (string)message["collection"]);
            Assert.Equal("Tank1 level high", (string)message["data"]["Message"]);
            Assert.Equal(700, (int)message["data"]["Severity"]);
            Assert.True((bool)message["data"]["IsAcknowledge"]);
            Assert.Equal((active - new DateTime(1970, 1, 1)).TotalSeconds, (double)message["data"]["ActiveTime_EP"]);
            Assert.Equal((active.AddSeconds(30) - new DateTime(1970, 1, 1)).TotalSeconds, (double)message["data"]["Alarms_TIMESTAMP_EP"]);
        }
        finally
        {
            service.Disconnect();
        }
    }

    private static global::MongoServer.Server StartMongo()
    {
        // The service always reaches MongoDB on port 27017; other test runs may hold it for a while.
        for (int i = 0; ; i++)
        {
            var server = new global::MongoServer.Server(27017);
            try
            {
                server.Start();
                return server;
            }
            catch (SocketException) when (i < 240)
            {
                Thread.Sleep(500);
            }
        }
    }

    [Fact]
    public void GetmetaDataReadsTheNewOpcChannelsFromMongoDB()
    {
        var mongo = StartMongo();
        try
        {
            var metadatas = new MongoClient("mongodb://127.0.0.1:27017").GetDatabase("analyse_db").GetCollection<BsonDocument>("metadatas");
            metadatas.InsertOne(BsonDocument.Parse(@"{ dstype: 'OPC-DA-NEW', frequency: 2000,
                conf: { cname: 'Pair1', path: 'H.OpcSim.DA.1', spath: 'H.OpcSim.DA.2', rmode: 'warm', collection: 'Line1',
                        triggers: [ { tagName: 'Static.Int1', triggerType: 1, condition: 2, thresholdValue: '50' } ],
                        columninfo: [ { name: 'Simulation.Ramp', type: 'number' }, { name: 'LINE1_timestamp', type: 'time' } ] },
                tags: { firsttag: 'Static.Bool1', condition: true } }"));
            metadatas.InsertOne(BsonDocument.Parse(@"{ dstype: 'OPC-DA', frequency: 1000, conf: { cname: 'Old', path: 'x', collection: 'Old', columninfo: [ { name: 'a', type: 'number' } ] } }"));
            var service = new RabbitMQService(log);
            Assert.Null(service.GetmetaData());

            service.InitializeMongoDB("analyse_db", "", "", "127.0.0.1");
            for (int i = 0; i < 100 && !service.IsMongoDBConnected(); i++) Thread.Sleep(100);
            var definitions = (ServerDefinitions)service.GetmetaData();

            ServerDefinition pair = definitions.LstServerDefinitions.Single();
            Assert.Equal("Pair1", pair.RedundancyPairName);
            Assert.Equal("H.OpcSim.DA.1", pair.PrimaryServerName);
            Assert.Equal("H.OpcSim.DA.2", pair.SecondaryServerName);
            Assert.Equal("warm", pair.ConnectionMode);
            TriggerDefinition trigger = pair.TriggerDefinitions.Single();
            Assert.Equal("Static.Int1:1:2:50", trigger.tagId + ":" + trigger.triggerType + ":" + trigger.condition + ":" + trigger.thresholdValue);
            MonitorNodeItem item = pair.LstMonitorNode.Single();
            Assert.Equal("Simulation.Ramp|Line1|2000|number|Static.Bool1|True", string.Join("|", item.ItemName, item.SubscriptionName, item.SubscriptionInterval, item.Type, item.FirstBoolTag, item.condition));
        }
        finally
        {
            mongo.Stop();
        }
    }
}
