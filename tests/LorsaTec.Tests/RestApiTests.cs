using System;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;
using OpcNetApi.Simulation;
using Xunit;

// The REST API of LorsaTec through its running service, against the simulated OPC servers and RabbitMQ.
[Collection("service")]
public class RestApiTests
{
    private readonly ServiceFixture service;
    private readonly string host = ServiceFixture.Host;

    public RestApiTests(ServiceFixture service)
    {
        this.service = service;
    }

    [Fact]
    public void GetComputersListsThisMachineInTheWrappedReply()
    {
        JObject reply = JObject.Parse(service.Get(ServiceFixture.Rest + "GetComputers/"));
        Assert.Contains(host, reply["GetComputersResult"].Values<string>());
    }

    [Fact]
    public void GetOPCServerListsTheServersOfAHost()
    {
        var servers = JArray.Parse(service.Post(ServiceFixture.Rest + "GetOPCServer", "{\"host\":\"localhost\"}")).Values<string>().ToList();
        Assert.Equal(new[] { host + ".OpcSim.DA.1", host + ".OpcSim.DA.2", host + ".OpcSim.AE.1" }, servers);
        Assert.Equal("[]", service.Post(ServiceFixture.Rest + "GetOPCServer", "{\"host\":\"\"}"));
    }

    [Fact]
    public void AddRedundantPairConnectAndBrowseTheTree()
    {
        Assert.Equal("false", service.Post(ServiceFixture.Pairs + "AddRedundantPair", "{\"RedundantServerName\":\"NoPrimary\",\"PrimaryServer\":\"\"}"));
        service.AddPair("BrowsePair", host + ".OpcSim.DA.1", host + ".OpcSim.DA.2");

        JObject root = JObject.Parse(service.Post(ServiceFixture.Rest + "Browse", "{\"redundancyPairName\":\"BrowsePair\",\"itemPath\":\"\",\"browseType\":1}"));
        JObject folder = JObject.Parse(service.Post(ServiceFixture.Rest + "Browse", "{\"redundancyPairName\":\"BrowsePair\",\"itemPath\":\"Static\",\"browseType\":1}"));

        Assert.Equal("BrowsePair", (string)root["RedundancyPairName"]);
        Assert.Equal(new[] { "Simulation:folder", "Static:folder" }, root["Items"].Select(i => (string)i["itemPath"] + ":" + (string)i["type"]));
        Assert.Equal(new[] { "Static.Bool1:bool", "Static.Int1:number", "Static.Float1:number", "Static.String1:string" }, folder["Items"].Select(i => (string)i["itemPath"] + ":" + (string)i["type"]));
    }

    [Fact]
    public void BrowseTagsGivesTheTypesOfTheItemPaths()
    {
        service.AddPair("TagsPair", host + ".OpcSim.DA.2");
        JObject reply = JObject.Parse(service.Post(ServiceFixture.Rest + "Browse_Tags", "{\"redundancyPairName\":\"TagsPair\",\"itemPath\":[\"Simulation.Time\",\"Static.Bool1\"]}"));
        Assert.Equal(new[] { "Simulation.Time:time", "Static.Bool1:bool" }, reply["Items"].Select(i => (string)i["itemPath"] + ":" + (string)i["type"]));
    }

    [Fact]
    public void AddedItemsArriveOnTheQueueEverySecond()
    {
        service.AddPair("DataPair", host + ".OpcSim.DA.1", host + ".OpcSim.DA.2");
        Assert.Equal("true", service.AddItems("DataPair", "DataLine", new[] { "Simulation.Ramp", "Simulation.Text" }));

        JObject first = service.WaitForMessage("DataLine");
        JObject next = service.WaitForMessage("DataLine", m => (double)m["data"]["DataLine_TIMESTAMP_EP"] > (double)first["data"]["DataLine_TIMESTAMP_EP"]);

        Assert.Equal(JTokenType.Integer, first["data"]["Simulation.Ramp"].Type);
        Assert.StartsWith("Text ", (string)next["data"]["Simulation.Text"]);
        Assert.Equal(host + ".OpcSim.DA.1", (string)next["data"]["ServerName"]);
        Assert.NotNull(service.WaitForMessage("OPC MetaData", m => (string)m["data"]["RedundancyPairName"] == "DataPair"));
    }

    [Fact]
    public void ItemsOfAHalfSecondSubscriptionArriveOnTheQueue()
    {
        service.AddPair("HalfPair", host + ".OpcSim.DA.1");
        Assert.Equal("true", service.Post(ServiceFixture.Rest + "AddOPCItems", "{\"redundancyPairName\":\"HalfPair\",\"SubscriptionName\":\"HalfLine\",\"subscriptionInterval\":500,\"Items\":[{\"name\":\"Ramp\",\"itemPath\":\"Simulation.Ramp\",\"type\":\"number\"}],\"FirstBoolTag\":\"\",\"SecondBoolTag\":\"\",\"Condition\":false}"));

        Assert.NotNull(service.WaitForMessage("HalfLine"));
    }

