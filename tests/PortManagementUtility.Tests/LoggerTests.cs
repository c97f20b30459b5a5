using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;
using RabbitMQ.Client;
using Xunit;

// Needs a RabbitMQ broker on 127.0.0.1:5672 (guest/guest), which .ci/run starts.
public class LoggerTests
{
    [Fact]
    public void LogRecordsArePublishedAsJsonToTheQueue()
    {
        string queue = "pm025_test_" + Guid.NewGuid().ToString("N");
        var logger = new PortManagementUtility.Logger("PortManagement", "127.0.0.1", queue);

        logger.Warning("PortScanner", "port 36275 in use", new Dictionary<string, object> { { "port", 36275 } });
        logger.Critical("PortScanner", "no free port");

        using (IConnection connection = new ConnectionFactory { HostName = "127.0.0.1" }.CreateConnection())
        using (IModel channel = connection.CreateModel())
        {
            JObject first = Next(channel, queue);
            Assert.Equal(30, (int)first["level"]);
            Assert.Equal("PortManagement", (string)first["module"]);
            Assert.Equal("PortScanner", (string)first["component"]);
            Assert.Equal("port 36275 in use", (string)first["message"]);
            Assert.Equal(36275, (int)first["port"]);
            Assert.True(Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - (long)first["time_EP"]) < 60);
            Assert.Equal(50, (int)Next(channel, queue)["level"]);
            channel.QueueDelete(queue);
        }
    }

    private static JObject Next(IModel channel, string queue)
    {
        for (int i = 0; i < 50; i++)
        {
            BasicGetResult result = channel.BasicGet(queue, true);
            if (result != null)
                return JObject.Parse(Encoding.UTF8.GetString(result.Body.ToArray()));
            System.Threading.Thread.Sleep(100);
        }
        throw new Exception("no message on " + queue);
    }
}
