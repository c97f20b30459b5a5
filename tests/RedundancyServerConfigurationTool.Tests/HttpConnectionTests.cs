using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading.Tasks;
using DataContractDefinition;
using RabbitMQ.Client;
using RabbitMQ_JalvinoOPC_Classic_Client;
using RedundancyServerConfigurationTool;
using Xunit;

/// <summary>
/// The OPC Classic client service (LorsaTec) started in this process as its console mode starts it, on 127.0.0.1:29999
/// (App.config), over the simulated OPC servers (stubs/OpcNetApi); the tool's HttpConnection talks to it.
/// </summary>
public class ServiceFixture : IDisposable
{
    public readonly string Bin = Path.GetDirectoryName(typeof(ServiceFixture).Assembly.Location);
    private readonly ServiceBase service = new OPCClassicClientService("RabbitMQ_JalvinoOPC_Classic_Client");

    public ServiceFixture()
    {
        File.Delete(Path.Combine(Bin, "ClientConfiguration.xml"));
        File.WriteAllText(Path.Combine(Bin, "Settings.ini"), "[OPCDA]\r\nSubscriptionWaitIntervalafterConnect=0\r\n");
        typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { new string[0] });
    }

    public void Dispose()
    {
        typeof(ServiceBase).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null);
        using (IConnection connection = new ConnectionFactory { HostName = "127.0.0.1" }.CreateConnection())
            connection.CreateModel().QueueDelete("RedundancyToolTests");
    }
}

public class HttpConnectionTests : IClassFixture<ServiceFixture>
{
    private readonly ServiceFixture service;
    private readonly HttpConnection http = new HttpConnection();
    private readonly string host = Environment.MachineName;

    public HttpConnectionTests(ServiceFixture service)
    {
        this.service = service;
    }

    private void AddAndConnect(string pair)
    {
        Assert.True(http.AddRedundantPair(pair, host + ".OpcSim.DA.1", host + ".OpcSim.DA.2", "HOT"));
        Assert.True(http.ConnectServer(pair));
    }

    [Fact]
    public async Task AddChannelListsComputersAndTheirServers()
    {
        Assert.Contains(host, (await http.GetComputers()).GetComputersResult);
        Assert.Equal(new[] { host + ".OpcSim.DA.1", host + ".OpcSim.DA.2", host + ".OpcSim.AE.1" }, await http.GetServers(host));
        Assert.False(http.AddRedundantPair("NoPrimary", "", "", "HOT"));
    }

    [Fact]
    public async Task ConnectAndBrowseTheTree()
    {
        Assert.False(http.ConnectServer("NoSuchPair"));
        AddAndConnect("Pumpe Süd");

        ListOPCItems root = await http.GetBrowseTags("Pumpe Süd", "", 1);
        ListOPCItems folder = await http.GetBrowseTags("Pumpe Süd", "Static", 1);

        Assert.Equal("Pumpe Süd", root.RedundancyPairName);
        Assert.Equal(new[] { "Simulation:folder", "Static:folder" }, root.Items.Select(i => i.itemPath + ":" + i.type));
        Assert.Equal(new[] { "Static.Bool1:bool", "Static.Int1:number", "Static.Float1:number", "Static.String1:string" }, folder.Items.Select(i => i.itemPath + ":" + i.type));
    }

    [Fact]
    public async Task AddItemsAndTriggerAreSaved()
    {
        AddAndConnect("SavePair");
        List<OPCItem> items = (await http.GetBrowseTags("SavePair", "Simulation", 1)).Items.Take(2).ToList();

        Assert.True(http.AddOPCItems("SavePair", "SaveLine", 1000, items, "", "", true));
        http.Addtriggers(new TriggerDefinition { redundancypairName = "SavePair", tagId = "Static.Int1", triggerType = 0, condition = 2, thresholdValue = "900" });
        http.SaveConfiguration();

        string saved = File.ReadAllText(Path.Combine(service.Bin, "ClientConfiguration.xml"));
        Assert.Contains("<RedundancyPairName>SavePair</RedundancyPairName>", saved);
        Assert.Contains("<SubscriptionName>SaveLine</SubscriptionName>", saved);
        Assert.Contains("<ItemName>" + items[1].itemPath + "</ItemName>", saved);
        Assert.Contains("<thresholdValue>900</thresholdValue>", saved);
    }

    [Fact]
    public async Task UpdateDataTypesGivesTheTypesOfTheTags()
    {
        AddAndConnect("TypesPair");
        BrowsePropertiesResult reply = await http.GetTagProperties(new BrowseProperties { redundancyPairName = "TypesPair", itemPath = new List<string> { "Simulation.Time", "Static.Bool1" } });
        Assert.Equal(new[] { "Simulation.Time:time", "Static.Bool1:bool" }, reply.Items.Select(i => i.itemPath + ":" + i.type));
    }

    [Fact]
    public void DeleteSubscriptionDisconnectAndRemoveChannel()
    {
        AddAndConnect("GonePair");
        Assert.True(http.AddOPCItems("GonePair", "GoneLine", 1000, new List<OPCItem> { new OPCItem { name = "Ramp", itemPath = "Simulation.Ramp", type = "number" } }, "", "", true));

        Assert.True(http.DeleteSubscription("GonePair", "GoneLine"));
        Assert.True(http.DisConnectServer("GonePair"));
        Assert.True(http.RemoveRedundantPair("GonePair"));
        Assert.False(http.RemoveRedundantPair("GonePair"));
    }
}
