/*
 * Connects to one MongoDB database with username and password credentials and keeps the connection
 * alive by rebuilding the client whenever the cluster leaves the Connected state. It loads polling
 * metadata either from documents in the "export" collection or from a caller-supplied list of
 * collection names. UpdateData then keeps fetching the newest document of each known collection
 * into a shared cache, and ReadValue answers "Collection.Item" lookups from that cache. Initialize
 * must succeed first, because every query goes through the database object it sets. Metadata must
 * be loaded before polling, because UpdateData only visits collections already registered.
 */
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Core.Clusters;
using nLogger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace MongoDBDriver
{
  /// <summary>
  /// Holds one client and one database at a time, plus the metadata and latest-row caches shared by
  /// the polling tasks and readers.
  /// </summary>
  public class MongDBService
  {

    /// <summary>
    /// Receives the collection name and its newest row as a field-name-to-value map.
    /// </summary>
    public delegate void UpdateCollectionEventHandler(string collection, Dictionary<string, object> data);

    /// <summary>
    /// Raised from UpdateData's background tasks, and only for collections whose metadata lists no
    /// columns.
    /// </summary>
    public event UpdateCollectionEventHandler UpdateCollectionChanged;

    private MongoClient client;  // MongoDB client object

    /// <summary>
    /// Connection arguments are kept so ReInitialize can rebuild the client after a disconnect
    /// without the caller supplying them again.
    /// </summary>
    private string _dbName = string.Empty;
    private string _username = string.Empty, _Password = string.Empty, _IPAddress = string.Empty;
    /// <summary>
    /// Default MongoDB port, replaced whenever DB_PORT holds a parsable integer.
    /// </summary>
    private int dbPort = 27017;
    // Service Initializer
    public bool Initialize(string dbName, string userName, string password, string ipAddress) // Database name, Username, Password and IP Address
    {
      // Stored before any connection attempt, so a later reconnect can reuse them even if this
      // attempt fails.
      _dbName = dbName;
      _username = userName;
      _Password = password;
      _IPAddress = ipAddress;
      try
      {

        // Try to read the DB_PORT from the environment variable
        try
        {
          string portEnv = Environment.GetEnvironmentVariable("DB_PORT");
          int portValue;
          // An empty or non-numeric DB_PORT keeps the current port; for example "27018" switches
          // to 27018, while "abc" leaves 27017.
          if (!string.IsNullOrEmpty(portEnv) && int.TryParse(portEnv, out portValue))
          {
            dbPort = portValue;
          }
        }
        catch (Exception ex)
        {
          Log.Error("MongoDBService :: Initialize :: Error reading/parsing DB_PORT environment variable.", ex);
        }

        MongoCredential credential = null;
        try
        {
          credential = MongoCredential.CreateCredential(dbName, userName, password);
        }
        catch (Exception ex)
        {
          Log.Error("MongoDBService :: Initialize :: Failed to create MongoDB credentials.", ex);
          // The rethrow lands in the outer catch, which logs again and makes Initialize return
          // false instead of throwing.
          throw;
        }

        MongoClientSettings settings = null;
        try
        {
          settings = new MongoClientSettings
          {
            Credentials = new[] { credential },
            Server = new MongoServerAddress(ipAddress, dbPort),
          };
        }
        catch (Exception ex)
        {
          Log.Error("MongoDBService :: Initialize :: Error while creating MongoClientSettings.", ex);
          throw;
        }

        try
        {
          client = new MongoClient(settings);
          db = client.GetDatabase(dbName);
          // Subscribing here lets the cluster handler clear the flag and rebuild the client
          // whenever the connection state changes.
          client.Cluster.DescriptionChanged += Cluster_DescriptionChanged;
          IsInitialize = true;
        }
        catch (Exception ex)
        {
          Log.Error("MongoDBService :: Initialize :: Error while initializing MongoClient or getting database.", ex);
          IsInitialize = false;
          client = null;
        }
      }
      catch (Exception ex)
      {
        Log.Error("MongoDBService :: Initialize :: Unexpected error during initialization.", ex);
        IsInitialize = false;
        client = null;
      }
      // Reports the result of this attempt only; the cluster handler may change the flag later.
      return IsInitialize;
    }

    private void Cluster_DescriptionChanged(object sender, ClusterDescriptionChangedEventArgs e)
    {
      // Any state other than Connected blocks the event's thread for 10 seconds and then builds a
      // brand-new client.
      if (e.NewClusterDescription.State != ClusterState.Connected)
      {
        IsInitialize = false;
        Thread.Sleep(10000);
        ReInitialize();
      }
      else
      {
        IsInitialize = true;
      }
    }

    /// <summary>
    /// Repeats the Initialize steps using the stored arguments and swallows every failure, leaving
    /// IsInitialize false and the client null.
    /// </summary>
    private void ReInitialize()
    {
      try
      {

        // Try to read the DB_PORT from the environment variable
        try
        {
          string portEnv = Environment.GetEnvironmentVariable("DB_PORT");
          int portValue;
          if (!string.IsNullOrEmpty(portEnv) && int.TryParse(portEnv, out portValue))
          {
            dbPort = portValue;
          }
        }
        catch (Exception ex)
        {
          Log.Error("MongoDBService :: ReInitialize :: Error reading/parsing DB_PORT environment variable.", ex);
        }


        MongoCredential credential = null;
        try
        {
          credential = MongoCredential.CreateCredential(_dbName, _username, _Password);
        }
        catch (Exception ex)
        {
          Log.Error("MongoDBService :: ReInitialize :: Failed to create MongoDB credentials.", ex);
          throw;
        }

        MongoClientSettings settings = null;
        try
        {
          settings = new MongoClientSettings
          {
            Credentials = new[] { credential },
            Server = new MongoServerAddress(_IPAddress, dbPort),
          };
        }
        catch (Exception ex)
        {
          Log.Error("MongoDBService :: ReInitialize :: Error creating MongoClientSettings.", ex);
          throw;
        }

        try
        {
          if (client != null)
          {
            // Unhooking the old client first stops its later state changes from starting further
            // rebuilds.
            client.Cluster.DescriptionChanged -= Cluster_DescriptionChanged;
            client = null;
          }

          client = new MongoClient(settings);
          db = client.GetDatabase(_dbName);
          client.Cluster.DescriptionChanged += Cluster_DescriptionChanged;
          IsInitialize = true;
        }
        catch (Exception ex)
        {
          Log.Error("MongoDBService :: ReInitialize :: Error during MongoClient or database reinitialization.", ex);
          IsInitialize = false;
          client = null;
        }
      }
      catch (Exception ex)
      {
        Log.Error("MongoDBService :: ReInitialize :: Unexpected error during reinitialization.", ex);
        IsInitialize = false;
        client = null;
      }
    }

    /// <summary>
    /// Written by Initialize, ReInitialize and the cluster handler.
    /// </summary>
    public bool IsInitialize = false;

    private IMongoDatabase db = null; // MongoDB database object

    /// <summary>
    /// Keyed by collection name; filled by GetmetaData or GetMetaDataTest and read by UpdateData
    /// and ReadValue.
    /// </summary>
    private Dictionary<string, ServerDefinition> MetaDataInfo = new Dictionary<string, ServerDefinition>();  // Metadata of Assets
    /// <summary>
    /// Latest row per collection; concurrent because UpdateData's tasks write it while ReadValue
    /// reads it.
    /// </summary>
    private System.Collections.Concurrent.ConcurrentDictionary<string, Dictionary<string, object>> DataValues = new System.Collections.Concurrent.ConcurrentDictionary<string, Dictionary<string, object>>();

    /// <summary>
    /// Needs a successful Initialize, since db is null until then.
    /// </summary>
    public List<string> GetCollections() // Retrieve List of Collections
    {
      return db.ListCollectionNames().ToList(); // Convert IAsyncCursor<string> to List<string>
    }

    /// <summary>
    /// Sorts the whole collection by the given key in descending order and takes one row, so the
    /// newest document replaces the cached entry.
    /// </summary>
    public Dictionary<string, object> BrowseTags(string collectionName, string timestampkey)
    {
      var collection = db.GetCollection<BsonDocument>(collectionName);

      // FirstOrDefault yields null when the collection is empty.
      var lastrow = collection.Find(_ => true).Sort(Builders<BsonDocument>.Sort.Descending(timestampkey)).Limit(1).FirstOrDefault();
      Dictionary<string, object> dicvalues = BsonSerializer.Deserialize<Dictionary<string, object>>(lastrow);
      DataValues[collectionName] = dicvalues;
      return dicvalues;
    }

    /// <summary>
    /// Never returns. Each second it starts one task per registered collection and does not wait
    /// for them, so a slow query can overlap the next round.
    /// </summary>
    public void UpdateData()
    {

      while (true)
      {


        // Iterates over a snapshot of the keys, so metadata added during a round does not disturb
        // the enumeration.
        foreach (var collectionName in MetaDataInfo.Keys.ToList())
        {
          Task t = new Task(() =>
          {

            var collection = db.GetCollection<BsonDocument>(collectionName);

            if (MetaDataInfo.ContainsKey(collectionName))
            {
              string timestamp = MetaDataInfo[collectionName].Timestampkey;
              if (String.IsNullOrWhiteSpace(timestamp))
              {
                // With no key configured, a collection "Pump" is sorted by "Pump_TIMESTAMP_EP".
                timestamp = collectionName + "_TIMESTAMP_EP";
              }
              try
              {
                var lastrow = collection.Find(_ => true).Sort(Builders<BsonDocument>.Sort.Descending(timestamp)).Limit(1).FirstOrDefault();
                Dictionary<string, object> dicvalues = BsonSerializer.Deserialize<Dictionary<string, object>>(lastrow);
                if (dicvalues != null)
                {
                  DataValues[collectionName] = dicvalues;

                  // Collections with a column list only refresh the cache; the event is for
                  // column-less metadata such as GetMetaDataTest produces.
                  if (MetaDataInfo[collectionName].LstMonitorNode.Count == 0)
                    UpdateCollectionChanged?.Invoke(collectionName, dicvalues);
                }
              }
              catch (Exception ex)
              {
                Log.Error("Update Data: " + ex.Message);
              }
              Thread.Sleep(1);
            }
          });
          t.Start();
        }

        Thread.Sleep(1000);
      }

    }
    /// <summary>
    /// Expects "Collection.Item". "Boiler.Temp" reads field Temp of Boiler's cached row, and any
    /// later parts are ignored. A path with no dot throws when it reads tagparts[1].
    /// </summary>
    public void ReadValue(string tagpath, out object value, out DateTime timestamp)
    {
      string[] tagparts = tagpath.Split('.');
      var collectionname = tagparts[0];
      var itemname = tagparts[1];
      // If the collection or item is not cached, the caller gets a null value stamped with the
      // current UTC time.
      value = null;
      timestamp = DateTime.UtcNow;

      if (DataValues.ContainsKey(collectionname))
      {
        var data = DataValues[collectionname];
        if (data != null && data.ContainsKey(itemname))
        {
          value = data[itemname];

          //Try to get the timestamp for the collection
          try
          {
            if (MetaDataInfo.ContainsKey(collectionname))
            {
              string timestampkey = MetaDataInfo[collectionname].Timestampkey;
              if (String.IsNullOrWhiteSpace(timestampkey))
              {
                // Without a configured key, "Pump" looks up the field "Pump_TIMESTAMP".
                timestampkey = collectionname + "_TIMESTAMP";
              }
              // Every "_EP" in the key is removed, so the sort key "Pump_TIMESTAMP_EP" is read
              // here as "Pump_TIMESTAMP".
              timestampkey = timestampkey.Replace("_EP", string.Empty);

              // A missing timestamp field throws here, and the catch falls back to the current UTC
              // time.
              var tstampval = data[timestampkey];
              timestamp = Convert.ToDateTime(data[timestampkey]);
              // The stored date is rebuilt at whole-second precision, keeping its kind, so
              // 10:15:30.750 becomes 10:15:30 before the conversion to UTC (a date without a kind counts as local).
              timestamp = new DateTime(timestamp.Year, timestamp.Month, timestamp.Day, timestamp.Hour, timestamp.Minute, timestamp.Second, timestamp.Kind);
              timestamp = timestamp.ToUniversalTime();
            }
          }
          catch (Exception)
          {
            timestamp = DateTime.UtcNow;
          }

        }
      }
    }

    /// <summary>
    /// Registers metadata without touching the database. Every collection gets a 1000 ms interval
    /// and no columns, so UpdateData raises the event for each. For example, "Pump" with key "TS"
    /// and includeColNameinTS true gets "Pump_TS".
    /// </summary>
    public List<ServerDefinition> GetMetaDataTest(List<string> collections, string timestampkey, bool includeColNameinTS)
    {
      List<ServerDefinition> metadataInfo = new List<ServerDefinition>();

      foreach (var it in collections)
      {
        ServerDefinition sd = new ServerDefinition();
        sd.SubscriptionName = it;
        sd.SubscriptionInterval = 1000;
        sd.Timestampkey = timestampkey;
        if (includeColNameinTS)
        {
          sd.Timestampkey = it + "_" + timestampkey;
        }
        sd.LstMonitorNode = new List<MonitorNodeItem>();
        MetaDataInfo[sd.SubscriptionName] = sd;
        metadataInfo.Add(sd);
      }

      return metadataInfo;
    }
    /// <summary>
    /// Reads every document of "export". It registers only those with a frequency, dstype
    /// "OPCUAServer", and a conf holding both collection and columninfo. Failures are logged and
    /// produce a shorter list rather than an exception.
    /// </summary>
    public List<ServerDefinition> GetmetaData() // Retrieve Collections Metadata because of Polling
    {
      List<ServerDefinition> metadataInfo = new List<ServerDefinition>();
      try
      {

        Log.Info("MongoDBService :: GetmetaData :: Attempting to retrieve 'metadatas' collection.");
        var collection = db.GetCollection<BsonDocument>("export");  // Attempt to fetch the export collection
        if (collection == null)
        {
          Log.Error("MongoDBService :: GetmetaData :: Collection 'metadatas' not found or is null.");
          return metadataInfo;
        }

        var handbooks = collection.Find(new BsonDocument()).ToList();  // Convert cursor to List
        if (handbooks != null)
        {
          foreach (var handbook in handbooks)
          {
            ServerDefinition metaDatum = new ServerDefinition();
            metaDatum.LstMonitorNode = new List<MonitorNodeItem>();

            try
            {
              // FirstOrDefault over BsonElement gives a default element whose Value is null when
              // the field is absent, which is why each lookup is followed by a Value null check.
              var subscriptionRateAttr = handbook.Elements.Where(i => i.Name == "frequency").FirstOrDefault();

              if (subscriptionRateAttr.Value != null)
              {
                var dsTypeAttr = handbook.Elements.Where(i => i.Name == "dstype").FirstOrDefault();

                if (dsTypeAttr.Value != null && dsTypeAttr.Value.ToString() == "OPCUAServer")
                {
                  var confAttr = handbook.Elements.Where(i => i.Name == "conf").FirstOrDefault();

                  if (confAttr.Value != null)
                  {
                    var conf = confAttr.Value.ToBsonDocument();
                    var subscriptionNameAttr = conf.Elements.Where(i => i.Name == "collection").FirstOrDefault();

                    // Skips the whole document; nothing is registered for it.
                    if (subscriptionNameAttr.Value == null)
                      continue;

                    metaDatum.SubscriptionName = subscriptionNameAttr.Value.ToString();
                    // ToInt32 on a non-numeric frequency throws and is caught by the per-document
                    // catch.
                    metaDatum.SubscriptionInterval = subscriptionRateAttr.Value.ToInt32();

                    var timestampAttr = conf.Elements.Where(i => i.Name == "TimestampKey").FirstOrDefault();

                    // With no TimestampKey, "Pump" is sorted by "Pump_TIMESTAMP_EP", the same
                    // default UpdateData uses.
                    metaDatum.Timestampkey = timestampAttr.Value != null ? timestampAttr.Value.ToString() : metaDatum.SubscriptionName + "_TIMESTAMP_EP";

                    var columninfoAttr = conf.Elements.Where(i => i.Name == "columninfo").FirstOrDefault();
                    // A document without columninfo is dropped even though its name and interval
                    // were already filled in.
                    if (columninfoAttr.Value == null)
                      continue;

                    var columnsval = columninfoAttr.Value.AsBsonArray;
                    for (int index = 0; index < columnsval.Count; index++)
                    {
                      try
                      {
                        MonitorNodeItem mm = new MonitorNodeItem();

                        var itemnameValue = columnsval[index].ToBsonDocument().Elements.Where(ii => ii.Name == "name").FirstOrDefault();
                        var itemtypeValue = columnsval[index].ToBsonDocument().Elements.Where(ii => ii.Name == "type").FirstOrDefault();

                        if (itemnameValue.Value == null)
                          continue;

                        mm.ItemName = itemnameValue.Value.ToString();

                        // The "_id" column is skipped regardless of letter case.
                        if (mm.ItemName.ToLower() == "_id")
                          continue;

                        // A column with no type throws here; the per-column catch logs it and
                        // moves on to the next column.
                        mm.Type = itemtypeValue.Value.ToString();

                        metaDatum.LstMonitorNode.Add(mm);
                      }
                      catch (Exception ex)
                      {
                        Log.Error(string.Format("MongoDBService :: GetmetaData :: Exception while processing columninfo at index {0}: {1}", index, ex.Message));
                      }
                    }
                    // A later document naming the same collection replaces the earlier entry in
                    // the cache, but both are added to the returned list.
                    MetaDataInfo[metaDatum.SubscriptionName] = metaDatum;
                    metadataInfo.Add(metaDatum);
                  }
                  else
                  {
                    Log.Error("MongoDBService :: GetmetaData :: Missing 'conf' element in metadata document.");
                  }
                }
              }
            }
            catch (Exception ex)
            {
              Log.Error("MongoDBService :: GetmetaData :: Exception while processing metadata document: " + ex.Message);
            }
          }
        }
        else
        {
          Log.Error("MongoDBService :: GetmetaData :: No documents found in 'metadatas' collection.");
        }
      }
      catch (Exception ex)
      {
        Log.Error("MongoDBService :: GetmetaData :: General failure: " + ex.Message);
        Log.Error("Check MongoDB authentication credentials, username, password, and DB_PORT environment.");
      }
      return metadataInfo;
    }
  }

  /// <summary>
  /// Polling settings for one collection: its name, interval, sort key and the columns to monitor.
  /// </summary>
  public class ServerDefinition
  {
    public string SubscriptionName { get; set; }
    public int SubscriptionInterval { get; set; }
    public string Timestampkey { get; set; }
    /// <summary>
    /// An empty list makes UpdateData raise UpdateCollectionChanged for this collection.
    /// </summary>
    public List<MonitorNodeItem> LstMonitorNode = new List<MonitorNodeItem>();
  }
  public class MonitorNodeItem
  {
    public string ItemName { get; set; }
    public string Type { get; set; }
  }
}
