using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DataContractDefinition;
using Xunit;

public class ContractTests
{
    [Fact]
    public void ServerDefinitionsConfigurationRoundTripsThroughXml()
    {
        var config = new ServerDefinitions();
        var server = new ServerDefinition
        {
            RedundancyPairName = "Pair1", PrimaryServerName = "Kepware.A", SecondaryServerName = "Kepware.B", ConnectionMode = "Hot",
            TriggerDefinitions = new List<TriggerDefinition> { new TriggerDefinition { tagId = "t1", triggerType = 2, thresholdValue = "5.5" } }
        };
        server.LstMonitorNode.Add(new MonitorNodeItem { ItemName = "Tank.Level", SubscriptionInterval = 1000, FirstBoolTag = "Run", condition = true });
        config.LstServerDefinitions.Add(server);

        var serializer = new XmlSerializer(typeof(ServerDefinitions));
        var writer = new StringWriter();
        serializer.Serialize(writer, config);
        string xml = writer.ToString();
        var back = (ServerDefinitions)serializer.Deserialize(new StringReader(xml));

        Assert.Contains("<ServerDefinition>", xml);
        Assert.Contains("<Triggers>", xml);
        Assert.Contains("<MonitorNodeItem>", xml);
        ServerDefinition s = Assert.Single(back.LstServerDefinitions);
        Assert.Equal("Kepware.B", s.SecondaryServerName);
        Assert.Equal("5.5", Assert.Single(s.TriggerDefinitions).thresholdValue);
        MonitorNodeItem node = Assert.Single(s.LstMonitorNode);
        Assert.Equal("Run", node.FirstBoolTag);
        Assert.True(node.condition);
    }

    [Fact]
    public void ContractsCarryOnlyTheirDataMembers()
    {
        var item = new OPCItem { name = "Level", itemPath = "Tank.Level", type = "R4", isadded = true, subscriptionName = "Sub1" };
        var serializer = new DataContractSerializer(typeof(OPCItem));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, item);
        stream.Position = 0;
        var back = (OPCItem)serializer.ReadObject(stream);

        Assert.Equal("Tank.Level", back.itemPath);
        Assert.Equal("R4", back.type);
        Assert.False(back.isadded);
        Assert.Null(back.subscriptionName);
    }
}
