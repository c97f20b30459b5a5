using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DataContractDefinition;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDatabaseService;
using MonitorNodeDefinition;
using Xunit;

// MongoDatabaseService against the MongoDB stand-in: a login user, the port from DB_PORT as the service reads it.
public class MongoDBServiceTests : IDisposable
{
    private readonly global::MongoServer.Server mongo = new global::MongoServer.Server(0);
    private readonly MongoDBService service = new MongoDBService(new Logger.Logger("unused", "no-log-config.xml"));
    private readonly IMongoDatabase db;

    public MongoDBServiceTests()
    {
        mongo.AddUser("opc", "secret");
        mongo.Start();
        Environment.SetEnvironmentVariable("DB_PORT", mongo.Port.ToString());
        db = new MongoClient("mongodb://opc:secret@127.0.0.1:" + mongo.Port + "/analyse_db").GetDatabase("analyse_db");
        Assert.True(service.Initialize("analyse_db", "opc", "secret", "127.0.0.1"));
        for (int i = 0; i < 100 && !service.IsConnected(); i++) Thread.Sleep(100);
        Assert.True(service.IsConnected());
    }

    public void Dispose()
    {
        mongo.Stop();
    }

    [Fact]
    public void PushDataStoresOneRowPerTimestamp()
    {
        var row = new Dictionary<string, object> { ["Simulation.Ramp"] = 5, ["Line1_TIMESTAMP_EP"] = 1700000000.0 };
        Assert.True(service.PushData("Line1", row));
        Assert.False(service.PushData("Line1", new Dictionary<string, object> { ["Simulation.Ramp"] = 6, ["Line1_TIMESTAMP_EP"] = 1700000000.0 }));

        var stored = db.GetCollection<BsonDocument>("Line1").Find(new BsonDocument()).ToList();
        Assert.Equal(5, stored.Single()["Simulation.Ramp"].ToInt32());
        Assert.Contains(db.GetCollection<BsonDocument>("Line1").Indexes.List().ToList(), i => i["name"] == "Line1_TIMESTAMP_EP_1" && i.GetValue("unique", false).ToBoolean());
    }

    [Fact]
    public void PushMetaDataAndPushEventDataStoreTheirDocuments()
    {
        Assert.True(service.PushMetaData("OPC MetaData", new Dictionary<string, object> { ["RedundancyPairName"] = "Pair1", ["Source"] = "H.OpcSim.DA.1", ["Timestamp"] = DateTime.Now, ["SystemName"] = "H" }));
        DateTime active = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
        Assert.True(service.PushEventData(new EventNode { subscriptionName = "Alarms", ActiveTime = active, Time = active, Message = "Tank1 level high", Severity = 700 }, DateTime.Now));

        Assert.Equal("H.OpcSim.DA.1", db.GetCollection<BsonDocument>("OPC MetaData").Find(new BsonDocument()).Single()["Source"].AsString);
        BsonDocument alarm = db.GetCollection<BsonDocument>("Alarms").Find(new BsonDocument()).Single();
        Assert.Equal("Tank1 level high", alarm["Message"].AsString);
        Assert.Equal((active - new DateTime(1970, 1, 1)).TotalSeconds, alarm["ActiveTime_EP"].ToDouble());
    }

    [Fact]
    public void PushEventDataReportsAnEventThatWasNotStored()
    {
        var unconnected = new MongoDBService(new Logger.Logger("unused", "no-log-config.xml"));
        Assert.False(unconnected.PushEventData(new EventNode { subscriptionName = "Alarms", ActiveTime = DateTime.UtcNow, Time = DateTime.UtcNow, Message = "Tank1 level high" }, DateTime.Now));
    }

    [Fact]
    public void GetmetaDataGroupsTheOpcDocumentsByChannel()
    {
        var metadatas = db.GetCollection<BsonDocument>("metadatas");
        metadatas.InsertOne(BsonDocument.Parse(@"{ dstype: 'OPC-DA', frequency: 1000, conf: { cname: 'Pair1', path: 'H.OpcSim.DA.1', collection: 'Line1', columninfo: [ { name: 'Simulation.Ramp', type: 'number' } ] } }"));
        metadatas.InsertOne(BsonDocument.Parse(@"{ dstype: 'OPC-DA', frequency: 5000, conf: { cname: 'Pair1', path: 'H.OpcSim.DA.1', spath: 'H.OpcSim.DA.2', rmode: 'cold', collection: 'Line2', columninfo: [ { name: 'Simulation.Sine', type: 'number' }, { name: 'line2_TIMESTAMP', type: 'time' } ] }, tags: { secontag: 'Static.Bool1' } }"));
        metadatas.InsertOne(BsonDocument.Parse(@"{ dstype: 'OPC-DA-NEW', frequency: 1000, conf: { cname: 'New', path: 'x', collection: 'New', columninfo: [ { name: 'a', type: 'number' } ] } }"));

        ServerDefinition pair = ((ServerDefinitions)service.GetmetaData()).LstServerDefinitions.Single();

        Assert.Equal("Pair1|H.OpcSim.DA.1|H.OpcSim.DA.2|cold", string.Join("|", pair.RedundancyPairName, pair.PrimaryServerName, pair.SecondaryServerName, pair.ConnectionMode));
        Assert.Equal(new[] { "Line1:Simulation.Ramp:1000:", "Line2:Simulation.Sine:5000:Static.Bool1" }, pair.LstMonitorNode.Select(i => i.SubscriptionName + ":" + i.ItemName + ":" + i.SubscriptionInterval + ":" + i.SecondBoolTag));
    }
}