    [Fact]
    public void FirstBoolTagLetsOneRowOutWhenItTurnsTrue()
    {
        service.AddPair("GatePair", host + ".OpcSim.DA.2");
        Assert.Equal("true", service.AddItems("GatePair", "GateLine", new[] { "Simulation.Ramp" }, "Static.Bool1", true));
        Thread.Sleep(3000);
        Assert.Empty(service.MessagesOf("GateLine"));

        SimulatedHost.DaServer2.Write("Static.Bool1", true);
        try
        {
            Assert.NotNull(service.WaitForMessage("GateLine"));
            Thread.Sleep(3000);
            Assert.Single(service.MessagesOf("GateLine"));
        }
        finally
        {
            SimulatedHost.DaServer2.Write("Static.Bool1", false);
        }
    }

    [Fact]
    public void RemoveItemsLeavesTheOthersOnTheQueue()
    {
        service.AddPair("RemovePair", host + ".OpcSim.DA.1");
        service.AddItems("RemovePair", "RemoveLine", new[] { "Simulation.Ramp", "Simulation.Sine" });
        Assert.NotNull(service.WaitForMessage("RemoveLine", m => m["data"]["Simulation.Sine"] != null));

        Assert.Equal("true", service.Post(ServiceFixture.Rest + "RemoveItems", "{\"RedundantServerName\":\"RemovePair\",\"SubscriptionName\":\"RemoveLine\",\"Items\":[{\"name\":\"Sine\",\"itemPath\":\"Simulation.Sine\",\"type\":\"number\"}]}"));
        Thread.Sleep(1500);

        JObject after = service.WaitForMessage("RemoveLine");
        Assert.NotNull(after["data"]["Simulation.Ramp"]);
        Assert.Null(after["data"]["Simulation.Sine"]);
    }

    [Fact]
    public void DeleteSubscriptionStopsItsMessages()
    {
        service.AddPair("DeletePair", host + ".OpcSim.DA.2");
        service.AddItems("DeletePair", "DeleteLine", new[] { "Simulation.Random" });
        Assert.NotNull(service.WaitForMessage("DeleteLine"));

        Assert.Equal("true", service.Post(ServiceFixture.Rest + "DeleteSubscription", "{\"RedundantServerName\":\"DeletePair\",\"SubscriptionName\":\"DeleteLine\"}"));
        Thread.Sleep(1500);

        Assert.Null(service.WaitForMessage("DeleteLine", null, 3));
    }

    [Fact]
    public void DeleteSubscriptionLeavesTheSameNamedSubscriptionOfAnotherPair()
    {
        service.AddPair("SameNameA", host + ".OpcSim.DA.1");
        service.AddPair("SameNameB", host + ".OpcSim.DA.2");
        service.AddItems("SameNameA", "SameLine", new[] { "Simulation.Random" });
        service.AddItems("SameNameB", "SameLine", new[] { "Simulation.Random" });
        Assert.NotNull(service.WaitForMessage("SameLine", m => (string)m["data"]["ServerName"] == host + ".OpcSim.DA.2"));

        Assert.Equal("true", service.Post(ServiceFixture.Rest + "DeleteSubscription", "{\"RedundantServerName\":\"SameNameA\",\"SubscriptionName\":\"SameLine\"}"));
        Thread.Sleep(1500);

        Assert.NotNull(service.WaitForMessage("SameLine", m => (string)m["data"]["ServerName"] == host + ".OpcSim.DA.2", 3));
    }

    [Fact]
    public void DisconnectServerEndsBrowsingOfThePair()
    {
        service.AddPair("DisconnectPair", host + ".OpcSim.DA.1");
        Assert.Equal("false", service.Post(ServiceFixture.Rest + "DisconnectServer", "{\"redundancyServerName\":\"\"}"));

        Assert.Equal("true", service.Post(ServiceFixture.Rest + "DisconnectServer", "{\"redundancyServerName\":\"DisconnectPair\"}"));

        Assert.Empty(JObject.Parse(service.Post(ServiceFixture.Rest + "Browse", "{\"redundancyPairName\":\"DisconnectPair\",\"itemPath\":\"\",\"browseType\":1}"))["Items"]);
    }

    [Fact]
    public void SaveConfigurationWritesThePairsTheirItemsAndTriggers()
    {
        service.AddPair("SavePair", host + ".OpcSim.DA.1", host + ".OpcSim.DA.2");
        service.AddItems("SavePair", "SaveLine", new[] { "Simulation.Ramp" });
        Assert.Equal("false", service.Post(ServiceFixture.Rest + "AddTriggers", "{\"redundancypairName\":\"SavePair\",\"tagId\":\"Static.Int1\",\"triggerType\":1,\"condition\":2,\"thresholdValue\":\"\"}"));
        Assert.Equal("true", service.Post(ServiceFixture.Rest + "AddTriggers", "{\"redundancypairName\":\"SavePair\",\"tagId\":\"Static.Int1\",\"triggerType\":1,\"condition\":2,\"thresholdValue\":\"900\"}"));

        string saved = service.SavedConfiguration();

        Assert.Contains("<RedundancyPairName>SavePair</RedundancyPairName>", saved);
        Assert.Contains("<ItemName>Simulation.Ramp</ItemName>", saved);
        Assert.Contains("<SubscriptionName>SaveLine</SubscriptionName>", saved);
        Assert.Contains("<thresholdValue>900</thresholdValue>", saved);
        Assert.DoesNotContain("DAOPCMongoDBTrigger", saved);
    }

