/*
 * Publishes JSON messages to one durable RabbitMQ queue and reads channel metadata from a MongoDB
 * database, keeping each connection's health in flags that the public methods check. Initialize
 * must be called first: it stores the broker settings, and if connecting fails, or the connection
 * later shuts down, a background task runs ReInitialize, which retries every ten seconds until it
 * connects or Disconnect is called. InitializeMongoDB stores its settings separately, and the
 * Mongo flag turns true only when the driver's cluster-description event reports Connected.
 * GetmetaData turns the "metadatas" documents into ServerDefinitions grouped by channel name.
 * PushData and PushEventData publish only while the broker flags say the connection is usable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DataContractDefinition;
using Logger;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Core.Clusters;
using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace RabbitMessageQueueService
{
    /// <summary>
    /// Connection state is held in plain fields shared between caller threads, the reconnect task
    /// and RabbitMQ event callbacks, with no locking.
    /// </summary>
    public class RabbitMQService
    {
        private MongoServer _Server;
        private MongoClient client;
        private ConnectionFactory factory;
        private IConnection connection;
        private IModel channel;

        public ILogger _Log { get; set; }

        private string mongoDB_DBName { get; set; }
        private string mongoDB_IPAddress { get; set; }
        private string mongoDB_UserName { get; set; }
        private string mongoDB_Password { get; set; }

        /// <summary>
        /// Set by InitializeMongoDB or ReInitializeMongoDB; GetmetaData reads it only after the
        /// cluster event has marked MongoDB as connected.
        /// </summary>
        private IMongoDatabase db = null;
        /// <summary>
        /// True only after a successful connect or reconnect; set false by the shutdown handler and
        /// by failed attempts, and checked before every publish.
        /// </summary>
        private bool _IsInitialize = false;
        /// <summary>
        /// Written only by Cluster_DescriptionChanged (true or false) and by the Mongo catch blocks
        /// (false), so a freshly built client reads as disconnected until the driver raises its
        /// first description change.
        /// </summary>
        private bool _IsMongoDBInitialize = false;
        /// <summary>
        /// Unix epoch reference used by DateTimeToEpoch.
        /// </summary>
        private DateTime epoch = new DateTime(1970, 1, 1);
        private string _hostName = string.Empty;
        private string _username = string.Empty;
        private string _Password = string.Empty;
        private string _queueName = string.Empty;
        /// <summary>
        /// Mirrors the broker's blocked and unblocked notifications; while true, publishes are
        /// refused.
        /// </summary>
        private bool connectionBlocked = false;
        /// <summary>
        /// Set by Disconnect so that the reconnect loop stops and a shutdown raised by closing does
        /// not start a new connection cycle.
        /// </summary>
        private bool IsDisconnect = false;
        /// <summary>
        /// Stops a second ReInitialize run from starting while one is still looping.
        /// </summary>
        private bool IsReInitializeinProgress = false;
        /// <summary>
        /// Backlog drained oldest-first by ReInitialize after a reconnect; AddMessage caps its
        /// size.
        /// </summary>
        private List<byte[]> Messages = new List<byte[]>();

        public RabbitMQService(ILogger logger)
        {
            _Log = logger;
        }

        /// <summary>
        /// Runs on a background task and loops until a connection, channel and queue declaration
        /// all succeed, or until IsDisconnect is set; each failed attempt disposes the partial
        /// connection and waits 10 seconds before the next try.
        /// </summary>
        private void ReInitialize()
        {
            if (IsReInitializeinProgress)
            {
                return;
            }

            // Set before the loop so that shutdown events raised while reconnecting return early
            // instead of starting parallel loops.
            IsReInitializeinProgress = true;

            while (!IsDisconnect)
            {
                try
                {
                    // Built from the settings that Initialize saved, so a reconnect uses exactly
                    // the original host and credentials.
                    factory = new ConnectionFactory() { HostName = _hostName, UserName = _username, Password = _Password };
                    // A zero heartbeat asks the RabbitMQ client not to negotiate heartbeats, so a
                    // dead peer is found through socket errors rather than heartbeat timeouts.
                    factory.RequestedHeartbeat = TimeSpan.Zero;
                    connection = factory.CreateConnection();
                    _Log.Info("Factory connection created on Reconnect");

                    // Handlers are attached to each new connection; CloseFailedConnection detaches
                    // them before disposing, so an old connection cannot trigger another
                    // reconnect.
                    connection.ConnectionShutdown += Connection_ConnectionShutdown;
                    connection.ConnectionBlocked += Connection_ConnectionBlocked;
                    connection.ConnectionUnblocked += Connection_ConnectionUnblocked;

                    channel = connection.CreateModel();
                    _Log.Info("Channel/Model created on Reconnect");

                    // Durable, not exclusive, not auto-deleted, no arguments: the same declaration
                    // as Initialize, so redeclaring the existing queue succeeds.
                    channel.QueueDeclare(_queueName, true, false, false, null);
                    _Log.Info("Queue Declared on reconnected with queue name: " + _queueName);

                    // Sends the buffered messages oldest-first through the default exchange,
                    // removing each one only after BasicPublish returns. If a publish throws, that
                    // message stays at the head of the list for the next attempt.
                    while (Messages.Count > 0)
                    {
                        channel.BasicPublish("", _queueName, null, Messages[0]);
                        Messages.RemoveAt(0);
                        Thread.Sleep(1);
                    }

                    // Both flags are set only after the backlog has been sent, so PushData cannot
                    // publish new data ahead of older buffered messages.
                    _IsInitialize = true;
                    IsReInitializeinProgress = false;
                    return;
                }
                catch (Exception ex)
                {
                    _Log.Error("Failed to re-connect RabbitMQ: " + ex.Message);
                    // Publishing stays refused while the loop keeps retrying.
                    _IsInitialize = false;
                    CloseFailedConnection();
                }

                // Ten-second pause between attempts; the loop condition is checked again
                // afterwards, so a Disconnect during the pause ends the loop.
                Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// Detaches the event handlers and disposes a connection left over from a failed attempt;
        /// errors during disposal are logged and ignored, and the field is always cleared
        /// afterwards.
        /// </summary>
        private void CloseFailedConnection()
        {
            if (connection == null)
            {
                return;
            }

            try
            {
                connection.ConnectionShutdown -= Connection_ConnectionShutdown;
                connection.ConnectionBlocked -= Connection_ConnectionBlocked;
                connection.ConnectionUnblocked -= Connection_ConnectionUnblocked;
                connection.Dispose();
            }
            catch (Exception ex)
            {
                _Log.Error("Failed to close RabbitMQ connection: " + ex.Message);
            }

            connection = null;
        }

        /// <summary>
        /// Saves the settings for ReInitializeMongoDB, builds a MongoClient (credential-based when
        /// both user name and password are non-blank, otherwise an unauthenticated connection
        /// string on port 27017) and subscribes to cluster state changes. It does not itself mark
        /// MongoDB as connected; IsMongoDBConnected turns true only once the driver reports the
        /// cluster Connected.
        /// </summary>
        public bool InitializeMongoDB(string dbName, string userName, string password, string ipAddress)
        {
            mongoDB_DBName = dbName;
            mongoDB_UserName = userName;
            mongoDB_Password = password;
            mongoDB_IPAddress = ipAddress;

            try
            {
                if (!string.IsNullOrWhiteSpace(userName) && !string.IsNullOrWhiteSpace(password))
                {
                    _Log.Info("Calling Initialize");
                    // The credential is created against dbName, so the user is authenticated
                    // against the same database that is then opened.
                    MongoCredential credential = MongoCredential.CreateCredential(dbName, userName, password);
                    MongoClientSettings settings = new MongoClientSettings();
                    settings.Credentials = new MongoCredential[] { credential };
                    settings.Server = new MongoServerAddress(ipAddress);
                    client = new MongoClient(settings);
                }
                else
                {
                    // Detaching from the previous client keeps its cluster events from overwriting
                    // the connection flag once the new client replaces it.
                    if (client != null)
                    {
                        client.Cluster.DescriptionChanged -= Cluster_DescriptionChanged;
                    }
                    client = null;
                    client = new MongoClient(string.Format("mongodb://{0}:27017", ipAddress));
                }

                db = client.GetDatabase(dbName, null);
                // Subscribed after the database handle is obtained; from here on, the driver's
                // state changes drive _IsMongoDBInitialize.
                client.Cluster.DescriptionChanged += Cluster_DescriptionChanged;
            }
            catch (Exception ex)
            {
                // On failure the client is dropped and the flag forced false, so GetmetaData
                // returns null until a later reinitialise succeeds.
                _Log.Exception("MongoDBService :: Initialize :: Exception Occured in Initialize", ex);
                _IsMongoDBInitialize = false;
                client = null;
                _Server = null;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the client from the settings saved by InitializeMongoDB, using the same
        /// credential or connection-string choice, and unsubscribes from the old client before
        /// replacing it in either branch.
        /// </summary>
        public void ReInitializeMongoDB()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(mongoDB_UserName) && !string.IsNullOrWhiteSpace(mongoDB_Password))
                {
                    MongoCredential credential = MongoCredential.CreateCredential(mongoDB_DBName, mongoDB_UserName, mongoDB_Password);
                    MongoClientSettings settings = new MongoClientSettings();
                    settings.Credentials = new MongoCredential[] { credential };
                    settings.Server = new MongoServerAddress(mongoDB_IPAddress);

                    if (client != null)
                    {
                        client.Cluster.DescriptionChanged -= Cluster_DescriptionChanged;
                    }
                    client = null;
                    client = new MongoClient(settings);
                }
                else
                {
                    if (client != null)
                    {
                        client.Cluster.DescriptionChanged -= Cluster_DescriptionChanged;
                    }
                    client = null;
                    client = new MongoClient(string.Format("mongodb://{0}:27017", mongoDB_IPAddress));
                }

                db = client.GetDatabase(mongoDB_DBName, null);
                client.Cluster.DescriptionChanged += Cluster_DescriptionChanged;
            }
            catch (Exception ex)
            {
                _Log.Exception("MongoDBService :: ReInitialize :: Exception Occured in ReInitialize", ex);
                _IsMongoDBInitialize = false;
                client = null;
                _Server = null;
            }
        }

        /// <summary>
        /// Raised by the driver on cluster state changes; any state other than Connected, such as
        /// Disconnected, makes IsMongoDBConnected return false.
        /// </summary>
        private void Cluster_DescriptionChanged(object sender, ClusterDescriptionChangedEventArgs e)
        {
            _IsMongoDBInitialize = e.NewClusterDescription.State == ClusterState.Connected;
        }

        /// <summary>
        /// Saves the broker settings for later reconnects, then opens the connection, channel and
        /// durable queue once. On failure it cleans up, starts the retry loop in the background and
        /// returns false; callers should then poll IsConnected rather than call Initialize again.
        /// </summary>
        public bool Initialize(string hostName, string userName, string password, string queueName)
        {
            _hostName = hostName;
            _username = userName;
            _Password = password;
            _queueName = queueName;

            try
            {
                factory = new ConnectionFactory() { HostName = hostName, UserName = userName, Password = password };
                factory.RequestedHeartbeat = TimeSpan.Zero;
                connection = factory.CreateConnection();
                _Log.Info("Factory connection created");

                // Subscribed before the channel is created, so a shutdown during setup still
                // reaches the reconnect handler.
                connection.ConnectionShutdown += Connection_ConnectionShutdown;
                connection.ConnectionBlocked += Connection_ConnectionBlocked;
                connection.ConnectionUnblocked += Connection_ConnectionUnblocked;

                channel = connection.CreateModel();
                _Log.Info("Channel/Model created");

                channel.QueueDeclare(_queueName, true, false, false, null);
                _Log.Info("Queue Declared with queue name: " + _queueName);

                Console.WriteLine("RabbitMQ connected");
                _IsInitialize = true;
            }
            catch (Exception ex)
            {
                _Log.Error("Failed to connect RabbitMQ: " + ex.Message);
                CloseFailedConnection();
                // Started as a Task, so the retry loop runs on the thread pool and Initialize
                // returns false at once.
                Task reconnectTask = new Task(ReInitialize);
                reconnectTask.Start();
                _IsInitialize = false;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Broker notification that a resource alarm has cleared; publishing may resume.
        /// </summary>
        private void Connection_ConnectionUnblocked(object sender, EventArgs e)
        {
            connectionBlocked = false;
            _Log.Info("Connection UnBlocked");
        }

        /// <summary>
        /// Broker notification, typically for memory or disk alarms; PushData and PushEventData
        /// stop publishing while it lasts.
        /// </summary>
        private void Connection_ConnectionBlocked(object sender, ConnectionBlockedEventArgs e)
        {
            _Log.Info("Connection Blocked" + e.Reason);
            connectionBlocked = true;
        }

        /// <summary>
        /// Any shutdown, including one caused by Disconnect, marks the service not connected and
        /// starts ReInitialize; after Disconnect the loop condition fails at once, so no reconnect
        /// happens.
        /// </summary>
        private void Connection_ConnectionShutdown(object sender, ShutdownEventArgs e)
        {
            _Log.Info("Connection ShutDown" + e.ReplyText);
            _IsInitialize = false;
            Task reconnectTask = new Task(ReInitialize);
            reconnectTask.Start();
        }

        public bool IsConnected()
        {
            return _IsInitialize;
        }

        public bool IsMongoDBConnected()
        {
            return _IsMongoDBInitialize;
        }

        /// <summary>
        /// Returns null while MongoDB is not marked connected, otherwise a ServerDefinitions whose
        /// list may be empty. Only documents with a frequency, a dstype of "OPC-DA-NEW" or
        /// "OPC-AE-NEW" and a conf are used. Documents sharing a conf "cname" merge into one
        /// ServerDefinition, and later documents overwrite its scalar fields and trigger list. If
        /// the query itself throws, null is returned.
        /// </summary>
        public object GetmetaData()
        {
            if (!_IsMongoDBInitialize)
            {
                return null;
            }

            ServerDefinitions serverDefinitions = null;

            try
            {
                IMongoCollection<BsonDocument> collection = db.GetCollection<BsonDocument>("metadatas", null);
                // An empty filter document matches every document in the collection.
                List<BsonDocument> documents = collection.Find(new BsonDocument()).ToList();

                serverDefinitions = new ServerDefinitions();
                Dictionary<string, ServerDefinition> definitionsByChannel = new Dictionary<string, ServerDefinition>();
                serverDefinitions.LstServerDefinitions = new List<ServerDefinition>();

                if (documents != null)
                {
                    foreach (BsonDocument document in documents)
                    {
                        try
                        {
                            ServerDefinition serverDefinition = null;

                            // BsonElement is a struct, so FirstOrDefault yields a default element
                            // whose Value is null when the name is absent; each null check below
                            // means the field is missing.
                            BsonElement frequency = document.Elements.FirstOrDefault(i => i.Name == "frequency");
                            if (frequency.Value == null)
                            {
                                continue;
                            }

                            BsonElement dsType = document.Elements.FirstOrDefault(i => i.Name == "dstype");
                            if (dsType.Value == null || (dsType.Value.ToString() != "OPC-DA-NEW" && dsType.Value.ToString() != "OPC-AE-NEW"))
                            {
                                continue;
                            }

                            BsonElement confElement = document.Elements.FirstOrDefault(i => i.Name == "conf");
                            if (confElement.Value == null)
                            {
                                continue;
                            }

                            BsonDocument conf = confElement.Value.ToBsonDocument();

                            BsonElement channelName = conf.FirstOrDefault(i => i.Name == "cname");
                            if (channelName.Value != null)
                            {
                                string redundancyPairName = channelName.Value.ToString();

                                // Grouping by channel name lets several metadata documents add
                                // monitor items to one redundancy pair.
                                if (definitionsByChannel.ContainsKey(redundancyPairName))
                                {
                                    serverDefinition = definitionsByChannel[redundancyPairName];
                                }
                                else
                                {
                                    serverDefinition = new ServerDefinition();
                                    serverDefinition.LstMonitorNode = new List<MonitorNodeItem>();
                                    definitionsByChannel[redundancyPairName] = serverDefinition;
                                }

                                serverDefinition.RedundancyPairName = redundancyPairName;
                                _Log.Info("MeataData: Channel name: " + redundancyPairName);

                                BsonElement primaryPath = conf.FirstOrDefault(i => i.Name == "path");
                                if (primaryPath.Value != null)
                                {
                                    string primaryServerName = primaryPath.Value.ToString();
                                    serverDefinition.PrimaryServerName = primaryServerName;
                                    _Log.Info("MetaData: PrimaryServer: " + primaryServerName);
                                }

                                BsonElement secondaryPath = conf.FirstOrDefault(i => i.Name == "spath");
                                if (secondaryPath.Value != null)
                                {
                                    string secondaryServerName = secondaryPath.Value.ToString();
                                    serverDefinition.SecondaryServerName = secondaryServerName;
                                    _Log.Info("MetaData: SecondaryServer: " + secondaryServerName);
                                }

                                BsonElement redundancyMode = conf.FirstOrDefault(i => i.Name == "rmode");
                                if (redundancyMode.Value != null)
                                {
                                    string connectionMode = redundancyMode.Value.ToString();
                                    serverDefinition.ConnectionMode = connectionMode;
                                    _Log.Info("MetaData: ConditionMode: " + connectionMode);
                                }
                                else
                                {
                                    // A missing "rmode" defaults to "hot".
                                    serverDefinition.ConnectionMode = "hot";
                                }

                                // Replaced on each matching document, so only the triggers of the
                                // last document read for a channel are kept.
                                serverDefinition.TriggerDefinitions = new List<TriggerDefinition>();

                                BsonElement triggersElement = conf.FirstOrDefault(i => i.Name == "triggers");
                                if (triggersElement.Value != null)
                                {
                                    BsonArray triggers = triggersElement.Value.AsBsonArray;

                                    for (int triggerIndex = 0; triggerIndex < triggers.Count; triggerIndex++)
                                    {
                                        BsonDocument trigger = triggers[triggerIndex].ToBsonDocument();

                                        BsonElement tagName = trigger.Elements.FirstOrDefault(ii => ii.Name == "tagName");
                                        BsonElement triggerType = trigger.Elements.FirstOrDefault(ii => ii.Name == "triggerType");
                                        BsonElement condition = trigger.Elements.FirstOrDefault(ii => ii.Name == "condition");
                                        BsonElement thresholdValue = trigger.Elements.FirstOrDefault(ii => ii.Name == "thresholdValue");

                                        // A trigger is kept only when all four fields are present;
                                        // ToInt32 on non-numeric triggerType or condition throws,
                                        // and the per-document catch then drops the rest of that
                                        // document.
                                        if (tagName.Value != null && triggerType.Value != null && condition.Value != null && thresholdValue.Value != null)
                                        {
                                            TriggerDefinition triggerDefinition = new TriggerDefinition();
                                            triggerDefinition.tagId = tagName.Value.ToString();
                                            triggerDefinition.triggerType = triggerType.Value.ToInt32();
                                            triggerDefinition.condition = condition.Value.ToInt32();
                                            triggerDefinition.thresholdValue = thresholdValue.Value.ToString();
                                            serverDefinition.TriggerDefinitions.Add(triggerDefinition);
                                        }
                                    }
                                }
                            }

                            // A document without "collection" still contributes its redundancy
                            // settings and triggers, but no monitor items.
                            BsonElement collectionName = conf.FirstOrDefault(i => i.Name == "collection");
                            if (collectionName.Value == null)
                            {
                                _Log.Info("No collection from metadata");
                                continue;
                            }

                            BsonElement tags = document.Elements.FirstOrDefault(i => i.Name == "tags");
                            // Default elements have a null Value, so when "tags" is absent the tag
                            // fields below are simply left unset.
                            BsonElement firstTag = default(BsonElement);
                            BsonElement secondTag = default(BsonElement);
                            BsonElement tagCondition = default(BsonElement);

                            if (tags.Value != null)
                            {
                                BsonDocument tagsDocument = tags.Value.ToBsonDocument();
                                firstTag = tagsDocument.FirstOrDefault(i => i.Name == "firsttag");
                                secondTag = tagsDocument.FirstOrDefault(i => i.Name == "secontag");
                                tagCondition = tagsDocument.FirstOrDefault(i => i.Name == "condition");
                            }

                            BsonElement columnInfoElement = conf.FirstOrDefault(i => i.Name == "columninfo");
                            // If "columninfo" is missing, AsBsonArray throws and the per-document
                            // catch logs it and skips the remaining columns.
                            BsonArray columnInfo = columnInfoElement.Value.AsBsonArray;

                            for (int columnIndex = 0; columnIndex < columnInfo.Count; columnIndex++)
                            {
                                // Each column is handled inside its own try, so one malformed
                                // column is logged with its index and the rest still load.
                                try
                                {
                                    MonitorNodeItem monitorNodeItem = new MonitorNodeItem();
                                    monitorNodeItem.SubscriptionName = collectionName.Value.ToString();
                                    monitorNodeItem.SubscriptionInterval = frequency.Value.ToInt32();

                                    BsonDocument column = columnInfo[columnIndex].ToBsonDocument();
                                    BsonElement name = column.Elements.FirstOrDefault(ii => ii.Name == "name");
                                    BsonElement type = column.Elements.FirstOrDefault(ii => ii.Name == "type");

                                    monitorNodeItem.ItemName = name.Value.ToString();

                                    // Skips the collection's own timestamp column, compared
                                    // case-insensitively: collection "Line1" skips an item named
                                    // "line1_timestamp".
                                    if (monitorNodeItem.SubscriptionName.ToLower() + "_timestamp" == monitorNodeItem.ItemName.ToLower())
                                    {
                                        continue;
                                    }

                                    monitorNodeItem.Type = type.Value.ToString();

                                    _Log.Info("MeataData: ItemName" + name.ToString() + " SubscriptionName: " + monitorNodeItem.SubscriptionName + " Interval " + monitorNodeItem.SubscriptionInterval.ToString());

                                    // The tag values come from the document's "tags" and are
                                    // copied onto every item of that document.
                                    if (firstTag.Value != null)
                                    {
                                        monitorNodeItem.FirstBoolTag = firstTag.Value.ToString();
                                        _Log.Info("MeataData: FirstBooltag: " + monitorNodeItem.FirstBoolTag);
                                    }

                                    if (secondTag.Value != null)
                                    {
                                        monitorNodeItem.SecondBoolTag = secondTag.Value.ToString();
                                        _Log.Info("MeataData: SecondBooltag: " + monitorNodeItem.SecondBoolTag);
                                    }

                                    if (tagCondition.Value != null)
                                    {
                                        monitorNodeItem.condition = tagCondition.Value.ToBoolean();
                                        _Log.Info("MeataData: Condition: " + monitorNodeItem.condition.ToString());
                                    }

                                    serverDefinition.LstMonitorNode.Add(monitorNodeItem);
                                }
                                catch (Exception ex)
                                {
                                    _Log.Error("Exception occured while loading items from mongoDB database: " + ex.Message + " Column Info index: " + columnIndex.ToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _Log.Error("Exception occured while loading meta data: " + ex.Message);
                        }
                    }

                    // Definitions are added only after all documents are read, so every merged
                    // channel appears once.
                    foreach (string key in definitionsByChannel.Keys)
                    {
                        Console.WriteLine(key);
                        serverDefinitions.LstServerDefinitions.Add(definitionsByChannel[key]);
                    }
                }

                return serverDefinitions;
            }
            catch (Exception ex)
            {
                _Log.Error("GetmetaData failed: " + ex.Message);
                return serverDefinitions;
            }
        }

        /// <summary>
        /// Sets IsDisconnect before closing so that the shutdown event raised by Close does not
        /// start a reconnect; returns false if closing throws.
        /// </summary>
        public bool Disconnect()
        {
            try
            {
                IsDisconnect = true;
                channel.Close();
                connection.Close();
                channel = null;
                connection = null;
                factory = null;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Serialises the subscription name and values as a DAData JSON payload in UTF-8 and
        /// publishes it through the default exchange to the queue. Returns true only when
        /// BasicPublish returned; when the connection is down or blocked the message is not
        /// buffered and false is returned.
        /// </summary>
        public bool PushData(string subscriptionName, Dictionary<string, object> data)
        {
            bool published = false;
            DAData payload = new DAData();

            try
            {
                payload.collection = subscriptionName;
                payload.data = data;
                string json = JsonConvert.SerializeObject(payload);
                byte[] body = Encoding.UTF8.GetBytes(json);

                // The flag check comes first, so channel and connection are dereferenced only once
                // a connection has been set up.
                if (_IsInitialize && channel.IsOpen && connection.IsOpen && !connectionBlocked)
                {
                    channel.BasicPublish("", _queueName, null, body);
                    published = true;
                }
                else
                {
                    published = false;
                }
            }
            catch (Exception ex)
            {
                _Log.Exception("RabbitMQService :: PushData :: Exception Occured in PushData", ex);
                published = false;
            }

            return published;
        }

        /// <summary>
        /// Adds to the reconnect backlog, dropping the oldest entry once the count exceeds 10000:
        /// at 10001 entries one is removed and one added, so the list never holds more than 10001.
        /// </summary>
        private void AddMessage(byte[] msg)
        {
            if (Messages.Count > 10000)
            {
                Messages.RemoveAt(0);
            }
            Messages.Add(msg);
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC as a double with fractions, e.g. 1970-01-02 00:00:30 UTC
        /// gives 86430.0; the input is first converted to UTC, so a local time is shifted by its
        /// offset.
        /// </summary>
        public double DateTimeToEpoch(DateTime CurrentTime)
        {
            return Convert.ToDouble(CurrentTime.ToUniversalTime().Subtract(epoch).TotalSeconds);
        }

        /// <summary>
        /// Stores the event's ActiveTime as epoch seconds, replaces ActiveTime with the supplied
        /// time, wraps the node in EventData and publishes it as JSON when the connection is
        /// usable. Publish and serialisation errors are logged, not thrown.
        /// </summary>
        public bool PushEventData(MonitorNodeDefinition.EventNode eventnode, DateTime _UniversalTime)
        {
            try
            {
                // The epoch value must be taken before the next line overwrites ActiveTime, so it
                // reflects the event's original time.
                eventnode.ActiveTime_EP = DateTimeToEpoch(eventnode.ActiveTime);
                eventnode.ActiveTime = _UniversalTime;

                EventData eventData = new EventData(eventnode);
                string json = JsonConvert.SerializeObject(eventData);
                byte[] body = Encoding.UTF8.GetBytes(json);

                if (_IsInitialize && channel.IsOpen && connection.IsOpen && !connectionBlocked)
                {
                    try
                    {
                        channel.BasicPublish("", _queueName, null, body);
                    }
                    catch (Exception ex)
                    {
                        _Log.Exception("RabbitMQService :: PushEventData :: Exception Occured on publish", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _Log.Exception("RabbitMQService :: PushEventData :: Exception Occured in PushEventData", ex);
            }

            return false;
        }
    }
}
