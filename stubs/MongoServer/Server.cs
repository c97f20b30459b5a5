// Stands in for a MongoDB server: accepts driver connections on 127.0.0.1 and frames the wire protocol
// (OP_QUERY for the hello/isMaster handshake, OP_MSG for every other command, OP_REPLY/OP_MSG answers).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoServer
{
    public class Server : IDisposable
    {
        const int OpReply = 1, OpQuery = 2004, OpMsg = 2013;

        readonly int requestedPort;
        readonly Commands commands = new Commands();
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;
        volatile bool running;
        int nextRequestId, nextConnectionId;

        public Server(int port)
        {
            requestedPort = port;
            Port = port;
        }

        /// <summary>The port listened on; with port 0 it is the one picked at Start.</summary>
        public int Port { get; private set; }

        /// <summary>Adds a user for SCRAM-SHA-1/SCRAM-SHA-256 login (any authentication database);
        /// once a user exists, commands other than the handshake need a login.</summary>
        public void AddUser(string user, string password)
        {
            lock (commands) commands.Users[user] = password;
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, requestedPort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            new Thread(AcceptLoop) { IsBackground = true, Name = "MongoServer accept" }.Start();
        }

        public void Stop()
        {
            if (!running) return;
            running = false;
            listener.Stop();
            lock (clients)
            {
                foreach (var client in clients) client.Close();
                clients.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; } // the listener was stopped
                lock (clients) clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true, Name = "MongoServer connection" }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            var session = new Session { ConnectionId = Interlocked.Increment(ref nextConnectionId) };
            try
            {
                client.NoDelay = true;
                var stream = client.GetStream();
                while (running)
                {
                    byte[] header = ReadExactly(stream, 16);
                    if (header == null) break;
                    int length = BitConverter.ToInt32(header, 0);
                    int requestId = BitConverter.ToInt32(header, 4);
                    int opCode = BitConverter.ToInt32(header, 12);
                    byte[] body = ReadExactly(stream, length - 16);
                    if (body == null) break;
                    byte[] reply = Handle(session, requestId, opCode, body);
                    if (reply != null) stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception) { } // a closed socket or a message the server cannot read ends the connection
            finally
            {
                client.Close();
                lock (clients) clients.Remove(client);
            }
        }

        byte[] Handle(Session session, int requestId, int opCode, byte[] body)
        {
            if (opCode == OpQuery)
            {
                // flags, fullCollectionName ("db.$cmd"), numberToSkip, numberToReturn, query document
                int pos = 4;
                string ns = ReadCString(body, ref pos);
                pos += 8;
                BsonDocument query = ReadDocument(body, ref pos);
                if (query.Contains("$query")) query = query["$query"].AsBsonDocument;
                int dot = ns.IndexOf('.');
                BsonDocument result = commands.Run(session, dot < 0 ? ns : ns.Substring(0, dot), query);
                var payload = new MemoryStream();
                var w = new BinaryWriter(payload);
                w.Write(0);      // responseFlags
                w.Write(0L);     // cursorID
                w.Write(0);      // startingFrom
                w.Write(1);      // numberReturned
                w.Write(result.ToBson());
                return Frame(requestId, OpReply, payload.ToArray());
            }
            if (opCode == OpMsg)
            {
                uint flags = BitConverter.ToUInt32(body, 0);
                int end = body.Length - ((flags & 1) != 0 ? 4 : 0); // checksumPresent
                int pos = 4;
                BsonDocument command = null;
                var sequences = new List<KeyValuePair<string, BsonArray>>();
                while (pos < end)
                {
                    byte kind = body[pos++];
                    if (kind == 0)
                    {
                        command = ReadDocument(body, ref pos);
                    }
                    else if (kind == 1)
                    {
                        int start = pos, size = BitConverter.ToInt32(body, pos);
                        pos += 4;
                        string identifier = ReadCString(body, ref pos);
                        var docs = new BsonArray();
                        while (pos < start + size) docs.Add(ReadDocument(body, ref pos));
                        sequences.Add(new KeyValuePair<string, BsonArray>(identifier, docs));
                    }
                    else throw new IOException("unknown OP_MSG section kind " + kind);
                }
                foreach (var sequence in sequences) command[sequence.Key] = sequence.Value;
                string db = command.Contains("$db") ? command["$db"].AsString : "admin";
                BsonDocument result = commands.Run(session, db, command);
                if ((flags & 2) != 0) return null; // moreToCome: the client wants no answer
                var payload = new MemoryStream();
                var w = new BinaryWriter(payload);
                w.Write(0u);
                w.Write((byte)0);
                w.Write(result.ToBson());
                return Frame(requestId, OpMsg, payload.ToArray());
            }
            throw new IOException("unsupported opcode " + opCode);
        }

        byte[] Frame(int responseTo, int opCode, byte[] payload)
        {
            var message = new MemoryStream();
            var w = new BinaryWriter(message);
            w.Write(16 + payload.Length);
            w.Write(Interlocked.Increment(ref nextRequestId));
            w.Write(responseTo);
            w.Write(opCode);
            w.Write(payload);
            return message.ToArray();
        }

        static BsonDocument ReadDocument(byte[] buffer, ref int pos)
        {
            int size = BitConverter.ToInt32(buffer, pos);
            BsonDocument doc;
            using (var stream = new MemoryStream(buffer, pos, size))
                doc = BsonSerializer.Deserialize<BsonDocument>(stream);
            pos += size;
            return doc;
        }

        static string ReadCString(byte[] buffer, ref int pos)
        {
            int end = Array.IndexOf(buffer, (byte)0, pos);
            string s = Encoding.UTF8.GetString(buffer, pos, end - pos);
            pos = end + 1;
            return s;
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            if (count < 0) throw new IOException("bad message length");
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }
    }

    /// <summary>What the server keeps per connection: its id and its login.</summary>
    class Session
    {
        public int ConnectionId;
        public bool Authenticated;
        public Scram Conversation;
    }
}
