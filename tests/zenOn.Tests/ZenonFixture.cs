using System;
using System.IO;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;

namespace zenOn.Tests
{
    /// <summary>
    /// The MongoDB stand-in, a zenon stand-in runtime with a fast clock (zenon.json of the test folder), a Zenon
    /// archive and an alarm data source in metadatas, and ZenonConnector started through its Main. They run on
    /// background threads until the test process ends (stopping the server first only fills ErrorLog.txt).
    /// </summary>
    public sealed class ZenonFixture
    {
        public readonly MongoServer.Server Mongo = new MongoServer.Server(0);
        public IMongoDatabase Db;

        public ZenonFixture()
        {
            Mongo.Start();
            Properties.Setting.Default["MonngoString"] = "mongodb://127.0.0.1:" + Mongo.Port;
            Environment.SetEnvironmentVariable("ZENON_RUNTIME", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zenon.tests.json"));
            File.WriteAllText(Environment.GetEnvironmentVariable("ZENON_RUNTIME"),
                File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zenon.json")).Replace("\"tickMilliseconds\": 1000", "\"tickMilliseconds\": 200").Replace("\"historySeconds\": 120", "\"historySeconds\": 30"));
            Db = new MongoClient("mongodb://127.0.0.1:" + Mongo.Port).GetDatabase("analyse_db");
            Db.GetCollection<BsonDocument>("metadatas").InsertOne(BsonDocument.Parse(
                "{ type: 'Archive', dstype: 'Zenon', conf: { collection: 'Archive-PumpData', dbname: 'WATERWORKS', table: 'PumpData'," +
                " columninfo: [ { name: 'Pump1_Speed', type: 'number' }, { name: 'Tank_Level', type: 'number' } ] } }"));
            Db.GetCollection<BsonDocument>("metadatas").InsertOne(BsonDocument.Parse(
                "{ type: 'Alarm', dstype: 'Zenon', conf: { collection: 'Alarm-Alarms', dbname: 'WATERWORKS', table: 'Alarms' } }"));
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZenonConnector.ini"));
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LastInserted.json"));
            new Thread(ZenonConnector._ZenonConnector.Main) { IsBackground = true }.Start();
        }

        /// <summary>Waits up to 20 s for a document of the collection that matches the filter.</summary>
        public BsonDocument WaitFor(string collection, string filter)
        {
            for (int i = 0; i < 200; i++)
            {
                BsonDocument d = Db.GetCollection<BsonDocument>(collection).Find(BsonDocument.Parse(filter)).FirstOrDefault();
                if (d != null) return d;
                Thread.Sleep(100);
            }
            return null;
        }
    }

    [CollectionDefinition("zenon")]
    public class ZenonCollection : ICollectionFixture<ZenonFixture> { }
}