    [Fact]
    public void RemoveTriggersDropsTheTriggerFromTheConfiguration()
    {
        service.AddPair("TriggerPair", host + ".OpcSim.DA.2");
        service.Post(ServiceFixture.Rest + "AddTriggers", "{\"redundancypairName\":\"TriggerPair\",\"tagId\":\"Static.Float1\",\"triggerType\":0,\"condition\":1,\"thresholdValue\":\"0\"}");
        Assert.Contains("<tagId>Static.Float1</tagId>", service.SavedConfiguration());

        Assert.Equal("true", service.Post(ServiceFixture.Rest + "RemoveTriggers", "{\"redundancypairName\":\"TriggerPair\",\"tagId\":\"Static.Float1\",\"triggerType\":0,\"condition\":1,\"thresholdValue\":\"0\"}"));

        Assert.DoesNotContain("<tagId>Static.Float1</tagId>", service.SavedConfiguration());
    }

    [Fact]
    public void ChangeFailOverModeIsSavedWithThePair()
    {
        service.AddPair("ModePair", host + ".OpcSim.DA.1", host + ".OpcSim.DA.2");
        Assert.Equal("false", service.Post(ServiceFixture.Pairs + "ChangeFailOverMode", "{\"failovermode\":\"\",\"redundantpairname\":\"ModePair\"}"));

        Assert.Equal("true", service.Post(ServiceFixture.Pairs + "ChangeFailOverMode", "{\"failovermode\":\"cold\",\"redundantpairname\":\"ModePair\"}"));

        Assert.Contains("<RedundancyPairName>ModePair</RedundancyPairName>\n    <PrimaryServerName>" + host + ".OpcSim.DA.1</PrimaryServerName>\n    <SecondaryServerName>" + host + ".OpcSim.DA.2</SecondaryServerName>\n    <ConnectionMode>cold</ConnectionMode>", service.SavedConfiguration().Replace("\r\n", "\n"));
    }

    [Fact]
    public void RemoveRedundantPairTakesItOutOfTheConfiguration()
    {
        service.AddPair("GonePair", host + ".OpcSim.DA.2");
        Assert.Contains("GonePair", service.SavedConfiguration());

        Assert.Equal("true", service.Post(ServiceFixture.Pairs + "RemoveRedundantPair", "{\"RedundantServerName\":\"GonePair\"}"));

        Assert.Equal("false", service.Post(ServiceFixture.Pairs + "RemoveRedundantPair", "{\"RedundantServerName\":\"GonePair\"}"));
        Assert.DoesNotContain("GonePair", service.SavedConfiguration());
    }

    [Fact]
    public void AlarmEventsArriveOnTheQueue()
    {
        service.AddPair("AlarmPair", host + ".OpcSim.AE.1");
        Assert.Equal("true", service.AddItems("AlarmPair", "AlarmLog", new[] { "Message" }));

        SimulatedHost.AeServer.Raise(new Opc.Ae.EventNotification { SourceID = "Test.Tank9", NewState = 7, ActiveTime = DateTime.Now, Time = DateTime.Now, ConditionName = "Level.Low", SubConditionName = "LO", Message = "Tank9 level low", Severity = 300, EventType = Opc.Ae.EventType.Condition });

        // Raise publishes the event on this thread, so it can reach the test's consumer before the wait begins.
        JObject alarm = service.WaitForMessage("AlarmLog", m => (string)m["data"]["SourceID"] == "Test.Tank9", 15, true);
        Assert.NotNull(alarm);
        Assert.Equal("Tank9 level low", (string)alarm["data"]["Message"]);
        Assert.Equal("LevelLow", (string)alarm["data"]["ConditionName"]);
        Assert.True((bool)alarm["data"]["IsAcknowledge"]);
    }

    [Fact]
    public void PairsOfClientConfigurationXmlAreConnectedAtStart()
    {
        Assert.NotEmpty(JObject.Parse(service.Post(ServiceFixture.Rest + "Browse", "{\"redundancyPairName\":\"FromXml\",\"itemPath\":\"\",\"browseType\":1}"))["Items"]);
        Assert.Equal(JTokenType.Boolean, service.WaitForMessage("XmlLine")["data"]["Simulation.Toggle"].Type);
    }

    [Fact]
    public void MalformedRequestsGetAnErrorReply()
    {
        var unknown = Assert.Throws<WebException>(() => service.Post(ServiceFixture.Rest + "NoSuchOperation", "{}"));
        Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)unknown.Response).StatusCode);
        var nullBody = Assert.Throws<WebException>(() => service.Post(ServiceFixture.Rest + "DeleteSubscription", "null"));
        Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)nullBody.Response).StatusCode);
    }
}
