// Stand-in for MQTTnet v3's subscribe options (MQTTnet.Client.Subscribing): the builder calls that TC_MQTT makes.
using MQTTnet.Protocol;
using System.Collections.Generic;

namespace MQTTnet.Client.Subscribing
{
    public class MqttTopicFilter
    {
        public string Topic { get; set; }
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
    }

    public class MqttClientSubscribeOptions
    {
        public List<MqttTopicFilter> TopicFilters { get; } = new List<MqttTopicFilter>();
    }

    public class MqttClientSubscribeOptionsBuilder
    {
        readonly MqttClientSubscribeOptions options = new MqttClientSubscribeOptions();

        public MqttClientSubscribeOptionsBuilder WithTopicFilter(string topic, MqttQualityOfServiceLevel qualityOfServiceLevel = MqttQualityOfServiceLevel.AtMostOnce)
        {
            options.TopicFilters.Add(new MqttTopicFilter { Topic = topic, QualityOfServiceLevel = qualityOfServiceLevel });
            return this;
        }

        public MqttClientSubscribeOptions Build()
        {
            return options;
        }
    }
}
