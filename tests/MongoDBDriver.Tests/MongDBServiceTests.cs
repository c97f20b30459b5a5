using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDBDriver;
using Xunit;

public class MongDBServiceTests : IDisposable
{
    readonly MongoServer.Server server = new MongoServer.Server(0);
    readonly IMongoDatabase db;
    readonly MongDBService service = new MongDBService();

    public MongDBServiceTests()
    {
        server.AddUser("opcua", "opcua");
        server.Start();
        db = new MongoClient("mongodb://opcua:opcua@127.0.0.1:" + server.Port + "/opcua").GetDatabase("opcua");
        Environment.SetEnvironmentVariable("DB_PORT", server.Port.ToString());
        Assert.True(service.Initialize("opcua", "opcua", "opcua", "127.0.0.1"));
    }

    public void Dispose() => server.Stop();

    [Fact]
    public void UpdateData_caches_the_newest_row_raises_the_change_and_ReadValue_answers_from_it()
    {
        db.GetCollection<BsonDocument>("Line1").InsertMany(new[] {
            new BsonDocument { { "Line1_TIMESTAMP_EP", 2 }, { "Temp", 20.5 }, { "Line1_TIMESTAMP", "2024-05-01 10:15:30" } },
            new BsonDocument { { "Line1_TIMESTAMP_EP", 1 }, { "Temp", 10.5 }, { "Line1_TIMESTAMP", "2024-05-01 10:15:00" } } });
        // no timestamp key configured: the newest row is the one with the largest "<collection>_TIMESTAMP_EP"
        db.GetCollection<BsonDocument>("Line2").InsertMany(new[] {
            new BsonDocument { { "Line2_TIMESTAMP_EP", 9 }, { "Speed", 3 } }, new BsonDocument { { "Line2_TIMESTAMP_EP", 4 }, { "Speed", 1 } } });
        var defs = service.GetMetaDataTest(new List<string> { "Line1" }, "TIMESTAMP_EP", true);
        Assert.Equal("Line1_TIMESTAMP_EP", defs.Single().Timestampkey);
        service.GetMetaDataTest(new List<string> { "Line2" }, "", false);
        var changes = new Dictionary<string, Dictionary<string, object>>();
        service.UpdateCollectionChanged += (c, d) => { lock (changes) changes[c] = d; };

        new Thread(service.UpdateData) { IsBackground = true }.Start();
        Assert.True(SpinWait.SpinUntil(() => { lock (changes) return changes.Count == 2; }, 10000));

        Assert.Equal(20.5, changes["Line1"]["Temp"]);
        service.ReadValue("Line1.Temp", out object value, out DateTime ts);
        Assert.Equal(20.5, value);
        // the timestamp is read from the key without "_EP", as local time
        Assert.Equal(new DateTime(2024, 5, 1, 10, 15, 30, DateTimeKind.Local).ToUniversalTime(), ts);
        service.ReadValue("Line2.Speed", out value, out ts);
        Assert.Equal(3, value);
        service.ReadValue("Line2.Missing", out value, out ts);
        Assert.Null(value);
    }

    [Fact]
    public void ReadValue_serves_a_stored_date_at_its_instant_in_a_zone_away_from_UTC()
    {
        var stamp = new DateTime(2024, 5, 1, 5, 0, 0, DateTimeKind.Utc);
        db.GetCollection<BsonDocument>("Line3").InsertOne(new BsonDocument { { "Line3_TIMESTAMP_EP", 1 }, { "Temp", 1.5 }, { "Line3_TIMESTAMP", stamp } });
        service.GetMetaDataTest(new List<string> { "Line3" }, "", false);
        service.BrowseTags("Line3", "Line3_TIMESTAMP_EP");
        string tz = Environment.GetEnvironmentVariable("TZ");
        // Mono takes the local zone from TZ when its cache is cleared
        Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
        TimeZoneInfo.ClearCachedData();
        try
        {
            service.ReadValue("Line3.Temp", out _, out DateTime ts);
            Assert.Equal(stamp, ts);
        }
        finally { Environment.SetEnvironmentVariable("TZ", tz); TimeZoneInfo.ClearCachedData(); }
    }

    [Fact]
    public void GetmetaData_keeps_OPCUAServer_exports_with_their_typed_columns_and_UpdateData_raises_no_change_for_them()
    {
        BsonDocument Column(string name, string type) => type == null ? new BsonDocument("name", name) : new BsonDocument { { "name", name }, { "type", type } };
        db.GetCollection<BsonDocument>("export").InsertMany(new[] {
            new BsonDocument { { "frequency", 500 }, { "dstype", "OPCUAServer" }, { "conf", new BsonDocument {
                { "collection", "Tank" }, { "columninfo", new BsonArray { Column("_id", "string"), Column("Level", "number"), Column("Mode", "string"), Column("NoType", null) } } } } },
            new BsonDocument { { "frequency", 500 }, { "dstype", "Other" }, { "conf", new BsonDocument { { "collection", "Skip1" }, { "columninfo", new BsonArray() } } } },
            new BsonDocument { { "dstype", "OPCUAServer" }, { "conf", new BsonDocument { { "collection", "Skip2" }, { "columninfo", new BsonArray() } } } } });
        db.GetCollection<BsonDocument>("Tank").InsertOne(new BsonDocument { { "Tank_TIMESTAMP_EP", 1 }, { "Level", 7.5 } });

        var def = service.GetmetaData().Single();

        Assert.Equal("Tank", def.SubscriptionName);
        Assert.Equal(500, def.SubscriptionInterval);
        Assert.Equal("Tank_TIMESTAMP_EP", def.Timestampkey);
        Assert.Equal(new[] { "Level:number", "Mode:string" }, def.LstMonitorNode.Select(m => m.ItemName + ":" + m.Type));
        bool changed = false;
        service.UpdateCollectionChanged += (c, d) => changed = true;
        new Thread(service.UpdateData) { IsBackground = true }.Start();
        object value = null;
        Assert.True(SpinWait.SpinUntil(() => { service.ReadValue("Tank.Level", out value, out _); return value != null; }, 10000));
        Assert.Equal(7.5, value);
        Assert.False(changed);
    }
}
