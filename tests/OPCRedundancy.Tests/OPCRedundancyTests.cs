using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DataContractDefinition;
using MonitorNodeDefinition;
using OPCRedundancy;
using OpcNetApi.Simulation;
using Xunit;

// OPCRedundancy's pairs over OPCClassicClient's clients, against the simulated OPC servers of stubs/OpcNetApi on this machine.
public class OPCRedundancyTests
{
    private static readonly string Host = Environment.MachineName;
    private readonly OPCRedundancyAdaptor adaptor = new OPCRedundancyAdaptor(new Logger.Logger("unused", "no-log-config.xml"));

    static OPCRedundancyTests()
    {
        // No wait before subscriptions are replayed on the server that takes over.
        File.WriteAllText(IniSettings.DataSettings.GetSettingPath().Replace('\\', '/'), "[OPCDA]\r\nSubscriptionWaitIntervalafterConnect=0\r\n");
    }

    private OPCRedundancyClassicAdaptor AddPair(string name, string primary, string secondary, string mode)
    {
        Assert.True(adaptor.AddRedundantPair(new AddRedundantPair { RedundantServerName = name, PrimaryServer = primary, SecondaryServer = secondary, ConnectionMode = mode }));
        return adaptor.DicOPCRedundancyClassicAdaptor[name];
    }

