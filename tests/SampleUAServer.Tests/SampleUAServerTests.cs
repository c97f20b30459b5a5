using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using Opc.Ua;
using SampleUAServer;
using Xunit;

public class MongoFixture : IDisposable
{
    public readonly MongoServer.Server Mongo = new MongoServer.Server(0);
    public readonly IMongoDatabase Db;
    public readonly OPCSampleStandardServer Server;

    public MongoFixture()
    {
        Mongo.AddUser("opcua", "opcua");
        Mongo.Start();
        Db = new MongoClient("mongodb://opcua:opcua@127.0.0.1:" + Mongo.Port + "/opcua").GetDatabase("opcua");
        Server = StartService(Mongo.Port);
    }

    /// <summary>Starts the service as the console mode does (OnStart) and returns the OPC UA server it built.</summary>
    public static OPCSampleStandardServer StartService(int dbPort)
    {
        Environment.SetEnvironmentVariable("DB_PORT", dbPort.ToString());
        var service = new OPCUAService("Jalvino MongoDB OPCUA Server");
        typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { new string[0] });
        return (OPCSampleStandardServer)typeof(OPCService).GetField("_OPCSampleStandardServer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(service._OPCService);
    }

    public void Dispose() => Mongo.Stop();
}

public class SampleUAServerTests : IClassFixture<MongoFixture>
{
    readonly MongoFixture f;
    public SampleUAServerTests(MongoFixture f) { this.f = f; }

    static string[] Names(OPCSampleStandardServer server, NodeId node) => server.NodeManager.Browse(node).Select(n => n.DisplayName.Text).OrderBy(n => n).ToArray();

    static NodeId Folder(OPCSampleStandardServer server, string name) => server.NodeManager.Browse(ObjectIds.ObjectsFolder).Single(n => n.DisplayName.Text == name).NodeId;

    static void Until(Func<bool> condition) => Assert.True(SpinWait.SpinUntil(condition, 15000));

    [Fact]
    public void Collections_become_folders_and_fields_variables_that_read_the_newest_value()
    {
        f.Db.GetCollection<BsonDocument>("Line1").InsertMany(new[] {
            new BsonDocument { { "Line1_TIMESTAMP_EP", 1 }, { "Temp", 10.5 } }, new BsonDocument { { "Line1_TIMESTAMP_EP", 2 }, { "Temp", 20.5 } } });
        f.Db.GetCollection<BsonDocument>("Line2").InsertOne(new BsonDocument { { "Line2_TIMESTAMP_EP", 1 }, { "Speed", 3 } });

        Assert.Equal(new[] { "Line1", "Line2", "Line3" }, Names(f.Server, ObjectIds.ObjectsFolder));
        NodeId line1 = Folder(f.Server, "Line1"), line2 = Folder(f.Server, "Line2");
        Until(() => Names(f.Server, line1).Length == 2 && Names(f.Server, line2).Length == 2);
        Assert.Equal(new[] { "Line1_TIMESTAMP_EP", "Temp" }, Names(f.Server, line1));
        Assert.Equal(new[] { "Line2_TIMESTAMP_EP", "Speed" }, Names(f.Server, line2));

        DataValue temp = f.Server.NodeManager.Read(new NodeId("Line1.Temp", line1.NamespaceIndex));
        Assert.Equal(20.5, temp.Value);
        Assert.Equal(StatusCodes.Good, temp.StatusCode.Code);
        f.Db.GetCollection<BsonDocument>("Line1").InsertOne(new BsonDocument { { "Line1_TIMESTAMP_EP", 3 }, { "Temp", 30.5 } });
        Until(() => Equals(30.5, f.Server.NodeManager.Read(new NodeId("Line1.Temp", line1.NamespaceIndex)).Value));
    }

