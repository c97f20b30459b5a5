// Stand-in for MQTTnet v3's client options (MQTTnet.Client.Options): the builder calls that TC_MQTT makes.
using System.Collections.Generic;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace MQTTnet.Client.Options
{
    public interface IMqttClientOptions
    {
        string ClientId { get; }
        string Server { get; }
        int Port { get; }
        bool CleanSession { get; }
        string Username { get; }
        string Password { get; }
        MqttClientOptionsBuilderTlsParameters Tls { get; }
    }

    class MqttClientOptions : IMqttClientOptions
    {
        public string ClientId { get; set; } = "";
        public string Server { get; set; }
        public int Port { get; set; } = 1883;
        public bool CleanSession { get; set; } = true;
        public string Username { get; set; }
        public string Password { get; set; }
        public MqttClientOptionsBuilderTlsParameters Tls { get; set; }
    }

    public class MqttClientOptionsBuilderTlsParameters
    {
        public bool UseTls { get; set; }
        public IEnumerable<X509Certificate> Certificates { get; set; }
        public SslProtocols SslProtocol { get; set; } = SslProtocols.Tls12;
        public bool AllowUntrustedCertificates { get; set; }
        public bool IgnoreCertificateChainErrors { get; set; }
        public bool IgnoreCertificateRevocationErrors { get; set; }
    }

    public class MqttClientOptionsBuilder
    {
        readonly MqttClientOptions options = new MqttClientOptions();

        public MqttClientOptionsBuilder WithClientId(string clientId)
        {
            options.ClientId = clientId;
            return this;
        }

        /// <summary>The broker's host and port (1883, or 8883 with TLS, when none is given).</summary>
        public MqttClientOptionsBuilder WithTcpServer(string server, int? port = null)
        {
            options.Server = server;
            options.Port = port ?? 0;
            return this;
        }

        public MqttClientOptionsBuilder WithCleanSession(bool value = true)
        {
            options.CleanSession = value;
            return this;
        }

        public MqttClientOptionsBuilder WithCredentials(string username, string password)
        {
            options.Username = username;
            options.Password = password;
            return this;
        }

        public MqttClientOptionsBuilder WithTls(MqttClientOptionsBuilderTlsParameters parameters)
        {
            options.Tls = parameters;
            return this;
        }

        public IMqttClientOptions Build()
        {
            if (options.Port == 0)
                options.Port = options.Tls != null && options.Tls.UseTls ? 8883 : 1883;
            return options;
        }
    }
}
