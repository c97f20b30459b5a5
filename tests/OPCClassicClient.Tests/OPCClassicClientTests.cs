using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DataContractDefinition;
using MonitorNodeDefinition;
using OPCClassicClient;
using OpcNetApi.Simulation;
using Xunit;

// OPCClassicClient's client of one OPC server, found through the server list of this machine (stubs/OpcNetApi).
public class OPCClassicClientTests
{
    private readonly JalvinoOPCClassicClientAdaptor client = new JalvinoOPCClassicClientAdaptor(new Logger.Logger("unused", "no-log-config.xml"));
    private readonly string host = Environment.MachineName;

    private static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
        Assert.True(condition());
    }

    [Fact]
    public void GetOPCServerListsTheServersOfThisMachineAndNoneOfAnUnreachableHost()
    {
        Assert.Equal(new[] { host + ".OpcSim.DA.1", host + ".OpcSim.DA.2", host + ".OpcSim.AE.1" }, client.GetOPCServer(host));
        Assert.Empty(client.GetOPCServer("plc-unreachable"));
        Assert.False(client.ConnectServer("plc-unreachable.OpcSim.DA.1", "plc-unreachable", "Pair"));
    }

    [Fact]
    public void ItemsTheServerRefusesHoldAPlaceholderWhileTheOthersGetValues()
    {
        Assert.True(client.ConnectServer(host + ".OpcSim.DA.1", host, "Pair"));
        try
        {
            Assert.True(client.AddItems("", "Line1", 1000, new List<OPCItem> { new OPCItem { itemPath = "Simulation.Text", type = "string" }, new OPCItem { itemPath = "No.Such.Item", type = "number" }, new OPCItem { itemPath = "Simulation", type = "folder" } }, "", ""));

            var line1 = client.OPCClient._DicSubscription.Keys.Single(s => s.Name == "Line1");
            WaitFor(() => line1._OpcClassicMonitoredItemDic.ContainsKey("Simulation.Text"));
            Assert.StartsWith("Text ", (string)line1._OpcClassicMonitoredItemDic["Simulation.Text"].Value);
            Assert.Equal(0, line1._OpcClassicMonitoredItemDic["No.Such.Item"].Value);
            Assert.False(line1._OpcClassicMonitoredItemDic.ContainsKey("Simulation"));
        }
        finally
        {
            client.DisconnectServer("");
        }
        Assert.False(client.IsServerConnected());
    }

    [Fact]
    public void QualityTriggerFiresOnTheQualityCodeOfTheTriggerTag()
    {
        Assert.True(client.ConnectServer(host + ".OpcSim.DA.2", host, "Pair"));
        try
        {
            var states = new List<bool>();
            client.OPCClient.TriggeredStatusChanged += s => { lock (states) states.Add(s); };
            client.AddTriggers(new TriggerDefinition { tagId = "Simulation.Ramp", triggerType = 0, condition = 1, thresholdValue = "192" });

            client.AddItems("", "DAOPCMongoDBTrigger", 1000, new List<string> { "Simulation.Sine", "Simulation.Ramp" }, "", "");

            WaitFor(() => client.IsConditionTriggered());
            Thread.Sleep(1500);
            lock (states) Assert.Equal(new[] { true }, states);
        }
        finally
        {
            client.DisconnectServer("");
        }
    }

    [Fact]
    public void AlarmItemsAddedWhileTheServerIsDownAreNotReportedAsAdded()
    {
        Assert.True(client.ConnectServer(host + ".OpcSim.AE.1", host, "Pair"));
        SimulatedHost.AeServer.Stop();
        try
        {
            Assert.False(client.AddItems("", "AlarmLog", 1000, new List<string> { "Message" }, "", ""));
        }
        finally
        {
            client.DisconnectAll();
            SimulatedHost.AeServer.Start();
        }
    }

    [Fact]
    public void DisconnectedAlarmClientIsNotReconnectedWhenItsServerReturns()
    {
        Assert.True(client.ConnectServer(host + ".OpcSim.AE.1", host, "Pair"));
        var events = new List<EventNode>();
        client.OPCClient.OPCAERaised += e => { lock (events) events.Add(e); };
        client.AddItems("", "AlarmLog", 1000, new List<string> { "Message" }, "", "");

        // The shutdown starts the ten-second reconnect loop; the pair is disconnected meanwhile.
        SimulatedHost.AeServer.Stop();
        client.DisconnectAll();
        SimulatedHost.AeServer.Start();
        Thread.Sleep(11000);

        SimulatedHost.AeServer.Raise(new Opc.Ae.EventNotification { SourceID = "Test.Source", Message = "after disconnect" });
        Thread.Sleep(300);
        lock (events) Assert.Empty(events);
    }
}