    [Fact]
    public void A_new_field_adds_a_variable_and_a_field_gone_from_the_newest_row_removes_it()
    {
        var line3 = f.Db.GetCollection<BsonDocument>("Line3");
        line3.InsertOne(new BsonDocument { { "Line3_TIMESTAMP_EP", 1 }, { "Level", 1.0 } });
        NodeId folder = Folder(f.Server, "Line3");
        Until(() => Names(f.Server, folder).Contains("Level"));

        line3.InsertOne(new BsonDocument { { "Line3_TIMESTAMP_EP", 2 }, { "Level", 2.0 }, { "Pressure", 4.5 } });
        Until(() => Names(f.Server, folder).Contains("Pressure"));
        Assert.Equal(4.5, f.Server.NodeManager.Read(new NodeId("Line3.Pressure", folder.NamespaceIndex)).Value);

        line3.InsertOne(new BsonDocument { { "Line3_TIMESTAMP_EP", 3 }, { "Level", 3.0 } });
        Until(() => !Names(f.Server, folder).Contains("Pressure"));
        Assert.Equal(new[] { "Level", "Line3_TIMESTAMP_EP" }, Names(f.Server, folder));
    }

    [Fact]
    public void With_the_database_unreachable_the_server_still_starts_with_its_configured_folders_and_no_variables()
    {
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();

        var start = System.Threading.Tasks.Task.Run(() => MongoFixture.StartService(port));
        Assert.True(start.Wait(20000));
        Environment.SetEnvironmentVariable("DB_PORT", f.Mongo.Port.ToString());
        OPCSampleStandardServer server = start.Result;

        Assert.Equal(new[] { "Line1", "Line2", "Line3" }, Names(server, ObjectIds.ObjectsFolder));
        Assert.Empty(Names(server, Folder(server, "Line1")));
        Assert.Equal(StatusCodes.BadNodeIdUnknown, server.NodeManager.Read(new NodeId("Line1.Temp", Folder(server, "Line1").NamespaceIndex)).StatusCode.Code);
    }

    [Fact]
    public void With_LoadAllCollections_false_the_export_metadata_gives_the_folders_and_typed_variables()
    {
        f.Db.GetCollection<BsonDocument>("export").InsertOne(new BsonDocument { { "frequency", 1000 }, { "dstype", "OPCUAServer" }, { "conf", new BsonDocument {
            { "collection", "Tank" }, { "columninfo", new BsonArray {
                new BsonDocument { { "name", "Level" }, { "type", "Number" } }, new BsonDocument { { "name", "Running" }, { "type", "bool" } },
                new BsonDocument { { "name", "Batch" }, { "type", "text" } } } } } } });
        f.Db.GetCollection<BsonDocument>("Tank").InsertOne(new BsonDocument { { "Tank_TIMESTAMP_EP", 1 }, { "Level", 5.5 }, { "Running", true }, { "Batch", "B1" } });
        // the program's appSettings with LoadAllCollections=false, in an application domain of their own
        var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = "Metadata.config" };
        AppDomain domain = AppDomain.CreateDomain("metadata", null, setup);
        var runner = (MetadataRunner)domain.CreateInstanceAndUnwrap(typeof(MetadataRunner).Assembly.FullName, typeof(MetadataRunner).FullName);
        Assert.Equal("Tank | Batch:i=12 Level:i=11 Running:i=1 | 5.5", runner.Run(f.Mongo.Port));
    }
}

public class MetadataRunner : MarshalByRefObject
{
    public string Run(int dbPort)
    {
        OPCSampleStandardServer server = MongoFixture.StartService(dbPort);
        NodeId tank = server.NodeManager.Browse(ObjectIds.ObjectsFolder).Single().NodeId;
        string types = string.Join(" ", server.NodeManager.Browse(tank).Cast<BaseDataVariableState>().Select(v => v.DisplayName + ":" + v.DataType).OrderBy(t => t));
        object level = null;
        SpinWait.SpinUntil(() => (level = server.NodeManager.Read(new NodeId("Tank.Level", tank.NamespaceIndex)).Value) != null, 15000);
        return tank.Identifier + " | " + types + " | " + level;
    }
}