    private static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 100 && !condition(); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(condition());
    }

    private static string ActiveServer(OPCRedundancyClassicAdaptor pair)
    {
        return pair.GetActiveOPCClassicAdaptor().OPCClient.OPCServer.Name;
    }

    [Fact]
    public void HotPairFailsOverToTheSecondaryWhenThePrimaryShutsDown()
    {
        var pair = AddPair("Hot", Host + ".OpcSim.DA.1", Host + ".OpcSim.DA.2", "hot");
        try
        {
            Assert.True(adaptor.ConnectServer("Hot"));
            Assert.False(adaptor.AddRedundantPair(new AddRedundantPair { RedundantServerName = "Hot", PrimaryServer = Host + ".OpcSim.DA.2" }));
            Assert.EndsWith("OpcSim.DA.1", ActiveServer(pair));
            adaptor.AddItems("Hot", "Line1", 1000, new List<OPCItem> { new OPCItem { itemPath = "Simulation.Ramp", type = "number" } }, "", "");

            SimulatedHost.DaServer1.Stop();

            WaitFor(() => ActiveServer(pair).EndsWith("OpcSim.DA.2"));
            var line1 = pair.GetActiveOPCClassicAdaptor().OPCClient._DicSubscription.Keys.Single(s => s.Name == "Line1");
            WaitFor(() => line1._OpcClassicMonitoredItemDic.ContainsKey("Simulation.Ramp"));
        }
        finally
        {
            SimulatedHost.DaServer1.Start();
            adaptor.DisconnectAll();
        }
    }

    [Fact]
    public void TriggeredConditionMovesAWarmPairToTheSecondaryWithItsSubscriptions()
    {
        var pair = AddPair("Warm", Host + ".OpcSim.DA.1", Host + ".OpcSim.DA.2", "warm");
        try
        {
            Assert.True(adaptor.ConnectServer("Warm"));
            adaptor.AddItems("Warm", "Line2", 1000, new List<OPCItem> { new OPCItem { itemPath = "Simulation.Sine", type = "number" } }, "", "");
            adaptor.AddTriggers(new TriggerDefinition { redundancypairName = "Warm", tagId = "Static.Int1", triggerType = 1, condition = 2, thresholdValue = "50" });
            Thread.Sleep(1500);
            Assert.EndsWith("OpcSim.DA.1", ActiveServer(pair));

            SimulatedHost.DaServer1.Write("Static.Int1", 60);

            WaitFor(() => ActiveServer(pair).EndsWith("OpcSim.DA.2"));
            WaitFor(() => pair.GetActiveOPCClassicAdaptor().OPCClient._DicSubscription.Keys.Any(s => s.Name == "Line2"));
        }
        finally
        {
            SimulatedHost.DaServer1.Write("Static.Int1", 0);
            adaptor.DisconnectAll();
        }
    }

    [Fact]
    public void TriggerStillFiresAfterAnotherTriggerOnItsTagIsRemoved()
    {
        var pair = AddPair("Shared", Host + ".OpcSim.DA.1", Host + ".OpcSim.DA.2", "warm");
        try
        {
            Assert.True(adaptor.ConnectServer("Shared"));
            adaptor.AddTriggers(new TriggerDefinition { redundancypairName = "Shared", tagId = "Static.Int1", triggerType = 1, condition = 2, thresholdValue = "50" });
            var other = new TriggerDefinition { redundancypairName = "Shared", tagId = "Static.Int1", triggerType = 1, condition = 3, thresholdValue = "100" };
            adaptor.AddTriggers(other);
            adaptor.RemoveTriggers(other);
            Thread.Sleep(1500);

            SimulatedHost.DaServer1.Write("Static.Int1", 60);

            WaitFor(() => ActiveServer(pair).EndsWith("OpcSim.DA.2"));
        }
        finally
        {
            SimulatedHost.DaServer1.Write("Static.Int1", 0);
            adaptor.DisconnectAll();
        }
    }

    [Fact]
    public void AlarmEventsReachThePairOnceWithTheirActiveTime()
    {
        AddPair("Alarms", Host + ".OpcSim.AE.1", "", "hot");
        var events = new List<EventNode>();
        adaptor.OPCAERaised += e => { lock (events) { if (e.SourceID == "Test.Source") events.Add(e); } };
        try
        {
            Assert.True(adaptor.ConnectServer("Alarms"));
            Assert.True(adaptor.ConnectServer("Alarms"));
            var items = new List<OPCItem> { new OPCItem { itemPath = "Message", type = "string" } };
            adaptor.AddItems("Alarms", "AlarmLog", 1000, items, "", "");
            adaptor.AddItems("Alarms", "AlarmLog", 1000, items, "", "");
            DateTime active = new DateTime(2024, 5, 6, 7, 8, 9);

            SimulatedHost.AeServer.Raise(new Opc.Ae.EventNotification { SourceID = "Test.Source", NewState = 3, ActiveTime = active, Time = active.AddMinutes(5), ConditionName = "Level.High", SubConditionName = "HI", Message = "high", Severity = 500, EventType = Opc.Ae.EventType.Condition });

            WaitFor(() => { lock (events) { return events.Count > 0; } });
            Thread.Sleep(300);
            EventNode node = events.Single();
            Assert.Equal(active, node.ActiveTime);
            Assert.Equal(active.AddMinutes(5), node.Time);
            Assert.Equal("LevelHigh", node.ConditionName);
            Assert.Equal("AlarmLog", node.subscriptionName);
            Assert.False(node.IsAcknowledge);
        }
        finally
        {
            adaptor.DisconnectAll();
        }
    }

    [Fact]
    public void ServerNamedByAnIPv4HostConnectsToThatHost()
    {
        AddPair("ByAddress", "127.0.0.1.OpcSim.DA.1", "", "hot");
        try
        {
            Assert.Contains("127.0.0.1.OpcSim.DA.1", adaptor.GetOPCServer("127.0.0.1"));
            Assert.True(adaptor.ConnectServer("ByAddress"));
            Assert.False(adaptor.ConnectServer("NoSuchPair"));
        }
        finally
        {
            adaptor.DisconnectAll();
        }
    }

    [Fact]
    public void BrowsePropertiesGivesTheTypeOfEachKnownItemPath()
    {
        AddPair("Types", Host + ".OpcSim.DA.2", "", "hot");
        try
        {
            Assert.Null(adaptor.BrowseProperties("Types", new List<string> { "Static.Bool1" }));
            Assert.True(adaptor.ConnectServer("Types"));

            BrowsePropertiesResult result = adaptor.BrowseProperties("Types", new List<string> { "Static.Bool1", "Simulation.Time", "Static.Missing", "Static.Float1" });

            Assert.Equal(new[] { "Static.Bool1:bool", "Simulation.Time:time", "Static.Float1:number" }, result.Items.Select(i => i.itemPath + ":" + i.type));
        }
        finally
        {
            adaptor.DisconnectAll();
        }
    }
}
