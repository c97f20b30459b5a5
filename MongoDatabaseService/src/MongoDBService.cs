/*
 * Wraps a MongoDB client that writes subscription rows, metadata records and event records, and
 * reads channel metadata back as server definitions. Initialize stores the connection parameters,
 * builds a client and subscribes to the driver's cluster description events. Only that event
 * handler sets _IsInitialize to true, so PushData, PushMetaData and CreateCollection refuse work
 * until the driver reports a Connected cluster. When the cluster leaves that state, the handler
 * waits ten seconds and calls ReInitialize, which rebuilds the client from the stored parameters.
 * PushData caches collection handles in DicCollection and creates a timestamp index the first time
 * it sees each subscription.
 */
using DataContractDefinition;
using Logger;
using MonitorNodeDefinition;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.IdGenerators;
using MongoDB.Bson.Serialization.Options;
using MongoDB.Bson.Serialization.Serializers;
using MongoDB.Driver;
using MongoDB.Driver.Core.Configuration;
using MongoDB.Driver.Core.Servers;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Timers;

namespace MongoDatabaseService
{
    /// <summary>
    /// Holds one client and one database handle at a time, shared by every push method; they are
    /// replaced together whenever the connection is rebuilt.
    /// </summary>
    public class MongoDBService
    {
        MongoServer _Server;
        MongoClient client;
        public ILogger _Log { get; set; }
        /// <summary>
        /// Becomes true only when a cluster description event reports Connected, and is cleared by
        /// a non-Connected event or by a push that sees a Disconnected cluster; IsConnected and the
        /// push gates read it.
        /// </summary>
        bool _IsInitialize = false;
        /// <summary>
        /// Unix epoch with Unspecified kind; DateTime subtraction ignores kind, so the
        /// DateTimeToEpoch overloads subtract it from a UTC value to get seconds since 1970.
        /// </summary>
        DateTime epoch = new DateTime(1970, 1, 1);
        string _dbName = string.Empty;
        string _username = string.Empty;
        string _Password = string.Empty;
        string _IPAddress = string.Empty;
        /// <summary>
        /// Only the credentialed connection path uses this value, and it is overwritten whenever
        /// DB_PORT parses; the connection-string path always targets 27017.
        /// </summary>
        int _port = 27017; // Default MongoDB port (can be configured if needed)
        IMongoDatabase db = null;
        List<BsonDocument> metadatad_data = null;
        /// <summary>
        /// Maps a subscription name to its collection handle so PushData skips the index check
        /// after the first insert; CreateCollection and PushData both fill it.
        /// </summary>
        Dictionary<string, IMongoCollection<BsonDocument>> DicCollection = new Dictionary<string, IMongoCollection<BsonDocument>>();


        public MongoDBService(ILogger logger)
        {
            _Log = logger;
        }

