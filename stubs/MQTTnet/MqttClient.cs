// Stand-in for MQTTnet v3's client (MQTTnet.Client.IMqttClient and its Use...Handler extensions): the members that
// TC_MQTT calls, as a small MQTT 3.1.1 client over TCP, optionally inside TLS. It connects (CONNECT/CONNACK),
// subscribes (SUBSCRIBE/SUBACK), receives PUBLISH packets (acknowledging QoS 1), pings while connected and
// disconnects (DISCONNECT).
using MQTTnet.Client.Options;
using MQTTnet.Client.Subscribing;
using MQTTnet.Exceptions;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MQTTnet.Client
{
    public class MqttClientConnectedEventArgs : EventArgs { }

    public class MqttClientDisconnectedEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }

    public interface IMqttClient : IDisposable
    {
        bool IsConnected { get; }
        Func<MqttClientConnectedEventArgs, Task> ConnectedHandler { get; set; }
        Func<MqttClientDisconnectedEventArgs, Task> DisconnectedHandler { get; set; }
        Action<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceivedHandler { get; set; }
        Task ConnectAsync(IMqttClientOptions options, CancellationToken cancellationToken);
        Task SubscribeAsync(MqttClientSubscribeOptions options);
        Task DisconnectAsync();
    }

    public static class MqttClientExtensions
    {
        public static IMqttClient UseConnectedHandler(this IMqttClient client, Func<MqttClientConnectedEventArgs, Task> handler)
        {
            client.ConnectedHandler = handler;
            return client;
        }

        public static IMqttClient UseDisconnectedHandler(this IMqttClient client, Func<MqttClientDisconnectedEventArgs, Task> handler)
        {
            client.DisconnectedHandler = handler;
            return client;
        }

        public static IMqttClient UseApplicationMessageReceivedHandler(this IMqttClient client, Action<MqttApplicationMessageReceivedEventArgs> handler)
        {
            client.ApplicationMessageReceivedHandler = handler;
            return client;
        }
    }

    class MqttClient : IMqttClient
    {
        const ushort KeepAliveSeconds = 60;
        TcpClient tcp;
        Stream stream;
        Timer pinger;
        readonly object writeLock = new object();
        int lastPacketId;
        TaskCompletionSource<bool> connack;
        readonly ConcurrentDictionary<int, TaskCompletionSource<bool>> subacks = new ConcurrentDictionary<int, TaskCompletionSource<bool>>();

        public bool IsConnected { get; private set; }
        public Func<MqttClientConnectedEventArgs, Task> ConnectedHandler { get; set; }
        public Func<MqttClientDisconnectedEventArgs, Task> DisconnectedHandler { get; set; }
        public Action<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceivedHandler { get; set; }

        public async Task ConnectAsync(IMqttClientOptions options, CancellationToken cancellationToken)
        {
            tcp = new TcpClient();
            await tcp.ConnectAsync(options.Server, options.Port);
            stream = tcp.GetStream();
            if (options.Tls != null && options.Tls.UseTls)
            {
                MqttClientOptionsBuilderTlsParameters tls = options.Tls;
                SslStream ssl = new SslStream(stream, false, (sender, certificate, chain, errors) =>
                    errors == SslPolicyErrors.None || tls.AllowUntrustedCertificates
                    || (tls.IgnoreCertificateChainErrors && errors == SslPolicyErrors.RemoteCertificateChainErrors));
                X509CertificateCollection certificates = new X509CertificateCollection((tls.Certificates ?? Enumerable.Empty<X509Certificate>()).ToArray());
                await ssl.AuthenticateAsClientAsync(options.Server, certificates, tls.SslProtocol, !tls.IgnoreCertificateRevocationErrors);
                stream = ssl;
            }

            // CONNECT: protocol "MQTT" level 4, the flags, the keep-alive, then the client id and the credentials.
            MemoryStream body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4);
            byte flags = (byte)((options.CleanSession ? 0x02 : 0) | (options.Username != null ? 0x80 : 0) | (options.Password != null ? 0x40 : 0));
            body.WriteByte(flags);
            body.WriteByte(KeepAliveSeconds >> 8);
            body.WriteByte(KeepAliveSeconds & 0xFF);
            WriteString(body, options.ClientId ?? "");
            if (options.Username != null)
                WriteString(body, options.Username);
            if (options.Password != null)
                WriteString(body, options.Password);
            connack = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            new Thread(ReadLoop) { IsBackground = true, Name = "MQTT client " + options.ClientId }.Start();
            Send(0x10, body.ToArray());
            using (cancellationToken.Register(() => connack.TrySetCanceled()))
                await connack.Task;
            IsConnected = true;
            pinger = new Timer(_ => { try { Send(0xC0, new byte[0]); } catch (Exception) { } }, null, KeepAliveSeconds * 500, KeepAliveSeconds * 500);
            Func<MqttClientConnectedEventArgs, Task> handler = ConnectedHandler;
            if (handler != null)
                _ = Task.Run(() => handler(new MqttClientConnectedEventArgs()));
        }

        public Task SubscribeAsync(MqttClientSubscribeOptions options)
        {
            int id = NextPacketId();
            MemoryStream body = new MemoryStream();
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)(id & 0xFF));
            foreach (MqttTopicFilter filter in options.TopicFilters)
            {
                WriteString(body, filter.Topic);
                body.WriteByte((byte)filter.QualityOfServiceLevel);
            }
            TaskCompletionSource<bool> suback = subacks[id] = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Send(0x82, body.ToArray());
            return suback.Task;
        }

        public Task DisconnectAsync()
        {
            if (IsConnected)
                Send(0xE0, new byte[0]);
            Close(null);
            return Task.FromResult(0);
        }

        public void Dispose()
        {
            Close(null);
        }

        int NextPacketId()
        {
            return Interlocked.Increment(ref lastPacketId) % 65535 + 1;
        }

        static void WriteString(Stream to, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            to.WriteByte((byte)(bytes.Length >> 8));
            to.WriteByte((byte)(bytes.Length & 0xFF));
            to.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Writes one packet: the type and flags byte, the remaining length (1 to 4 bytes), the body.</summary>
        void Send(byte header, byte[] body)
        {
            MemoryStream packet = new MemoryStream();
            packet.WriteByte(header);
            int length = body.Length;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                packet.WriteByte((byte)(length > 0 ? digit | 0x80 : digit));
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            lock (writeLock)
            {
                stream.Write(packet.ToArray(), 0, (int)packet.Length);
                stream.Flush();
            }
        }

        void ReadLoop()
        {
            Exception failure = null;
            try
            {
                while (true)
                {
                    int header = stream.ReadByte();
                    if (header < 0)
                        throw new IOException("The broker closed the connection.");
                    int length = 0, multiplier = 1, digit;
                    do
                    {
                        digit = stream.ReadByte();
                        if (digit < 0)
                            throw new IOException("The broker closed the connection.");
                        length += (digit & 0x7F) * multiplier;
                        multiplier *= 128;
                    } while ((digit & 0x80) != 0);
                    byte[] body = new byte[length];
                    for (int read = 0; read < length;)
                    {
                        int n = stream.Read(body, read, length - read);
                        if (n <= 0)
                            throw new IOException("The broker closed the connection.");
                        read += n;
                    }
                    Handle(header, body);
                }
            }
            catch (Exception ex)
            {
                failure = ex;
            }
            connack?.TrySetException(failure is MqttProtocolViolationException ? failure : new MqttProtocolViolationException(failure.Message));
            Close(failure);
        }

        void Handle(int header, byte[] body)
        {
            switch (header >> 4)
            {
                case 2: // CONNACK: session present, return code
                    if (body.Length < 2 || body[1] != 0)
                        throw new MqttProtocolViolationException("The broker refused the connection (CONNACK return code " + (body.Length < 2 ? -1 : body[1]) + ").");
                    connack.TrySetResult(true);
                    break;
                case 3: // PUBLISH: topic, packet id when QoS > 0, payload
                    int qos = (header >> 1) & 3;
                    int topicLength = (body[0] << 8) | body[1];
                    string topic = Encoding.UTF8.GetString(body, 2, topicLength);
                    int offset = 2 + topicLength;
                    if (qos > 0)
                    {
                        if (qos == 1)
                            Send(0x40, new[] { body[offset], body[offset + 1] });
                        else
                            Send(0x50, new[] { body[offset], body[offset + 1] });
                        offset += 2;
                    }
                    byte[] payload = new byte[body.Length - offset];
                    Array.Copy(body, offset, payload, 0, payload.Length);
                    ApplicationMessageReceivedHandler?.Invoke(new MqttApplicationMessageReceivedEventArgs(new MqttApplicationMessage { Topic = topic, Payload = payload }));
                    break;
                case 6: // PUBREL of a QoS 2 message: complete it
                    Send(0x70, new[] { body[0], body[1] });
                    break;
                case 9: // SUBACK: packet id, one return code per filter (0x80 = refused)
                    TaskCompletionSource<bool> suback;
                    if (subacks.TryRemove((body[0] << 8) | body[1], out suback))
                    {
                        if (body.Skip(2).Any(code => code == 0x80))
                            suback.TrySetException(new MqttProtocolViolationException("The broker refused a topic filter."));
                        else
                            suback.TrySetResult(true);
                    }
                    break;
            }
        }

        void Close(Exception failure)
        {
            bool wasConnected = IsConnected;
            IsConnected = false;
            pinger?.Dispose();
            pinger = null;
            try { stream?.Dispose(); } catch (Exception) { }
            try { tcp?.Close(); } catch (Exception) { }
            foreach (TaskCompletionSource<bool> pending in subacks.Values)
                pending.TrySetCanceled();
            subacks.Clear();
            Func<MqttClientDisconnectedEventArgs, Task> handler = DisconnectedHandler;
            if (wasConnected && handler != null)
                _ = Task.Run(() => handler(new MqttClientDisconnectedEventArgs { Exception = failure }));
        }
    }
}
