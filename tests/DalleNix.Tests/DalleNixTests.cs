using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Win32;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;
using Settings = DalleNix.Properties.Settings;

// The service manager's timer passes through its own class, against the MongoDB stand-in, on a machine
// laid out in a temporary folder: a private Mono registry (MONO_REGISTRY_PATH) holds the variables the
// installer sets, and no licence.
public class DalleNixTests : IClassFixture<DalleNixTests.Machine>
{
    static readonly string Root = Path.Combine(Path.GetTempPath(), "DalleNix.Tests." + Guid.NewGuid().ToString("N"));
    readonly Machine machine;

    public DalleNixTests(Machine machine)
    {
        this.machine = machine;
    }

    public class Machine : IDisposable
    {
        public readonly MongoServer.Server Mongo;
        public readonly DalleNix.DalleNix Service;
        public readonly IMongoDatabase Db;

        public Machine()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("Temp", Directory.CreateDirectory(Path.Combine(Root, "temp")).FullName);
            using (RegistryKey env = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment"))
            {
                env.SetValue("IA_PATH", Path.Combine(Root, "ia"));
                env.SetValue("IA_INSTALL_PATH", Directory.CreateDirectory(Path.Combine(Root, "ia", "Core")).FullName);
                env.SetValue("IA_BRAND_NAME", "Jalvino");
            }
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using (RegistryKey vars = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalvino\Vars"))
                vars.SetValue("DB_PORT", port.ToString());
            Mongo = new MongoServer.Server(port);
            Mongo.AddUser("<DB_USER>", "<DB_PASSWORD>");
            Mongo.Start();
            Service = new DalleNix.DalleNix();
            Db = new MongoClient($"mongodb://<DB_USER>:<DB_PASSWORD>@127.0.0.1:{port}/analyse_db").GetDatabase("analyse_db");
        }

        public void Dispose()
        {
            Service.Dispose();
            Mongo.Stop();
            Directory.Delete(Root, true);
        }
    }

    static string ServiceLog => File.ReadAllText(DalleNix.DalleNix.logfilePath);

    [Fact]
    public async Task TimerPassWithoutLicenceRecordsItAsExpiredAndCleansMongoLogs()
    {
        string logs = Directory.CreateDirectory(Path.Combine(Root, "mongolog")).FullName;
        File.WriteAllText(Path.Combine(logs, "mongod.log"), "live");
        File.WriteAllText(Path.Combine(logs, "mongod.log.2024-06-01T00-00-00"), "rotated");
        Settings.Default.MongoLogFileLocation = logs;
        Settings.Default.FileDelectionInterval = "every pass";
        Settings.Default.ApacheLogFile = Path.Combine(Root, "apache-error.log");
        // The service definitions the package lays down, encrypted as the service reads them.
        File.WriteAllText(Path.Combine(DalleNix.DalleNix.INSTALLDIR, "cfg"), machine.Service.Encrypt("[Web Server]\r\nservice_name=IA_Webserver\r\n"));

        await machine.Service.OnTimer(null, null);

        var licence = machine.Db.GetCollection<BsonDocument>("configurations").Find(new BsonDocument("key", "license_config")).Single();
        Assert.Equal(machine.Service.Encrypt("true"), licence["License_Expired"].AsString);
        Assert.Equal(machine.Service.Encrypt("false"), licence["isallowedtologin"].AsString);
        Assert.Equal(new[] { "mongod.log" }, Directory.GetFiles(logs).Select(Path.GetFileName));
    }

    [Fact]
    public void ConfiguredTagsAboveTheLicensedLimitAreRecorded()
    {
        var metadatas = machine.Db.GetCollection<BsonDocument>("metadatas");
        var configurations = machine.Db.GetCollection<BsonDocument>("configurations");
        metadatas.InsertMany(new[]
        {
            BsonDocument.Parse("{ dstype: 'OPC-UA', conf: { columninfo: [ { name: 't1', connection_name: 'c1' }, { name: 't2', connection_name: 'c1' }, { name: 't2', connection_name: 'c1' } ] } }"),
            BsonDocument.Parse("{ dstype: 'modbus', conf: { columninfo: [ { name: 'a' }, { name: 'b', license_type: 'jalvino_internal' } ] } }"),
            BsonDocument.Parse("{ dstype: 'demo', conf: { columninfo: [ { name: 'x' } ] } }"),
        });
        configurations.InsertOne(new BsonDocument { { "key", "tag_limit" }, { "limit_exceeded", "0" } });

        try
        {
            typeof(DalleNix.DalleNix).GetMethod("CheckUpdateTagsCount", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(machine.Service, new object[] { null, null });
        }
        catch (TargetInvocationException)
        {
            // With no licence the print option that follows cannot be read; the tag record is written before.
        }

        var record = configurations.Find(new BsonDocument("key", "tag_limit")).Single();
        Assert.Equal(3, record["utc"].ToInt32());   // t1, t2 of c1 and a
        Assert.Equal(0, record["ltc"].ToInt32());   // no licensed tags
        Assert.NotEqual("0", record["limit_exceeded"].AsString);
    }

    [Fact]
    public void RabbitMqSetupMarkedDoneInTheRegistryIsNotRepeated()
    {
        using (RegistryKey mark = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalvino\rabbit_setup"))
            mark.SetValue("", "true");

        var setup = (Task)typeof(DalleNix.DalleNix).GetMethod("SetupRabbitMQPluginsAndUser", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(machine.Service, null);
        setup.Wait();

        Assert.Contains("RabbitMQ already configured. Skipping setup.", ServiceLog);
    }
}