        /// <summary>
        /// Rebuilds the client and database handle from the parameters saved by Initialize,
        /// choosing a credentialed or a plain connection in the same way. It runs on the cluster
        /// event thread after a connection loss. On any exception it nulls the client, so the push
        /// methods return false until a later rebuild succeeds.
        /// </summary>
        private void ReInitialize()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(_username) && !string.IsNullOrWhiteSpace(_Password))
                {
                    // The stored database name also serves as the authentication database for the
                    // credential.
                    var credential = MongoCredential.CreateCredential(_dbName, _username, _Password);

                    string dbPort = Environment.GetEnvironmentVariable("DB_PORT");
                    // For example, DB_PORT "27018" sets _port to 27018, while an unset or
                    // non-numeric value such as "abc" only logs and keeps whatever _port already
                    // holds, which may be a port parsed earlier rather than 27017.
                    if (!String.IsNullOrWhiteSpace(dbPort) && int.TryParse(dbPort, out int result))
                    {
                        _port = result;
                    }
                    else
                    {
                        _Log.Error("DB_PORT environment variable is not set or invalid. Using default port 27017.");
                    }

                    var settings = new MongoClientSettings
                    {
                        Credentials = new[] { credential },
                        Server = new MongoServerAddress(_IPAddress, _port)
                    };

                    // The handler is detached before the old client is dropped, so the discarded
                    // client's events cannot trigger another rebuild.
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
                    client=null;
                    // The port in this connection string is fixed at 27017 and ignores _port and
                    // DB_PORT.
                    client = new MongoClient($"mongodb://{_IPAddress}:27017"); // Default port is 27017
                }
                // The handler is attached only after the database handle exists, because a
                // Connected event re-enables pushes that immediately use db.
                db = client.GetDatabase(_dbName);
                client.Cluster.DescriptionChanged += Cluster_DescriptionChanged;
            }
            catch (Exception ex)
            {
                // Clearing the flag and the client here makes PushData and PushMetaData fail fast
                // with false instead of using a broken client.
                _Log.Exception("MongoDBService :: ReInitialize :: Exception Occured in ReInitialize", ex);
                _IsInitialize = false;
                client = null;
                _Server = null;
            }

        }

        /// <summary>
        /// Saves the parameters before the try block so ReInitialize can reuse them later. The
        /// return value does not report success: connection state becomes visible through
        /// IsConnected only after the driver raises a cluster event, so callers must not push until
        /// then.
        /// </summary>
        public bool Initialize(string dbName, string userName, string password, string ipAddress)
        {
            _dbName = dbName;
            _username = userName;
            _Password = password;
            _IPAddress = ipAddress;
            try
            {              
                
                if (!String.IsNullOrWhiteSpace(userName) && !String.IsNullOrWhiteSpace(password))
                {
                    _Log.Info("Calling Initialize");
                    // Same DB_PORT rule as in ReInitialize: a valid integer replaces _port, and
                    // anything else is logged and leaves _port unchanged.
                    string dbPort = Environment.GetEnvironmentVariable("DB_PORT");
                    if(!String.IsNullOrWhiteSpace(dbPort) && int.TryParse(dbPort, out int port))
                    {
                        _port = port;
                    }
                    else
                    {
                        _Log.Error("DB_PORT environment variable is not set or invalid. Using default port 27017.");
                    }
                    var credential = MongoCredential.CreateCredential(dbName, userName, password);

                    var settings = new MongoClientSettings
                    {
                        Credentials = new[] { credential },
                        Server = new MongoServerAddress(ipAddress, _port)
                    };

                    client = new MongoClient(settings); 
                }
                else
                {
                    if (client != null)
                    {
                        client.Cluster.DescriptionChanged -= Cluster_DescriptionChanged;
                    }
                    client = null;
                    // Without both a user name and a password, the connection is unauthenticated
                    // and always uses port 27017.
                    client = new MongoClient($"mongodb://{_IPAddress}:27017"); // Default port is 27017
                }
                db = client.GetDatabase(dbName);
                // Subscribing here starts the Connected/lost cycle that drives _IsInitialize and
                // automatic reconnection.
                client.Cluster.DescriptionChanged += Cluster_DescriptionChanged;

            }
            catch (Exception ex)
            {
                _Log.Exception("MongoDBService :: Initialize :: Exception Occured in Initialize", ex);
                _IsInitialize = false;
                client = null;
                _Server = null;
            }
            return true;
        }
        /// <summary>
        /// Reports the last cluster state seen by the event handler, not the result of a live
        /// probe.
        /// </summary>
        public bool IsConnected()
        {
            return _IsInitialize;
        }
        /// <summary>
        /// Reads every document of the "metadatas" collection and groups them by conf.cname into
        /// ServerDefinition objects. Documents without a frequency, or whose dstype is neither
        /// OPC-DA nor OPC-AE, are skipped. A failure inside one document is logged and only the
        /// rest of that document is lost. The result is never null; when the query itself fails, it
        /// carries an empty list.
        /// </summary>
        public Object GetmetaData()
        {
            ServerDefinitions metadatas = new ServerDefinitions();

            try
            {
                var r = db.GetCollection<BsonDocument>("metadatas");
                var allData = r.Find(new BsonDocument()).ToList();

                var lstDefaultGroup = new Dictionary<string, ServerDefinition>();
                metadatas.LstServerDefinitions = new List<ServerDefinition>();

                if (allData != null)
                {
                    foreach (var doc in allData)
                    {
                        try
                        {
                            ServerDefinition defaultGroup = null;
                            // BsonElement is a struct, so FirstOrDefault on a missing name returns
                            // a default element whose Value is null; every lookup below relies on
                            // this null check rather than on a null element.
                            var freq = doc.Elements.Where(i => i.Name == "frequency").FirstOrDefault();
                            if(freq.Value == null)
                            {
                                continue;
                            }
                            var elem = doc.Elements.Where(i => i.Name == "dstype").FirstOrDefault();
                            if (elem.Value != null && elem.Value.ToString() == "OPC-DA" || elem.Value.ToString() == "OPC-AE")
                            {
                                var elConf = doc.Elements.Where(i => i.Name == "conf").FirstOrDefault();
                                if (elConf.Value != null)
                                {
                                    var bson = elConf.Value.ToBsonDocument();
                                    var eleconf = bson.Where(i => i.Name == "cname").FirstOrDefault();
                                    if (eleconf.Value != null)
                                    {
                                        string channelname = eleconf.Value.ToString();


                                        // Documents sharing a channel name share one
                                        // ServerDefinition; for example, two documents with cname
                                        // "Ch1" append their monitor nodes to the same list, while
                                        // the later document overwrites the path, spath and mode
                                        // values.
                                        if (lstDefaultGroup.ContainsKey(channelname))
                                        {
                                            defaultGroup = lstDefaultGroup[channelname];
                                        }
                                        else
                                        {
                                            defaultGroup = new ServerDefinition();
                                            defaultGroup.LstMonitorNode = new List<MonitorNodeItem>();
                                            lstDefaultGroup[channelname] = defaultGroup;
                                        }
                                        defaultGroup.RedundancyPairName = channelname;

                                        _Log.Info("MeataData: Channel name: " + channelname);

                                        var elPath = bson.Where(i => i.Name == "path").FirstOrDefault();
                                        if (elPath.Value != null)
                                        {
                                            var pPath = elPath.Value.ToString();
                                            defaultGroup.PrimaryServerName = pPath;
                                            _Log.Info("MetaData: PrimaryServer: " + pPath);
                                        }
                                        var SecondaryPath = bson.Where(i => i.Name == "spath").FirstOrDefault();
                                        if (SecondaryPath.Value != null)
                                        {
                                            var sPath = SecondaryPath.Value.ToString();
                                            defaultGroup.SecondaryServerName = sPath;
                                            _Log.Info("MetaData: SecondaryServer: " + sPath);
                                        }

                                        var elConditionmode = bson.Where(i => i.Name == "rmode").FirstOrDefault();
                                        if (elConditionmode.Value != null)
                                        {
                                            var conditionmode = elConditionmode.Value.ToString();
                                            defaultGroup.ConnectionMode = conditionmode;
                                            _Log.Info("MetaData: ConditionMode: " + conditionmode);
                                        }
                                        else
                                        {
                                            // A document without rmode gets the connection mode
                                            // "hot".
                                            defaultGroup.ConnectionMode = "hot";
                                        }

                                        // The trigger list is replaced for every document, so with
                                        // several documents per channel only the triggers of the
                                        // last one processed remain.
                                        defaultGroup.TriggerDefinitions = new List<TriggerDefinition>();
                                        var eltriggers = bson.Where(i => i.Name == "triggers").FirstOrDefault();
                                        if (eltriggers.Value != null)
                                        {
                                            BsonArray bsArr = eltriggers.Value.AsBsonArray;

                                            for (int i = 0; i < bsArr.ToList().Count(); i++)
                                            {

                                                var eltagName = bsArr[i].ToBsonDocument().Elements.Where(ii => ii.Name == "tagName").FirstOrDefault();
                                                var eltriggerType = bsArr[i].ToBsonDocument().Elements.Where(ii => ii.Name == "triggerType").FirstOrDefault();
                                                var eltcondition = bsArr[i].ToBsonDocument().Elements.Where(ii => ii.Name == "condition").FirstOrDefault();
                                                var eltthresholdValue = bsArr[i].ToBsonDocument().Elements.Where(ii => ii.Name == "thresholdValue").FirstOrDefault();

                                                // A trigger that lacks any of the four fields is
                                                // dropped without logging; triggerType and condition
                                                // must convert to integers, otherwise the exception
                                                // abandons the rest of this document.
                                                if (eltagName.Value != null && eltriggerType.Value != null && eltcondition.Value != null && eltthresholdValue.Value != null)
                                                {
                                                    TriggerDefinition def = new TriggerDefinition();
                                                    def.tagId = eltagName.Value.ToString();
                                                    def.triggerType = eltriggerType.Value.ToInt32();
                                                    def.condition = eltcondition.Value.ToInt32();
                                                    def.thresholdValue = eltthresholdValue.Value.ToString();
                                                    defaultGroup.TriggerDefinitions.Add(def);

                                                }
                                            }
                                        }
                                    }



                                    // Without a collection name, no monitor nodes are built for
                                    // this document, although a channel group created above stays
                                    // in the result.
                                    var elcollection = bson.Where(i => i.Name == "collection").FirstOrDefault();
                                    if (elcollection.Value == null)
                                    {
                                        _Log.Info("No collection from metadata");
                                        continue;
                                    }
                                    var eltags = doc.Elements.Where(i => i.Name == "tags").FirstOrDefault();


                                    // Default elements keep Value null, so the tag assignments
                                    // below are skipped when the document has no tags
                                    // sub-document.
                                    BsonElement eletag1 = new BsonElement();
                                    BsonElement eletag2 = new BsonElement();
                                    BsonElement elecondition = new BsonElement();

                                    if (eltags.Value != null)
                                    {
                                        var tagsBson = eltags.Value.ToBsonDocument();
                                        eletag1 = tagsBson.Where(i => i.Name == "firsttag").FirstOrDefault();
                                        eletag2 = tagsBson.Where(i => i.Name == "secontag").FirstOrDefault();
                                        elecondition = tagsBson.Where(i => i.Name == "condition").FirstOrDefault();

                                    }

                                    var elecolumnInfo = bson.Where(i => i.Name == "columninfo").FirstOrDefault();

                                    // A missing columninfo makes AsBsonArray throw, and the
                                    // per-document catch then skips this document's columns.
                                    BsonArray colInfo = elecolumnInfo.Value.AsBsonArray;

                                    // Each column has its own try block, so one malformed column
                                    // entry is logged with its index and the remaining columns are
                                    // still loaded.
                                    for (int i = 0; i < colInfo.ToList().Count(); i++)
                                    {
                                        try
                                        {

                                            MonitorNodeItem item = new MonitorNodeItem();
                                            item.SubscriptionName = elcollection.Value.ToString();
                                            item.SubscriptionInterval = freq.Value.ToInt32();

                                            var elcolName = colInfo[i].ToBsonDocument().Elements.Where(ii => ii.Name == "name").FirstOrDefault();
                                            var elcolType = colInfo[i].ToBsonDocument().Elements.Where(ii => ii.Name == "type").FirstOrDefault();
                                            item.ItemName = elcolName.Value.ToString();

                                            // The comparison ignores case; for example,
                                            // subscription "Line1" skips a column named
                                            // "LINE1_timestamp" while keeping every other column.
                                            if (item.SubscriptionName.ToLower() + "_timestamp" == item.ItemName.ToLower()) //avoid Schneider's and OPC server's timestamp
                                            {
                                                continue;
                                            }

                                            item.Type = elcolType.Value.ToString();

                                            _Log.Info("MeataData: ItemName" + elcolName + " SubscriptionName: " + item.SubscriptionName + " Interval " + item.SubscriptionInterval.ToString());

                                            if (eletag1.Value != null)
                                            {
                                                item.FirstBoolTag = eletag1.Value.ToString();
                                                _Log.Info("MeataData: FirstBooltag: " + item.FirstBoolTag);

                                            }

                                            if (eletag2.Value != null)
                                            {
                                                item.SecondBoolTag = eletag2.Value.ToString();
                                                _Log.Info("MeataData: SecondBooltag: " + item.SecondBoolTag);
                                            }

                                            if (elecondition.Value != null)
                                            {
                                                // The tags condition must be a BSON value that
                                                // converts to a boolean; the same first tag, second
                                                // tag and condition apply to every column of the
                                                // document.
                                                item.condition = elecondition.Value.ToBoolean();
                                                _Log.Info("MeataData: Condition: " + item.condition.ToString());
                                            }

                                            defaultGroup.LstMonitorNode.Add(item);
                                        }
                                        catch (Exception e)
                                        {
                                            _Log.Error("Exception occured while loading items from mongoDB database: " + e.Message + " Column Info index: " + i.ToString());
                                        }
                                    }

                                }

                            }                            

                        }
                        catch (Exception ex)
                        {
                            _Log.Error("Exception occured while loading meta data: " + ex.Message);
                        }
                    }

                    // The result order follows the dictionary's enumeration of channel names.
                    foreach (var val in lstDefaultGroup.Keys)
                    {
                        metadatas.LstServerDefinitions.Add(lstDefaultGroup[val]);
                    }

                }


                return metadatas;
            }
            catch (Exception e)
            {
                _Log.Error("GetmetaData failed: " + e.Message);
            }
            return metadatas;
          
        }

        /// <summary>
        /// Runs on the driver's event thread for each cluster description change. Any state other
        /// than Connected clears the flag, blocks this thread for ten seconds, and then replaces
        /// the client; the new client's own events later set the flag again. A Connected state sets
        /// the flag, which re-enables every push method.
        /// </summary>
        private void Cluster_DescriptionChanged(object sender, MongoDB.Driver.Core.Clusters.ClusterDescriptionChangedEventArgs e)
        {
            if (e.NewClusterDescription.State != MongoDB.Driver.Core.Clusters.ClusterState.Connected)
            {
                _IsInitialize = false;
                _Log.Info("MongoDB database Connection got lost");
                Thread.Sleep(10000);
                ReInitialize();
            }
            else
            {
                _IsInitialize = true;
            }
        }

        public bool Connect()
        {
            return true;
        }

        public bool Disconnect()
        {
            try
            {
                _Server.Disconnect();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Maps the RedundancyPairName, Source, Timestamp and SystemName entries of data onto a
        /// MetaData object and inserts it into the collection named by subscriptionName, without
        /// caching the handle or creating an index. A missing key throws KeyNotFoundException, and
        /// a Timestamp that Convert.ToDateTime cannot parse throws as well; both are logged and
        /// return false.
        /// </summary>
        public bool PushMetaData(string subscriptionName, Dictionary<string, object> data)
        {
            // If the flag is still set but the driver already reports Disconnected, the flag is
            // cleared so later calls fail fast until the event handler sees Connected again.
            if (!_IsInitialize || (client != null && client.Cluster.Description.State == MongoDB.Driver.Core.Clusters.ClusterState.Disconnected))
            {
                _IsInitialize = false;
                data = null;
                return false;
            }

            // The client is null after a failed Initialize or ReInitialize, even when the flag
            // check above passes.
            if (client == null)
            {
                return false;
            }

            BsonDocument document = null;

            try
            {
                var metaData = new MetaData();
                metaData.RedundancyPairName = data["RedundancyPairName"].ToString();
                metaData.Source = data["Source"].ToString();
                metaData.Timestamp = Convert.ToDateTime(data["Timestamp"]);
                metaData.SystemName = data["SystemName"].ToString();

                document = metaData.ToBsonDocument();

                // Get the collection
                IMongoCollection<BsonDocument> collection = db.GetCollection<BsonDocument>(subscriptionName);  // Insert the document into the collection
                collection.InsertOne(document);
               

                metadatad_data = null;
                metaData = null;
                collection = null;
                data = null;
                document = null;
                subscriptionName = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                _Log.Exception("MongoDBService :: PushMetaData :: Exception Occured in PushMetaData", ex);
            }
            finally
            {
                data = null;
                document = null;
            }

            return false;
        }


        /// <summary>
        /// Caches the collection handle and makes sure an index on the subscription's timestamp
        /// field exists. For example, "Line1" indexes the field "Line1_TIMESTAMP_EP" under the
        /// index name "Line1_TIMESTAMP_EP_1". The call does nothing while disconnected, and index
        /// errors are only logged.
        /// </summary>
        public void CreateCollection(string subscriptionName, bool isunique)
        {
            if (!_IsInitialize) return;
            // Get the collection
            try
            {
                IMongoCollection<BsonDocument> collection = db.GetCollection<BsonDocument>(subscriptionName);

                DicCollection[subscriptionName] = collection;

                bool isindexExists = false;

                foreach (var doc in collection.Indexes.List().ToList())
                {
                    // Any element of an index description whose value equals the expected name
                    // counts as a match. When an index with that name already exists, it is left
                    // as it is, even if its uniqueness differs from isunique.
                    var val = doc.Elements.Where(i => i.Value == subscriptionName + "_TIMESTAMP_EP_1").FirstOrDefault();
                    if (val.Value != null)
                    {
                        isindexExists = true;
                    }
                }

                if (!isindexExists)
                {
                    var key = Builders<BsonDocument>.IndexKeys.Ascending(subscriptionName + "_TIMESTAMP_EP");
                    // With Unique set, a second document carrying the same timestamp value is
                    // rejected with a duplicate key error. A document that lacks the field is
                    // indexed as null, so only one such document is allowed.
                    var indexOptions = new CreateIndexOptions() { Name = subscriptionName + "_TIMESTAMP_EP_1", Background = true, Unique = isunique };
                    var indexModel = new CreateIndexModel<BsonDocument>(key, indexOptions);
                    collection.Indexes.CreateOne(indexModel);
                    indexOptions = null;
                    key = null;
                }
            }
            catch (Exception ex)
            {
                _Log.Error("Exception occured while creating index " + subscriptionName + " " + ex.Message);
            }




        }
        /// <summary>
        /// Serialises the dictionary as one document whose keys become field names, and inserts it
        /// into the subscription's collection. It is gated like PushMetaData. Insert errors,
        /// including duplicate-key rejections from the unique timestamp index, are logged and
        /// return false.
        /// </summary>
        public bool PushData(string subscriptionName, Dictionary<string, object> data)
        {
            if (!_IsInitialize || (client != null && client.Cluster.Description.State == MongoDB.Driver.Core.Clusters.ClusterState.Disconnected))
            {
                _IsInitialize = false;
                data = null;
                return false;
            }
            if (client == null)
            {
                return false;
            }

            BsonDocument document = null;

            try
            {
                // Convert the Dictionary to a BsonDocument
                document = data.ToBsonDocument();

                IMongoCollection<BsonDocument> collection = null;

                if (DicCollection.ContainsKey(subscriptionName))
                {
                    collection = DicCollection[subscriptionName];
                }
                else
                {
                    // The first push for a subscription creates a unique index, so later pushes
                    // for that subscription must each carry a distinct
                    // "<subscription>_TIMESTAMP_EP" value.
                    CreateCollection(subscriptionName, true);

                    collection = db.GetCollection<BsonDocument>(subscriptionName);

                    DicCollection[subscriptionName] = collection;
                }




                // Insert the document into the collection
                collection.InsertOne(document);
                data = null;
                document = null;
                subscriptionName = string.Empty;

                return true;
            }
            catch (Exception ex)
            {
                _Log.Exception("MongoDBService :: PushData :: Exception Occured in PushData", ex);
            }
            finally
            {
                data = null;
                document = null;
            }
            return false;
        }

        /// <summary>
        /// Returns the current time as seconds since 1970 UTC, truncated to whole seconds by
        /// rebuilding the value from its components; for example, a local time of 12:00:00.750
        /// yields the same result as 12:00:00.
        /// </summary>
        public double DateTimeToEpoch()
        {
            System.DateTime dateTime = new DateTime(
                    DateTime.Now.Year,
                    DateTime.Now.Month,
                    DateTime.Now.Day,
                    DateTime.Now.Hour,
                    DateTime.Now.Minute,
                    DateTime.Now.Second, DateTimeKind.Local);

            // Converting the Local value to UTC before the subtraction makes the result
            // independent of the machine's time zone.
            return Convert.ToDouble((dateTime.ToUniversalTime() - epoch).TotalSeconds);
        }

        /// <summary>
        /// Keeps fractional seconds; a Utc value is used as it is, while Local and Unspecified
        /// values are converted from local time first. For example, 1970-01-02 00:00:00 with Utc
        /// kind yields 86400.
        /// </summary>
        public double DateTimeToEpoch(DateTime CurrentTime)
        {
            return Convert.ToDouble(CurrentTime.ToUniversalTime().Subtract(epoch).TotalSeconds);
        }


        /// <summary>
        /// Inserts one event document into the collection named by the node's subscriptionName,
        /// without using the _IsInitialize gate that the other push methods apply. Exceptions,
        /// including a null database handle, are logged and return false.
        /// </summary>
        public bool PushEventData(EventNode eventnode, DateTime _UniversalTime)
        {
            if (_Server != null && _Server.State != MongoServerState.Connected)
            {
                _IsInitialize = false;
                eventnode = null;
                return false;
            }

            try
            {
                // The ActiveTime components are read as UTC, truncated to whole seconds and
                // converted to local time for the stored ActiveTime.
                DateTime localZone = new DateTime(
                   eventnode.ActiveTime.Year,
                   eventnode.ActiveTime.Month,
                   eventnode.ActiveTime.Day,
                   eventnode.ActiveTime.Hour,
                   eventnode.ActiveTime.Minute,
                   eventnode.ActiveTime.Second, DateTimeKind.Utc);
                localZone = localZone.ToLocalTime();

                // The epoch value must be taken before ActiveTime is overwritten; for example, a
                // Utc ActiveTime of 10:00:00.500 yields an epoch with .5 seconds, while in a UTC+2
                // zone the stored ActiveTime becomes 12:00:00 local.
                eventnode.ActiveTime_EP = DateTimeToEpoch(eventnode.ActiveTime);
                eventnode.ActiveTime = localZone;


                EventData eventData = new EventData(eventnode);
                IMongoCollection<BsonDocument> col = null;
                col = db.GetCollection<BsonDocument>(eventnode.subscriptionName);
                // The document's fields come from the dictionary built by EventData, so its keys
                // become the document's field names.
                var document = eventData.EventDataDic.ToBsonDocument();
                col.InsertOne(document);

                document = null;
                eventData = null;
                eventnode = null;
                col = null;
            }
            catch (Exception ex)
            {
                _Log.Exception("MongoDBService :: PushEventData :: Exception Occured in PushEventData", ex);
                eventnode = null;
                return false;
            }

            eventnode = null;
            // Returns true only when the insert completed; failures are logged and return false.
            return true;
        }

        public bool InitializeDataAccessCollection(string name)
        {
            return true;
        }
    }
}
