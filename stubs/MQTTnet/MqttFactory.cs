// Stand-in for MQTTnet v3 (MQTTnet.MqttFactory, MqttApplicationMessage and the received-message event): the members
// that TC_MQTT calls.
using MQTTnet.Client;

namespace MQTTnet
{
    public class MqttFactory
    {
        public IMqttClient CreateMqttClient()
        {
            return new MqttClient();
        }
    }

    /// <summary>A message as the broker delivered it.</summary>
    public class MqttApplicationMessage
    {
        public string Topic { get; set; }
        public byte[] Payload { get; set; }
    }

    public class MqttApplicationMessageReceivedEventArgs : System.EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(MqttApplicationMessage message)
        {
            ApplicationMessage = message;
        }

        public MqttApplicationMessage ApplicationMessage { get; }
    }
}

namespace MQTTnet.Protocol
{
    public enum MqttQualityOfServiceLevel
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2,
    }
}

namespace MQTTnet.Exceptions
{
    /// <summary>The broker or the stream broke the MQTT 3.1.1 rules (a bad packet, a refused connection).</summary>
    public class MqttProtocolViolationException : System.Exception
    {
        public MqttProtocolViolationException(string message) : base(message) { }
    }
}
