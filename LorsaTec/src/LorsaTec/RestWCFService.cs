/*
 * Configures OPC Classic redundant server pairs on request and periodically pushes their cached
 * item values to a RabbitMQService-backed store. StartRestService builds the logger, the
 * redundancy adaptor and the database/queue service, and reads server definitions from an XML file
 * or from the database. It hands them to LoadConfiguration, which connects each pair and registers
 * its subscriptions through AddMonitorItems. StartPublishingData starts a worker that polls a
 * peer's check URL and a one-second loop in Run; while no peer reports itself active, that loop
 * queues PushDAData, which gates, converts and pushes one document per subscription. The static
 * _DicOPCFormatItems map is shared by the request handlers, the push path and SaveConfiguration,
 * and PushDAData and UpdateOPCItemsValueFormat take _lock one at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.ServiceModel.Activation;
using System.Threading;
using DataContractDefinition;
using MonitorNodeDefinition;
using Newtonsoft.Json;
using Logger;
using OPCClassicClient;
using OPCRedundancy;
using Opc.Da;
using Microsoft.Win32;
using System.Configuration;
using RabbitMessageQueueService;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Xml;
using EvdeMex;
namespace LorsaTec
{
    /// <summary>
    /// PerCall instancing gives each WCF request its own instance, so instance fields do not carry
    /// from one request to the next, while the static _DicOPCFormatItems does; Multiple concurrency
    /// lets requests run at the same time.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [System.ServiceModel.ServiceBehavior(IncludeExceptionDetailInFaults = true, MaxItemsInObjectGraph = Int32.MaxValue, ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple, InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
    public class RestWCFService : IRestWCFService
    {
        /// <summary>
        /// Per-item formatting and gating rules, keyed first by redundancy pair name and then by
        /// item path + "." + subscription name, e.g. "Line1.Temp.Fast" for item "Line1.Temp" in
        /// subscription "Fast". AddMonitorItems and UpdateOPCItemsValueFormat fill it, RemoveItems
        /// and DeleteSubscription prune it, PushDAData reads it and may rewrite an item's type, and
        /// SaveConfiguration passes it to the adaptor.
        /// </summary>
        public static Dictionary<string, Dictionary<string, OPCItem>> _DicOPCFormatItems = new Dictionary<string, Dictionary<string, OPCItem>>();

        public class PushDataInfo
        {
            public uint cachecount;
            public DateTime CurrentDT;
        }

        /// <summary>
        /// Host names filled by LoadIpAdressFromLocalNetwork and returned as-is by GetComputers;
        /// each refresh clears and refills this same list.
        /// </summary>
        List<string> remoteSystem = new List<string>();

        private ObservableCollection<AddRedundantPair> RedundantPairColletion = new ObservableCollection<AddRedundantPair>();

        public int _Interval = 1000;
        /// <summary>
        /// Unix epoch reference; callers subtract it from a UTC time to get seconds since
        /// 1970-01-01.
        /// </summary>
        DateTime epoch = new DateTime(1970, 1, 1);
        /// <summary>
        /// Read from the IgnoreCountCheck app setting; when false, PushDAData skips a subscription
        /// until every subscribed tag has a cached value.
        /// </summary>
        private bool IgnoreCountCheck;
        /// <summary>
        /// True while the peer at the redundancy check URL reports itself active. It starts true,
        /// so nothing is pushed until RunRedundantApplicationCheck has decided; Run and the
        /// alarm/event handler push only while it is false.
        /// </summary>
        private Boolean IsRunRedundantApplicationActive = true;
      
        /// <summary>
        /// Nothing in this class signals this event, so WaitOne on it in PushDAData acts as a plain
        /// 2 ms pause.
        /// </summary>
        private AutoResetEvent autoResetEventinternal = new AutoResetEvent(false);

        /// <summary>
        /// Subscription interval in milliseconds, keyed by pair name + "." + subscription name.
        /// PushDAData looks it up to align each document's timestamp; a missing key throws there
        /// and that subscription's push is skipped for the cycle.
        /// </summary>
        Dictionary<string, int> DicSubcriptionIntervalMapping = new Dictionary<string, int>();

        private OPCRedundancyAdaptor _OPCRedundancyAdaptor { get; set; }

        /// <summary>
        /// Set by StartPublishingData and cleared by StopPublishing; the loops in Run,
        /// RunRedundantApplicationCheck and GCRun test it at the top of each pass.
        /// </summary>
        private Boolean _IsStart;
        private RabbitMQService _DBService;
        /// <summary>
        /// Outcome of the most recent push attempt, as reported by GetApplicationStatus; the push
        /// paths set it true or false, and Run clears it whenever pushing is not allowed.
        /// </summary>
        private bool isDataPushing;        

       

        private ILogger _Logger;
        /// <summary>
        /// Makes PushDAData and UpdateOPCItemsValueFormat take turns, so a push cycle never reads
        /// the format map while a request is rewriting it, and overlapping push cycles run one
        /// after another.
        /// </summary>
        private object _lock = new object();

        /// <summary>
        /// Startup sequence: logger, adaptor and data service first, then database and queue
        /// connections, then server definitions, then the GC thread and publishing. Each connection
        /// step catches its own errors, so a failed database setup still lets the queue setup and
        /// publishing run.
        /// </summary>
        public void StartRestService()
        {
            // The host list is gathered in the background so network discovery does not delay
            // startup.
            Task tstremotesystem = new Task(LoadIpAdressFromLocalNetwork);
            tstremotesystem.Start();
            // CodeBase is a URI; taking its LocalPath and directory gives the folder that holds
            // the assembly, and any leftover "file:\" prefix is stripped below.
            string curDir = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            if (curDir.Contains(@"file:\"))
            {
                curDir = curDir.Replace(@"file:\", "");
            }

            string logFolderpath = Path.Combine(curDir, "LOG", "Configuration Tool");
            string LogconfigPath = Path.Combine(curDir, "logConfig.xml");
            _Logger = new Logger.Logger(logFolderpath, LogconfigPath);
            _OPCRedundancyAdaptor = new OPCRedundancyAdaptor(_Logger);
            _OPCRedundancyAdaptor.OPCAERaised += _OPCRedundancyAdaptor_OPCAERaised;
            _DBService = new RabbitMQService(_Logger);
            try
            {
                try
                {
                    // GetValue returns null for a missing value, so ToString throws and the catch
                    // below logs it; the database is then left uninitialised, but the queue setup
                    // still runs.
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Jalvino\\web");
                    if (rk != null)
                    {
                        string webserver = rk.GetValue("webserver").ToString();
                        string user = rk.GetValue("user").ToString();
                        string password = rk.GetValue("password").ToString();
                        string dbName = "analyse_db";
                        _DBService.InitializeMongoDB(dbName, user, password, webserver);
                    }
                    else
                    {
                        _Logger.Error("StartRestService :: Failed to initialize the Database service, Connection string or the DB name could be incorrect");
                    }
                }
                catch (Exception ex)
                {
                    _Logger.Exception("Exception Occured on initialize", ex);
                }
                try
                {
                    // Queue connection settings come from the application config file rather than
                    // the registry.
                    string host = ConfigurationManager.AppSettings["hostname"];
                    string user = ConfigurationManager.AppSettings["username"];
                    string password = ConfigurationManager.AppSettings["password"];
                    string queueName = ConfigurationManager.AppSettings["queueName"];

                    _DBService.Initialize(host, user, password, queueName);
                }
                catch (Exception ex)
                {
                    _Logger.Exception("Exception Occured on RabbitMQ initialize", ex);
                }
                // A missing setting converts to false; text other than true or false throws and
                // jumps to the outer catch, which skips all configuration loading but still starts
                // publishing.
                IgnoreCountCheck = Convert.ToBoolean(ConfigurationManager.AppSettings["IgnoreCountCheck"]);
                //Load client configuration 
                bool ServLoadfromXml = false;
                try
                {
                    // A malformed value is swallowed and leaves the flag false, so definitions are
                    // then read from the database.
                    ServLoadfromXml = Convert.ToBoolean(ConfigurationManager.AppSettings["LoadmetaDatafromXML"]);
                }
                catch (Exception) { }

                ServerDefinitions serverDefinition = null;
                bool _IsCallLoadConfig = true;

                if (ServLoadfromXml)
                {
                    serverDefinition = DeserializeObject(Path.Combine(curDir, "ClientConfiguration.xml"));
                }
                else
                {
                    // Gives the database service time to connect before the first metadata read.
                    Thread.Sleep(2000);
                    serverDefinition = _DBService.GetmetaData() as ServerDefinitions;
                    // With no definitions yet, a background task retries every 5 seconds,
                    // reinitialising the database connection between tries. It calls
                    // LoadConfiguration itself once definitions arrive, and _IsCallLoadConfig is
                    // cleared so the call below does not load them a second time.
                    if (serverDefinition == null)
                    {
                        _IsCallLoadConfig = false;
                        Thread.Sleep(5000);
                        Task.Factory.StartNew(
                             () =>
                             {
                                 while (true)
                                 {
                                     Thread.Sleep(5000);
                                     serverDefinition = _DBService.GetmetaData() as ServerDefinitions;
                                     if (serverDefinition != null)
                                     {
                                         _Logger.Info("Calling LoadConfiguration after reconnection of DB");
                                         LoadConfiguration(serverDefinition);
                                         break;
                                     }
                                     else
                                     {
                                         _DBService.ReInitializeMongoDB();
                                     }
                                 }
                             });
                    }
                }

                if (serverDefinition != null && _IsCallLoadConfig)
                {
                    _Logger.Info("Calling Load Configuration API");
                    LoadConfiguration(serverDefinition);
                }
            }
            catch (Exception ex)
            {
                _Logger.Exception("RestWCFService :: StartRestService :: Exception Occured", ex);
            }

            // The GC thread runs its loop only while _IsStart is true.
            Thread thread = new Thread(GCRun);
            thread.Start();
            // Publishing starts whether or not configuration loaded; pairs added later through the
            // request methods are then picked up by the push loop.
            StartPublishingData();
        }

        /// <summary>
        /// Handles alarm/event notifications raised by the adaptor. Only while this instance is the
        /// active publisher does it push the event and then an "OPC MetaData" record; isDataPushing
        /// ends up reflecting the metadata push result. AccessViolationException is swallowed
        /// without logging, while other errors are logged, and both clear isDataPushing.
        /// </summary>
        private void _OPCRedundancyAdaptor_OPCAERaised(EventNode eventnode)
        {
            try
            {
                if (!IsRunRedundantApplicationActive)
                {
                    _DBService.PushEventData(eventnode, DateTime.Now);
                    // Set after the event push, then overwritten by the metadata push result
                    // below.
                    isDataPushing = true;

                    Dictionary<string, object> metadata = new Dictionary<string, object>();
                    metadata["Source"] = eventnode.subscriptionName;
                    metadata["Timestamp"] = DateTime.Now;
                    metadata["RedundancyPairName"] = eventnode.cname;
                    metadata["SystemName"] = System.Environment.MachineName;

                    if (_DBService.PushData("OPC MetaData", metadata))
                    {
                        isDataPushing = true;
                    }
                    else
                    {
                        isDataPushing = false;
                    }
                }
                else
                {
                    isDataPushing = false;
                }

            }
            catch (AccessViolationException ex)
            {
                isDataPushing = false;
            }
            catch (Exception ex)
            {
                _Logger.Exception("Failed AE logging operation due to : ", ex);
                isDataPushing = false;
            }

        }

        /// <summary>
        /// Forces a full garbage collection about every 2 seconds while _IsStart holds. The local
        /// event is never signalled, so WaitOne is only a 2-second delay.
        /// </summary>
        private void GCRun()
        {
            AutoResetEvent autoreset = new AutoResetEvent(false);
            while (_IsStart)
            {
                autoreset.WaitOne(2000);
                try
                {
                    System.GC.Collect();
                }
                catch (Exception) { }

            }
        }

        /// <summary>
        /// Refreshes the host list on the calling thread before returning the shared list instance.
        /// </summary>
        public List<string> GetComputers()
        {
            LoadIpAdressFromLocalNetwork();
            return remoteSystem;
        }
        /// <summary>
        /// Clears the static format map, then for each server definition registers the redundant
        /// pair, connects it, waits the configured number of seconds, and adds its triggers and
        /// monitored items. A pair that fails to connect is handed to its own retry thread so the
        /// remaining definitions still load. An exception thrown for one definition ends the loop
        /// and leaves the later definitions unloaded.
        /// </summary>
        public void LoadConfiguration(ServerDefinitions serverDefinitions)
        {
            try
            {
                // Start from an empty map so entries from an earlier configuration do not linger;
                // AddMonitorItems refills it.
                _DicOPCFormatItems.Clear();
                foreach (var serverdef in serverDefinitions.LstServerDefinitions)
                {
                    AddRedundantPair addRedundantPair = new AddRedundantPair();
                    addRedundantPair.RedundantServerName = serverdef.RedundancyPairName;
                    addRedundantPair.PrimaryServer = serverdef.PrimaryServerName;
                    addRedundantPair.SecondaryServer = serverdef.SecondaryServerName;
                    addRedundantPair.ConnectionMode = serverdef.ConnectionMode;

                    _OPCRedundancyAdaptor.AddRedundantPair(addRedundantPair);
                    if (_OPCRedundancyAdaptor.ConnectServer(serverdef.RedundancyPairName))
                    {
                        // SubscriptionWaitIntervalafterConnect is in seconds, so a value of 3
                        // gives a 3000 ms wait before subscriptions are created.
                        System.Threading.Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                        if (serverdef.TriggerDefinitions != null)
                        {
                            foreach (var triggerDef in serverdef.TriggerDefinitions)
                            {
                                AddTriggers(triggerDef);
                            }
                        }
                        AddMonitorItems(serverdef);
                    }
                    else
                    {
                        // The captured serverdef belongs to this iteration (foreach variables are
                        // per-iteration in C# 5 and later), so each retry thread works on its own
                        // definition.
                        Thread retryConnectThread = new Thread(() =>
                        {
                            RetryServerConnection(serverdef);
                        });
                        retryConnectThread.Start();
                    }

                }
                _Logger.Info("Loading Configuration completed");            
            }
            catch (Exception ex)
            {
                _Logger.Exception("RestWCFService :: LoadConfiguration :: Exception Occured while loading configuration file", ex);
            }
        }
        /// <summary>
        /// Tries to connect every 10 seconds with no retry limit, then performs the same trigger
        /// and item setup as LoadConfiguration's success path. The thread ends only once the pair
        /// connects.
        /// </summary>
        private void RetryServerConnection(ServerDefinition serverdef)
        {
			bool result = false;
			while (result == false)
            {
				result = _OPCRedundancyAdaptor.ConnectServer(serverdef.RedundancyPairName);
                if (result == true)
                {
                    break;
                }
                Thread.Sleep(10000);
            }
            if (result == true)
            {
                System.Threading.Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                if (serverdef.TriggerDefinitions != null)
                {
                    foreach (var triggerDef in serverdef.TriggerDefinitions)
                    {
                        AddTriggers(triggerDef);
                    }
                }
                AddMonitorItems(serverdef);
            }
        }

        /// <summary>
        /// Groups the definition's monitor nodes by subscription, records each item's formatting
        /// rules in _DicOPCFormatItems and each subscription's interval, then subscribes each group
        /// through the adaptor. Example: nodes A and B in subscription S, with first bool tag F,
        /// lead to one AddItems call for S with items [A, B, F].
        /// </summary>
        public void AddMonitorItems(ServerDefinition serverdef)
        {
            Dictionary<string, List<string>> DicSubscriptionOpcitems = new Dictionary<string, List<string>>();
            Dictionary<string, string> _DicFirsttagwithsubscription = new Dictionary<string, string>();
            Dictionary<string, string> _DicSecondtagwithsubscription = new Dictionary<string, string>();

            // An empty node list adds nothing and leaves the adaptor untouched.
            if (serverdef.LstMonitorNode.Count > 0)
            {
                Console.WriteLine("Adding new serverdefinition " + serverdef.RedundancyPairName + System.DateTime.Now.ToString("HH:mm:ss.fff"));
                foreach (var monitorNode in serverdef.LstMonitorNode)
                {
                    if (DicSubscriptionOpcitems.ContainsKey(monitorNode.SubscriptionName))
                    {
                        DicSubscriptionOpcitems[monitorNode.SubscriptionName].Add(monitorNode.ItemName);
                    }
                    else
                    {
                        List<string> lstOpcItems = new List<string>();
                        lstOpcItems.Add(monitorNode.ItemName);
                        DicSubscriptionOpcitems[monitorNode.SubscriptionName] = lstOpcItems;
                    }
                    // The bool tags are kept per subscription and the last node read wins, so
                    // nodes in one subscription are expected to name the same tags.
                    _DicFirsttagwithsubscription[monitorNode.SubscriptionName] = monitorNode.FirstBoolTag;
                    _DicSecondtagwithsubscription[monitorNode.SubscriptionName] = monitorNode.SecondBoolTag;
                    // Keyed by pair and subscription so PushDAData can find the interval when it
                    // timestamps that subscription's documents.
                    DicSubcriptionIntervalMapping[serverdef.RedundancyPairName + "." + monitorNode.SubscriptionName] = monitorNode.SubscriptionInterval;

                    OPCItem opcitem = new OPCItem();
                    opcitem.itemPath = monitorNode.ItemName;
                    opcitem.type = monitorNode.Type;
                    opcitem.FirstBoolTag = monitorNode.FirstBoolTag;
                    opcitem.SecondBoolTag = monitorNode.SecondBoolTag;
                    opcitem.Condition = monitorNode.condition;
                    opcitem.subscriptionName = monitorNode.SubscriptionName;



                    // The inner key joins item path and subscription name, so one tag can carry
                    // different rules in different subscriptions.
                    if (_DicOPCFormatItems.ContainsKey(serverdef.RedundancyPairName))
                    {
                        _DicOPCFormatItems[serverdef.RedundancyPairName][opcitem.itemPath + "." + monitorNode.SubscriptionName] = opcitem;
                    }
                    else
                    {
                        Dictionary<string, OPCItem> temp = new Dictionary<string, OPCItem>();
                        temp[opcitem.itemPath + "." + monitorNode.SubscriptionName] = opcitem;
                        _DicOPCFormatItems[serverdef.RedundancyPairName] = temp;
                    }
                }
                Console.WriteLine("Started to add first bool tags and second bool tags in collection" + System.DateTime.Now.ToString("HH:mm:ss.fff"));

                // Keys are copied to a list first; the loop only changes the value lists, not the
                // dictionary.
                foreach (var subsciptionkey in DicSubscriptionOpcitems.Keys.ToList())
                {
                    List<string> lstitems = DicSubscriptionOpcitems[subsciptionkey];

                    string firsttag = _DicFirsttagwithsubscription[subsciptionkey];

                    string secondtag = _DicSecondtagwithsubscription[subsciptionkey];

                    // Bool tags are subscribed next to the data items so their values are cached
                    // for gating. They get no format entry of their own, so PushDAData does not
                    // push them as data.
                    if (!string.IsNullOrWhiteSpace(firsttag) && !lstitems.Contains(firsttag))
                    {
                        lstitems.Add(firsttag);
                    }

                    if (!string.IsNullOrWhiteSpace(secondtag) && !lstitems.Contains(secondtag))
                    {
                        lstitems.Add(secondtag);
                    }
                    Console.WriteLine("adding " + subsciptionkey + " " + System.DateTime.Now.ToString("HH:mm:ss.fff"));
                    _OPCRedundancyAdaptor.AddItems(serverdef.RedundancyPairName, subsciptionkey, DicSubcriptionIntervalMapping[serverdef.RedundancyPairName + "." + subsciptionkey], lstitems, firsttag, secondtag);
                    // Short pause between subscription creations.
                    System.Threading.Thread.Sleep(20);
                    Console.WriteLine("Completed " + subsciptionkey + " " + System.DateTime.Now.ToString("HH:mm:ss.fff"));
                }
            }
        }

        /// <summary>
        /// Reads ServerDefinitions from the given XML file. A missing file or bad XML throws to the
        /// caller, which in StartRestService is the outer catch.
        /// </summary>
        ServerDefinitions DeserializeObject(string filename)
        {
            
            XmlSerializer reader = new XmlSerializer(typeof(ServerDefinitions));
            FileStream hservicefile = new FileStream(filename, FileMode.Open);
            XmlReader xmlServiceFile = XmlReader.Create(hservicefile);
            ServerDefinitions objServerDefinitions = (ServerDefinitions)reader.Deserialize(xmlServiceFile);
            xmlServiceFile.Close();
            hservicefile.Close();
            return objServerDefinitions;
        }
       
        /// <summary>
        /// Stop the publising on Service Stop
        /// </summary>
        public void StopRestService()
        {
            // The flag is cleared first so no new push cycle starts while the configuration is
            // saved and the servers are disconnected.
            _Logger.Info("Service is getting stopped");
            StopPublishing();
            _Logger.Info("Stopped Publishing");
            _Logger.Info("Starting to save configuration");
            // The format map, including any types PushDAData has rewritten, is saved before the
            // connections are closed.
            _OPCRedundancyAdaptor.SaveConfiguration(_DicOPCFormatItems);
            _Logger.Info("Save configuration completed");
            _OPCRedundancyAdaptor.DisconnectAll();
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// Returns false if the adaptor reports failure or throws; the exception is logged at info
        /// level with its message only.
        /// </summary>
        public bool SaveConfiguration()
        {
            try
            {
                _Logger.Info("Starting to save configuration using REST API");
                if (!_OPCRedundancyAdaptor.SaveConfiguration(_DicOPCFormatItems))
                    return false;
                _Logger.Info("Completed to save configuration using REST API");
            }
            catch (Exception ex)
            {
                _Logger.Info("Exception occured while Save configuration" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns an empty list for a null request or a blank host. "localhost" in any casing is
        /// swapped for the machine name, and this changes the caller's object as well.
        /// </summary>
        public List<string> GetOPCServer(HostDefinition hostDefinition)
        {
            

            if (hostDefinition == null)
            {
                return new List<string>();
            }
            if (string.IsNullOrWhiteSpace(hostDefinition.host))
            {
                return new List<string>();
            }
            if (hostDefinition.host.ToLower() == "localhost")
            {
                hostDefinition.host = System.Environment.MachineName;
            }
            _Logger.Info("Connect request recieved for the host :" + hostDefinition.host);
            return _OPCRedundancyAdaptor.GetOPCServer(hostDefinition.host);
        }

        /// <summary>
        /// Returns false for a null request or a blank pair name; otherwise returns the adaptor's
        /// connect result.
        /// </summary>
        public bool ConnectServer(ConnectDefinition connectDefinition)
        {
            if (connectDefinition == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(connectDefinition.redundancyServerName))
            {
                return false;
            }
            _Logger.Info("Connect request received-redundancyPairName=" + connectDefinition.redundancyServerName);
            return _OPCRedundancyAdaptor.ConnectServer(connectDefinition.redundancyServerName);
        }

        /// <summary>
        /// A null request or blank pair name gives an empty result with no pair name set. A null
        /// adaptor result becomes an empty item list, and an adaptor exception returns null.
        /// </summary>
        public ListOPCItems Browse(BrowseNode browseNode)
        {
            if (browseNode == null)
            {
                return new ListOPCItems();
            }
            if (string.IsNullOrWhiteSpace(browseNode.redundancyPairName))
            {
                return new ListOPCItems();
            }
            try
            {
                ListOPCItems nitem = _OPCRedundancyAdaptor.Browse(browseNode.redundancyPairName, browseNode.itemPath, browseNode.browseType);
                if (nitem == null)
                {
                    nitem = new ListOPCItems();
                    nitem.RedundancyPairName = browseNode.redundancyPairName;
                    nitem.Items = new List<OPCItem>();
                }
                // The request's pair name is always stamped on the result, replacing any value the
                // adaptor set.
                nitem.RedundancyPairName = browseNode.redundancyPairName;

                return nitem;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Mirrors Browse for item properties: empty result on invalid input, empty property list
        /// on a null adaptor result, and null on an exception.
        /// </summary>
        public BrowsePropertiesResult Browse_Tags(BrowseProperties browseNode)
        {
            if (browseNode == null)
            {
                return new BrowsePropertiesResult();
            }
            if (string.IsNullOrWhiteSpace(browseNode.redundancyPairName))
            {
                return new BrowsePropertiesResult();
            }
            try
            {

                BrowsePropertiesResult nResult = _OPCRedundancyAdaptor.BrowseProperties(browseNode.redundancyPairName, browseNode.itemPath);


                if (nResult == null)
                {
                    nResult = new BrowsePropertiesResult();
                    nResult.redundancyPairName = browseNode.redundancyPairName;
                    nResult.Items = new List<OPCProperties>();
                }
                nResult.redundancyPairName = browseNode.redundancyPairName;

                return nResult;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Validates the request, registers formatting rules for the requested items, records the
        /// subscription interval, appends the bool tags as extra items so their values are cached,
        /// and subscribes everything through the adaptor. Returns false for a null request, a blank
        /// pair name or a null item list.
        /// </summary>
        public bool AddItems(AddOPCItems opcitems)
        {
            if (opcitems == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(opcitems.redundancyPairName))
            {
                return false;
            }
            if (opcitems.Items == null)
            {
                return false;
            }
            string jsonString = JsonConvert.SerializeObject(opcitems);

            _Logger.Info("Request received for AddItems");
            _Logger.Info(jsonString);

            _Logger.Info("Calling Update Value Format");
            // Runs before the bool tags are appended, so only the requested data items get format
            // entries and the gating tags are never pushed as data.
            UpdateOPCItemsValueFormat(opcitems.redundancyPairName, opcitems.Items, opcitems.FirstBoolTag, opcitems.SecondBoolTag, opcitems.Condition, opcitems.SubscriptionName);
            _Logger.Info("Update Value Format completed");
            // Overwrites any interval recorded earlier for this pair and subscription.
            DicSubcriptionIntervalMapping[opcitems.redundancyPairName + "." + opcitems.SubscriptionName] =  opcitems.subscriptionInterval ;
            if (!string.IsNullOrWhiteSpace(opcitems.FirstBoolTag))
            {
                OPCItem opcitem = new OPCItem();
                opcitem.itemPath = opcitems.FirstBoolTag;
                // Type "string" is set only for the adaptor call; these items are not in the
                // format map.
                opcitem.type = "string";
                opcitems.Items.Add(opcitem);

            }


            if (!string.IsNullOrWhiteSpace(opcitems.SecondBoolTag))
            {
                OPCItem opcitem = new OPCItem();
                opcitem.itemPath = opcitems.SecondBoolTag;
                opcitem.type = "string";
                opcitems.Items.Add(opcitem);

            }
            _Logger.Info("Sending request to driver for AddItems");
            bool result = AddItems(opcitems.redundancyPairName, opcitems.SubscriptionName, opcitems.subscriptionInterval, opcitems.Items, opcitems.FirstBoolTag, opcitems.SecondBoolTag);
            string ans = JsonConvert.SerializeObject(result);
            Console.WriteLine("The response is :" + ans);
            _Logger.Info("The response is :" + ans);
            return result;
        }

        /// <summary>
        /// Passes straight through to the adaptor with the bool tag names.
        /// </summary>
        private bool AddItems(string serverName, string subscriptionName, int subscriptionInterval, List<OPCItem> items,string FBT,string SBT)
        {
            return _OPCRedundancyAdaptor.AddItems(serverName, subscriptionName, subscriptionInterval, items,FBT,SBT);
        }

        /// <summary>
        /// Passes the pair name to the adaptor and returns its answer.
        /// </summary>
        public bool UniqueIndexRequired(string rpname)
        {
            return _OPCRedundancyAdaptor.UniqueIndexRequired(rpname);
        }

        /// <summary>
        /// Unsubscribes the items through the adaptor, then removes their format entries whatever
        /// the adaptor returned, so a failed removal still drops their formatting rules.
        /// </summary>
        public bool RemoveItems(RemoveOPCItems opcitems)
        {
            string jsonString = JsonConvert.SerializeObject(opcitems);
            Console.WriteLine(jsonString);
            _Logger.Info("Request received for RemoveItems");
            _Logger.Info(jsonString);

            bool result = RemoveItems(opcitems.RedundantServerName, opcitems.SubscriptionName, opcitems.Items);

            Dictionary<string, OPCItem> DicRedundancytag = new Dictionary<string, OPCItem>();

            // TryGetValue sets DicRedundancytag to null when the pair is unknown, discarding the
            // dictionary created above, and the null check then skips cleanup.
            _DicOPCFormatItems.TryGetValue(opcitems.RedundantServerName, out DicRedundancytag);
            if (DicRedundancytag != null)
            {
                foreach (OPCItem item in opcitems.Items)
                {
                    OPCItem opc = null;
                    if (DicRedundancytag.TryGetValue(item.itemPath + "." + opcitems.SubscriptionName, out opc))
                    {
                        DicRedundancytag.Remove(item.itemPath + "." + opcitems.SubscriptionName);
                    }
                }
            }

            Console.WriteLine("The response for remove items is: " + result.ToString());
            _Logger.Info("The response for remove items is: " + result.ToString());
            return result;
        }

        /// <summary>
        /// Deletes the subscription through the adaptor, then drops its interval mapping and every
        /// format entry tagged with that subscription, whatever the adaptor returned.
        /// </summary>
        public bool  DeleteSubscription(DeleteSubscription deleteSubscription)
        {
            _Logger.Info("Request received for delete subscription-server name- "+ deleteSubscription.RedundantServerName+" subscription name- "+ deleteSubscription.SubscriptionName);
          
            bool result = _OPCRedundancyAdaptor.DeleteSubscription(deleteSubscription.RedundantServerName, deleteSubscription.SubscriptionName);

            if (DicSubcriptionIntervalMapping.ContainsKey(deleteSubscription.RedundantServerName + "." + deleteSubscription.SubscriptionName))
            {
                DicSubcriptionIntervalMapping.Remove(deleteSubscription.RedundantServerName + "." + deleteSubscription.SubscriptionName);
            }

            Dictionary<string, OPCItem> DicRedundancytag = new Dictionary<string, OPCItem>();
            _DicOPCFormatItems.TryGetValue(deleteSubscription.RedundantServerName, out DicRedundancytag);
            if (DicRedundancytag != null)
            {
                // The matching items are copied to a list first so entries can be removed from the
                // dictionary without changing the collection being enumerated.
                List<OPCItem> lstItems = DicRedundancytag.Values.ToList().Where(i => i.subscriptionName == deleteSubscription.SubscriptionName).ToList();

                if (lstItems != null)
                {
                    foreach (OPCItem item in lstItems)
                    {
                        DicRedundancytag.Remove(item.itemPath + "." + item.subscriptionName);
                    }
                }

            }
            Console.WriteLine("The response for Delete Subscription is: " + result.ToString());
            _Logger.Info("The response for Delete Subscription is: " + result.ToString());
            return result;
        }

        /// <summary>
        /// Returns false for a null request or a blank pair name; otherwise logs and returns the
        /// adaptor's disconnect result.
        /// </summary>
        public bool DisconnectServer( ConnectDefinition connectDefinition)
        {
            if (connectDefinition == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(connectDefinition.redundancyServerName))
            {
                return false;
            }
             _Logger.Info("Request received for disconnect server-server name- " + connectDefinition.redundancyServerName);
            bool result = _OPCRedundancyAdaptor.DisconnectServer(connectDefinition.redundancyServerName);
            Console.WriteLine("The response for Disconnect Server is: " + result.ToString());
            _Logger.Info("The response for Disconnect Server is: " + result.ToString());
            return result;
        }
        /// <summary>
        /// Reports only the last value any push path wrote; it is not checked against the
        /// connections.
        /// </summary>
        public bool GetApplicationStatus()
        {
            return isDataPushing;
        }

        /// <summary>
        /// Start the publishing on service start
        /// </summary>
        public void StartPublishingData()
        {
            // Set before the workers start so their loops do not exit on their first check.
            _IsStart = true;
            // The redundancy check runs on a pool thread; the push loop gets its own high-priority
            // thread.
            ThreadPool.QueueUserWorkItem(RunRedundantApplicationCheck);
            new Thread(Run) { Name = "StartPublishingThread", Priority = ThreadPriority.Highest }.Start();
        }
        /// <summary>
        /// to stop publishing
        /// </summary>
        public void StopPublishing()
        {
            // Only clears the flag; each loop notices it on its next pass, and a PushDAData call
            // already running finishes its cycle.
            _IsStart = false;

        }

        /// <summary>
        /// Passes straight through to the adaptor.
        /// </summary>
        private bool RemoveItems(string RedundantServerName, string subscriptionName, List<OPCItem> items)
        {
            return _OPCRedundancyAdaptor.RemoveItems(RedundantServerName, subscriptionName, items);
        }

        /// <summary>
        /// Stores each non-null item in the pair's format map under item path + "." + subscription.
        /// Before storing, it lower-cases the item's type and copies the request-level bool tags,
        /// condition and subscription onto it. A null type throws out to the caller. The request's
        /// own objects are stored, so later changes to them show up in the map.
        /// </summary>
        private void UpdateOPCItemsValueFormat(string redundancyPairName, List<OPCItem> listOPCItems, string firstBoolTag, string secondBoolTag,bool condition, string subscription)
        {
            lock (_lock)
            {
            Dictionary<string, OPCItem> DicRedundancytag = null;
            if (_DicOPCFormatItems.ContainsKey(redundancyPairName))
            {
                DicRedundancytag = _DicOPCFormatItems[redundancyPairName];
            }
            else
            {
                DicRedundancytag = new Dictionary<string, OPCItem>();
                _DicOPCFormatItems[redundancyPairName] = DicRedundancytag;
            }
            foreach (OPCItem item in listOPCItems)
            {
                if (item != null)
                {
                    item.type = item.type.ToLower();
                    item.FirstBoolTag = firstBoolTag;
                    item.SecondBoolTag = secondBoolTag;
                    item.subscriptionName = subscription;
                    item.Condition = condition;
                    DicRedundancytag[item.itemPath + "." + subscription] = item;
                }
            }
            }


        }
        /// <summary>
        /// Converts to UTC and subtracts the 1970 epoch to get seconds, e.g. 1970-01-01 00:01:30
        /// UTC gives 90. A Local time is shifted by the machine's offset first. Returns 0 if
        /// anything throws.
        /// </summary>
        public double DateTimeToEpoch(DateTime CurrentTime)
        {
            try
            {
                DateTime dtUTC = CurrentTime.ToUniversalTime();
                TimeSpan diff = dtUTC.Subtract(epoch);
                return Convert.ToDouble(diff.TotalSeconds);
            }
            catch (Exception)
            {

            }
            return 0;
        }

        /// <summary>
        /// Decides whether this instance publishes. If any of the four check settings is missing or
        /// blank, this instance becomes the publisher and the worker ends. Otherwise, on each cycle
        /// it asks the peer URL up to three times; a body that parses as true or false sets the
        /// flag, and three failures make this instance the publisher.
        /// </summary>
        private void RunRedundantApplicationCheck(object state)
        {
            try
            {
                string url = string.Empty;
                if (ConfigurationManager.AppSettings.AllKeys.Contains("ApplicationRedundancyCheck_URL"))
                {
                    url = ConfigurationManager.AppSettings["ApplicationRedundancyCheck_URL"];
                }
                if (string.IsNullOrWhiteSpace(url))
                {
                    IsRunRedundantApplicationActive = false; return;
                }


                string checkinterval = string.Empty;
                if (ConfigurationManager.AppSettings.AllKeys.Contains("ApplicationRedundancyCheck_Interval"))
                {
                    checkinterval = ConfigurationManager.AppSettings["ApplicationRedundancyCheck_Interval"];
                }

                string timeout = string.Empty;
                if (ConfigurationManager.AppSettings.AllKeys.Contains("ApplicationRedundancyCheck_Timeout"))
                {
                    timeout = ConfigurationManager.AppSettings["ApplicationRedundancyCheck_Timeout"];
                }
                string waitTimeout = string.Empty;
                if (ConfigurationManager.AppSettings.AllKeys.Contains("ApplicationRedundancyCheck_Wait_Timeout"))
                {
                    waitTimeout = ConfigurationManager.AppSettings["ApplicationRedundancyCheck_Wait_Timeout"];
                }
                if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(checkinterval) || string.IsNullOrWhiteSpace(timeout) || string.IsNullOrWhiteSpace(waitTimeout))
                {
                    IsRunRedundantApplicationActive = false; return;
                }

                ushort nCheckInterval = 5;
                // TryParse writes 0 on failure, so an unparsable setting replaces the preset 5
                // with 0.
                ushort.TryParse(checkinterval, out nCheckInterval);

                ushort nTimeout = 5;
                ushort.TryParse(timeout, out nTimeout);

                ushort nWaitTimeout = 5;
                ushort.TryParse(waitTimeout, out nWaitTimeout);

                // This wait is in milliseconds, while the check interval below is multiplied by
                // 1000 into seconds.
                System.Threading.Thread.Sleep(nWaitTimeout);

                // Keeps the "no response" message to one log line per outage; a valid response
                // resets it.
                bool LogInvalidRedMessagesonce = false;
                while (_IsStart)
                {
                    int i = 0;
                    while (i <= 2)
                    {
                        Task<string> hTask = GetHttpResponse(url, nTimeout);
                        if (hTask == null)
                        {
                            break;
                        }
                        else
                        {
                            bool IsRunApplicationActive;
                            // Result blocks until the request completes or times out. A null body
                            // from a failed request, or text that is not a boolean, counts as a
                            // failed attempt.
                            if (hTask != null && !String.IsNullOrWhiteSpace(hTask.Result) && bool.TryParse(hTask.Result, out IsRunApplicationActive))
                            {
                                // Logged when the peer reports itself inactive while this instance
                                // is not yet pushing, i.e. local pushing takes over.
                                if ((!isDataPushing) && !IsRunApplicationActive)
                                {
                                    _Logger.Info("Data was pushing and in remote. It shall start pushing from local from now on");
                                }
                                IsRunRedundantApplicationActive = IsRunApplicationActive;
                                LogInvalidRedMessagesonce = false;
                                break;
                            }
                        }
                        //IF we reach here,  count begins with 0
                        //Count>3 means 3 times to get valid response
                        //If still app is not reacable Turn on Local Connect Data
                        i++;
                        if (i >= 3)
                        {
                            // After three failed attempts this instance publishes; the loop
                            // condition i <= 2 then ends the attempts for this cycle.
                            IsRunRedundantApplicationActive = false;
                            if (!LogInvalidRedMessagesonce)
                            {
                                _Logger.Info("Response not received from redundancy application url: " + url);
                                Console.WriteLine("Response not received: IsRunRedundantApplicationActive= " + IsRunRedundantApplicationActive.ToString());
                                LogInvalidRedMessagesonce = true;
                            }
                        }
                        System.Threading.Thread.Sleep(100);//wait for a while before recheck
                    }
                    // Example: an interval setting of "10" waits 10000 ms before the next round of
                    // checks.
                    System.Threading.Thread.Sleep(nCheckInterval * 1000);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        /// <summary>
        /// Replaced on every request; the previous client is disposed first.
        /// </summary>
        private HttpClient _httpClient;
        /// <summary>
        /// Fetches the URL body with a timeout of the given seconds. Any failure, including a
        /// timeout, is logged and returns null.
        /// </summary>
        private async Task<string> GetHttpResponse(string uri, ushort timeout)
        {
            try
            {
                if (_httpClient != null)
                {
                    _httpClient.Dispose();
                    _httpClient = null;
                }

                _httpClient = new HttpClient();
                _httpClient.Timeout = new TimeSpan(0, 0, timeout);
                return await _httpClient.GetStringAsync(uri);
            }
            catch (Exception ex)
            {
                _Logger.Error("Application level redundancy Url has InValid or no response: " + uri);
                return null;
            }
        }

      

        /// <summary>
        /// After a 2-second start delay, it ticks about once a second while _IsStart holds. When
        /// this instance publishes and the data service reports a connection, it builds a
        /// whole-second local timestamp and queues PushDAData with it; otherwise it clears
        /// isDataPushing.
        /// </summary>
        private void Run(object state)
        {
            
            System.Threading.Thread.Sleep(2000);
            uint cachecount = 0;
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            DateTime dtTime = DateTime.Now;
            while (_IsStart)
            {
                try
                {

                    cachecount++;

                    if (cachecount > uint.MaxValue)
                    {
                        cachecount = 1;
                    }
                    if ((!IsRunRedundantApplicationActive) && _DBService.IsConnected())
                    {
                        dtTime = DateTime.Now;
                        int year = dtTime.Year;
                        dtTime = DateTime.Now;
                        int month = dtTime.Month;
                        dtTime = DateTime.Now;
                        int day = dtTime.Day;
                        dtTime = DateTime.Now;
                        int hour = dtTime.Hour;
                        dtTime = DateTime.Now;
                        int minute = dtTime.Minute;
                        dtTime = DateTime.Now;
                        // Milliseconds are dropped, so a tick at 10:15:42.731 stamps the cycle
                        // 10:15:42.
                        DateTime CurrentDT = new DateTime(year, month, day, hour, minute, dtTime.Second, DateTimeKind.Local);
                        // Not awaited, so a slow cycle overlaps the next tick; _lock inside
                        // PushDAData then makes the cycles run one after another.
                        Task.Run(() =>
                        {
                            PushDAData(cachecount, CurrentDT);
                        });
                    }
                    else
                    {
                        isDataPushing = false;
                    }
                }
                catch (AccessViolationException ex)
                {
                }
                catch (Exception ex)
                {
                    _Logger.Exception("Failed operation due to : ", ex);
                }

                //Periodic Timer.To run for every 1.0 Sec
                autoResetEvent.WaitOne(1000);
            }
        }
        /// <summary>
        /// One push cycle under _lock. For each running, connected data-access pair, it walks the
        /// active client's subscriptions. Each subscription due by its interval has its cached
        /// values gated by bool tags, converted by the item's type, and collected into a document.
        /// Each document gets timestamps and a server name and is pushed under the subscription
        /// name, followed by one metadata record per pair. Errors are caught per item, per
        /// subscription and per pair, so one failure does not stop the rest.
        /// </summary>
        private void PushDAData(uint CurrentCountinterval, DateTime m_CurrentDT)
        {
            try
            {
                    #region MultiServer

                    lock (_lock)
                    {
                        Console.WriteLine("Start-" + m_CurrentDT.ToString() + " Current :"+ System.DateTime.Now.ToString("HH:mm:ss.fff"));
                        // Maps each pair to its active server's name, used for the ServerName
                        // field and the metadata Source.
                        Dictionary<string, string> dicServerConnectedOnce = new Dictionary<string, string>();
                        // Keys are copied so pairs can be added or removed by requests while the
                        // cycle runs.
                        foreach (var RedundancyPairName in _OPCRedundancyAdaptor.DicOPCRedundancyClassicAdaptor.Keys.ToList())
                        {
                            try
                            {
                                Dictionary<string, Dictionary<string, object>> DicSubscriptionvalues = new Dictionary<string, Dictionary<string, object>>();
                                if (!_OPCRedundancyAdaptor.DicOPCRedundancyClassicAdaptor[RedundancyPairName].IsRunning)
                                {
                                    continue;
                                }

                                JalvinoOPCClassicClientAdaptor activeclassicclient = _OPCRedundancyAdaptor.DicOPCRedundancyClassicAdaptor[RedundancyPairName].GetActiveOPCClassicAdaptor();
                                if (activeclassicclient == null)
                                {
                                    continue;
                                }
                                if (!activeclassicclient.IsServerConnectedOnce())
                                {
                                    continue;
                                }
                                // Alarm/event clients are skipped here; their data arrives through
                                // the OPCAERaised handler instead.
                                if (activeclassicclient.OPCClient is OPCClassicAlarmEvents)
                                {
                                    continue;
                                }


                                if (!activeclassicclient.IsServerConnected())
                                {
                                    continue;
                                }
                                dicServerConnectedOnce[RedundancyPairName] = activeclassicclient.OPCClient.OPCServer.Name;

                                
                                    foreach (var subscriptioname in activeclassicclient.OPCClient._DicSubscription.Keys.ToList())
                                    {
                                        // The subscription with this name is skipped and never
                                        // pushed as data.
                                        if (subscriptioname.Name == "DAOPCMongoDBTrigger")
                                        {
                                            continue;
                                        }
                                        if (!IgnoreCountCheck)
                                        {
                                            // Compares the number of subscribed tags with the
                                            // number of cached values. If they differ, each
                                            // missing tag is logged and the subscription waits for
                                            // a later cycle.
                                            if (activeclassicclient.OPCClient._DicSubscription[subscriptioname].Count != subscriptioname._OpcClassicMonitoredItemDic.Keys.ToList().Count)
                                            {
                                                foreach (string tag in activeclassicclient.OPCClient._DicSubscription[subscriptioname].Keys.ToList())
                                                {
                                                    if (!subscriptioname._OpcClassicMonitoredItemDic.ContainsKey(tag))
                                                    {
                                                        _Logger.Info("Data not received yet. ServerName: " + activeclassicclient.OPCClient.OPCServer.Name + " SubscriptionName: " + subscriptioname.Name + " Tag: " + tag);
                                                    }
                                                }
                                                continue;
                                            }
                                        }

                                        try
                                        {
                                            // Interval gate. Once the current time reaches
                                            // NextLoggingInterval, the next due time is recomputed
                                            // by RoundUp from now and the subscription interval,
                                            // and the subscription is processed. Otherwise it is
                                            // skipped; if the clock has gone back before
                                            // CurrentLoggingInterval, the due time is recomputed
                                            // from now.
                                            if (DateTime.Now >= subscriptioname.NextLoggingInterval)
                                            {
                                                subscriptioname.NextLoggingInterval = subscriptioname.RoundUp(DateTime.Now, TimeSpan.FromMilliseconds(subscriptioname.Interval));
                                            }
                                            else
                                            {
                                                if (DateTime.Now < subscriptioname.CurrentLoggingInterval)
                                                {
                                                    subscriptioname.NextLoggingInterval = subscriptioname.RoundUp(DateTime.Now, TimeSpan.FromMilliseconds(subscriptioname.Interval));
                                                }
                                                else
                                                {
                                                    subscriptioname.CurrentLoggingInterval = DateTime.Now;
                                                }
                                                continue;
                                            }
                                            subscriptioname.CurrentLoggingInterval = DateTime.Now;

                                            foreach (var item in subscriptioname._OpcClassicMonitoredItemDic.Keys.ToList())
                                            {
                                                try
                                                {
                                                    // Holds extra "<item>_EP" epoch-seconds fields
                                                    // produced for time values, to be merged into the
                                                    // document with the item.
                                                    Dictionary<string, double> tempDicepochString = new Dictionary<string, double>();

                                                    ItemValueResult val = subscriptioname._OpcClassicMonitoredItemDic[item];
                                                    // Items with no value yet are logged and left out of
                                                    // the document.
                                                    if (val.Value == null)
                                                    {
                                                        _Logger.Info("NUll value received for the item: " + item + " for the subscription: " + subscriptioname.Name);
                                                        continue;
                                                    }

                                                    Dictionary<string, OPCItem> DicRedundancytags = null;
                                                    // If the pair has no format map at all, the item is
                                                    // still added below with this default of 0.
                                                    var Value = (object)0;
                                                    if (_DicOPCFormatItems.TryGetValue(RedundancyPairName, out DicRedundancytags))
                                                    {
                                                        OPCItem opc = null;
                                                        DicRedundancytags.TryGetValue(item + "." + subscriptioname.Name, out opc);
                                                        // Cached values with no format entry are skipped;
                                                        // this includes the bool tags cached only for
                                                        // gating.
                                                        if (opc == null)
                                                        {
                                                            continue;
                                                        }

                                                        // Gate defaults; each branch below settles both
                                                        // results before DocumentEntryCount is updated.
                                                        bool firsttagResult = true;
                                                        bool secondtagResult = false;

                                                        // With both tags set, the first tag must read
                                                        // true-like ("true", "1", "on" or "yes" in any
                                                        // case). The second must read true-like when
                                                        // Condition is true and false-like ("false", "0",
                                                        // "off" or "no") when it is false. A missing cached
                                                        // entry for either tag skips the item, while a null
                                                        // first value leaves the first result true.
                                                        if (!string.IsNullOrWhiteSpace(opc.FirstBoolTag) && !string.IsNullOrWhiteSpace(opc.SecondBoolTag))
                                                        {
                                                            ItemValueResult itempvalue = null;
                                                            subscriptioname._OpcClassicMonitoredItemDic.TryGetValue(opc.FirstBoolTag, out itempvalue);
                                                            if (itempvalue == null)
                                                            {
                                                                continue;
                                                            }
                                                            if (itempvalue != null && itempvalue.Value != null)
                                                            {

                                                                string ans = itempvalue.Value.ToString().ToLower();

                                                                firsttagResult = ans == "true" || ans == "1" || ans == "on" || ans == "yes";
                                                            }
                                                            if (firsttagResult)
                                                            {
                                                                ItemValueResult itempvalue2 = null;
                                                                subscriptioname._OpcClassicMonitoredItemDic.TryGetValue(opc.SecondBoolTag, out itempvalue2);
                                                                if (itempvalue2 == null)
                                                                {
                                                                    continue;
                                                                }
                                                                if (itempvalue2 != null && itempvalue2.Value != null)
                                                                {
                                                                    string ans = itempvalue2.Value.ToString().ToLower();
                                                                    if (opc.Condition)
                                                                    {
                                                                        secondtagResult = ans == "true" || ans == "1" || ans == "on" || ans == "yes";
                                                                    }
                                                                    else
                                                                    {
                                                                        secondtagResult = ans == "false" || ans == "0" || ans == "off" || ans == "no";
                                                                    }
                                                                }
                                                            }
                                                            // DocumentEntryCount tracks a rising edge: 0 becomes
                                                            // 1 on the first passing cycle, stays 2 while
                                                            // passing, and drops to 0 on a failing one. Only a
                                                            // count of 1 is pushed, so passing, passing,
                                                            // failing, passing gives counts 1, 2, 0, 1 and
                                                            // pushes on the first and fourth cycles.
                                                            if (firsttagResult & secondtagResult)
                                                            {
                                                                if (opc.DocumentEntryCount == 0)
                                                                {
                                                                    opc.DocumentEntryCount = 1;
                                                                }
                                                                else if (opc.DocumentEntryCount >= 1)
                                                                {
                                                                    opc.DocumentEntryCount = 2;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                opc.DocumentEntryCount = 0;
                                                            }

                                                        }
                                                        else if (string.IsNullOrWhiteSpace(opc.FirstBoolTag) && !string.IsNullOrWhiteSpace(opc.SecondBoolTag))
                                                        {
                                                            ItemValueResult itempvalue2 = null;
                                                            subscriptioname._OpcClassicMonitoredItemDic.TryGetValue(opc.SecondBoolTag, out itempvalue2);
                                                            if (itempvalue2 == null)
                                                            {
                                                                continue;
                                                            }

                                                            if (itempvalue2 != null && itempvalue2.Value != null)
                                                            {

                                                                string ans = itempvalue2.Value.ToString().ToLower();

                                                                if (opc.Condition)
                                                                {
                                                                    secondtagResult = ans == "true" || ans == "1" || ans == "on" || ans == "yes";
                                                                }
                                                                else
                                                                {
                                                                    secondtagResult = ans == "false" || ans == "0" || ans == "off" || ans == "no";
                                                                }
                                                            }
                                                            if (firsttagResult & secondtagResult)
                                                            {
                                                                if (opc.DocumentEntryCount == 0)
                                                                {
                                                                    opc.DocumentEntryCount = 1;
                                                                }
                                                                else if (opc.DocumentEntryCount >= 1)
                                                                {
                                                                    opc.DocumentEntryCount = 2;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                opc.DocumentEntryCount = 0;
                                                            }
                                                        }
                                                        else if (!string.IsNullOrWhiteSpace(opc.FirstBoolTag) && string.IsNullOrWhiteSpace(opc.SecondBoolTag))
                                                        {
                                                            ItemValueResult itempvalue = null;
                                                            subscriptioname._OpcClassicMonitoredItemDic.TryGetValue(opc.FirstBoolTag, out itempvalue);
                                                            if (itempvalue == null)
                                                            {
                                                                continue;
                                                            }
                                                            if (itempvalue != null && itempvalue.Value != null)
                                                            {

                                                                string ans = itempvalue.Value.ToString().ToLower();


                                                                if (opc.Condition)
                                                                {
                                                                    firsttagResult = ans == "true" || ans == "1" || ans == "on" || ans == "yes";
                                                                }
                                                                else
                                                                {
                                                                    firsttagResult = ans == "false" || ans == "0" || ans == "off" || ans == "no";
                                                                }
                                                            }
                                                            if (firsttagResult)
                                                            {
                                                                secondtagResult = true;
                                                            }
                                                            if (firsttagResult & secondtagResult)
                                                            {
                                                                if (opc.DocumentEntryCount == 0)
                                                                {
                                                                    opc.DocumentEntryCount = 1;
                                                                }
                                                                else if (opc.DocumentEntryCount >= 1)
                                                                {
                                                                    opc.DocumentEntryCount = 2;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                opc.DocumentEntryCount = 0;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // With no gating tags, the count is forced to 1, so
                                                            // the item is pushed on every due cycle.
                                                            firsttagResult = true;
                                                            secondtagResult = true;
                                                            opc.DocumentEntryCount = 1;
                                                        }
                                                        // Skipped unless this is the first passing cycle of
                                                        // the gate.
                                                        if (opc.DocumentEntryCount != 1)
                                                        {
                                                            continue;
                                                        }
                                                        try
                                                        {
                                                            if (!firsttagResult || !secondtagResult)
                                                            {
                                                                continue;
                                                            }
                                                            // Array values become one comma-joined string with
                                                            // NUL characters removed and each element trimmed,
                                                            // e.g. ["A\0", " B"] gives "A,B"; null elements are
                                                            // left out.
                                                            if (val.Value is Array)
                                                            {
                                                                Value = string.Empty;
                                                                int nhcounter = 0;
                                                                foreach (var sookey in (Array)val.Value)
                                                                {
                                                                    if (sookey != null)
                                                                    {
                                                                        if (nhcounter == 0)
                                                                        {
                                                                            Value = Convert.ToString(sookey).Replace("\0", string.Empty).Trim();
                                                                        }
                                                                        else
                                                                        {
                                                                            Value = Value + "," + Convert.ToString(sookey).Replace("\0", string.Empty).Trim();
                                                                        }
                                                                    }

                                                                    nhcounter++;
                                                                }
                                                            }
                                                            else
                                                            {
                                                            switch (opc.type)
                                                            {
                                                                case "bool":
                                                                    Value = Convert.ToBoolean(val.Value);
                                                                    break;
                                                                // A blank value leaves Value at the default 0. A
                                                                // failed parse makes TryParse write
                                                                // DateTime.MinValue over the 1970 preset. The stored
                                                                // value is local time, with an "_EP" field in epoch
                                                                // seconds.
                                                                case "time":
                                                                    if (string.IsNullOrWhiteSpace(val.Value.ToString()))
                                                                    {
                                                                        break;
                                                                    }
                                                                    DateTime dtm = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                                                                    DateTime.TryParse(Convert.ToString(val.Value), out dtm);
                                                                    dtm = dtm.ToLocalTime();
                                                                    Value = dtm;

                                                                    tempDicepochString.Add(item + "_EP", DateTimeToEpoch(dtm.ToUniversalTime()));
                                                                    break;
                                                                // A string that parses as a date is stored as local
                                                                // time with an "_EP" field, and the item's type
                                                                // becomes "time". Any other non-blank text is stored
                                                                // trimmed and the type becomes "actual_string". The
                                                                // change is made on the shared map entry, so it
                                                                // holds for later cycles. A blank value leaves 0 and
                                                                // the type unchanged.
                                                                case "string":

                                                                    try
                                                                    {
                                                                        if (!string.IsNullOrWhiteSpace(val.Value.ToString()))
                                                                        {
                                                                            DateTime dtm2 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                                                                            if (DateTime.TryParse(Convert.ToString(val.Value), out dtm2))
                                                                            {
                                                                                dtm2 = dtm2.ToLocalTime();
                                                                                Value = dtm2;

                                                                                tempDicepochString.Add(item + "_EP", DateTimeToEpoch(dtm2));
                                                                                opc.type = "time";
                                                                            }
                                                                            else
                                                                            {
                                                                                Value = Convert.ToString(val.Value).Replace("\0", string.Empty).Trim(); ;
                                                                                opc.type = "actual_string";
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                                    catch (Exception)
                                                                    {
                                                                        Value = Convert.ToString(val.Value).Replace("\0", string.Empty).Trim(); ;
                                                                        opc.type = "actual_string";
                                                                    }
                                                                    break;
                                                                // Already known to be plain text, so no date parse
                                                                // is attempted.
                                                                case "actual_string":
                                                                    Value = Convert.ToString(val.Value).Replace("\0", string.Empty).Trim(); ;
                                                                    break;
                                                                // Chooses the numeric form from the runtime type:
                                                                // booleans become 1 or 0, Byte and Int16 become
                                                                // short, Int32 int, Int64 long, and everything else
                                                                // double. If the switch throws, the catch tries
                                                                // double again, and a failure there reaches the
                                                                // conversion catch below.
                                                                case "number":
                                                                    try
                                                                    {
                                                                        switch (val.Value.GetType().FullName)
                                                                        {
                                                                            case "System.Bool":
                                                                            case "System.Boolean":
                                                                                Value = Convert.ToBoolean(val.Value) ? 1 : 0;
                                                                                break;
                                                                            case "System.Int16":
                                                                            case "System.Byte":
                                                                                Value = Convert.ToInt16(val.Value);
                                                                                break;
                                                                            case "System.Int32":
                                                                                Value = Convert.ToInt32(val.Value);
                                                                                break;
                                                                            case "System.Int64":
                                                                                Value = Convert.ToInt64(val.Value);
                                                                                break;
                                                                            case "System.Double":
                                                                            case "System.UInt16":
                                                                            case "System.UInt32":
                                                                            case "System.UInt64":
                                                                            case "System.Decimal":
                                                                                Value = Convert.ToDouble(val.Value);
                                                                                break;
                                                                            case "System.Single":
                                                                            case "System.Float":
                                                                                Value = Convert.ToDouble(val.Value);
                                                                                break;
                                                                            default:
                                                                                Value = Convert.ToDouble(val.Value);
                                                                                break;
                                                                        }

                                                                        break;

                                                                    }
                                                                    catch (Exception)
                                                                    {
                                                                        Value = Convert.ToDouble(val.Value);
                                                                        break;
                                                                    }

                                                                // Unknown types are stored as trimmed text.
                                                                default:
                                                                    Value = Convert.ToString(val.Value).Replace("\0", string.Empty).Trim();
                                                                    break;
                                                            }
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            _Logger.Exception("RestWCFService :: Run :: Exception occured while converting the " + item + " of value " + val.Value + ". This item will be converted to string. ", ex);
                                                            Value = Convert.ToString(val.Value).Replace("\0", string.Empty).Trim();
                                                            opc.type = "actual_string";
                                                        }
                                                    }

                                                    Dictionary<string, object> obj = null;

                                                    // Adds the value and any epoch fields to the
                                                    // subscription's document, creating the document on
                                                    // its first item.
                                                    if (DicSubscriptionvalues.TryGetValue(subscriptioname.Name, out obj))
                                                    {
                                                        obj[item] = Value;

                                                        if (tempDicepochString.Count > 0)
                                                        {
                                                            foreach (var tkey in tempDicepochString.Keys)
                                                            {
                                                                var val1 = tempDicepochString[tkey];
                                                                obj[tkey] = val1;
                                                            }
                                                            tempDicepochString.Clear();
                                                        }

                                                        obj = null;
                                                    }
                                                    else
                                                    {
                                                        obj = new Dictionary<string, object>();
                                                        obj[item] = Value;
                                                        DicSubscriptionvalues[subscriptioname.Name] = obj;

                                                        if (tempDicepochString.Count > 0)
                                                        {
                                                            foreach (var tkey in tempDicepochString.Keys)
                                                            {
                                                                var val1 = tempDicepochString[tkey];
                                                                DicSubscriptionvalues[subscriptioname.Name][tkey] = val1;
                                                            }
                                                            tempDicepochString.Clear();
                                                        }
                                                    }
                                                }
                                                catch (Exception xex)
                                                {
                                                    _Logger.Error("Tag Conversion " + xex.Message);
                                                }
                                            }

                                        }
                                        catch (Exception sex)
                                        {
                                            _Logger.Error("Server Loop " + sex.Message);
                                        }

                                    }

                                
                                
                                    // Short pause between collecting values and building the
                                    // documents.
                                    autoResetEventinternal.WaitOne(2);
                                
                                // Each document is stamped with a time derived from its
                                // subscription's interval.
                                DateTime endTime = m_CurrentDT;
                                foreach (var module in DicSubscriptionvalues.Keys.ToList())
                                {
                                    try
                                    {
                                        endTime = m_CurrentDT;
                                        Dictionary<string, object> dt = DicSubscriptionvalues[module];
                                        // A subscription with no recorded interval throws here;
                                        // the catch logs it and that document is not pushed.
                                        int SubscriptionInterval = DicSubcriptionIntervalMapping[RedundancyPairName + "." + module];

                                        // Intervals of 7000, 8000 or 9000 use the current
                                        // wall-clock second. An interval of 1000 keeps the cycle
                                        // timestamp. Other intervals round the current second down
                                        // to a multiple of the interval in seconds, and intervals
                                        // of 60000 or more use the start of the minute. Example:
                                        // 5000 ms at second 43 gives 43 % 5 = 3, so :40. A 500 ms
                                        // interval gives 500 / 1000 = 0, which Math.Max lifts to
                                        // 1, so the second is unchanged.
                                        switch (SubscriptionInterval)
                                        {
                                            case 7000:
                                            case 8000:
                                            case 9000:
                                                endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTimeKind.Local);
                                                break;
                                            case 1000:
                                                break;
                                            default:
                                                int nseond3 = DateTime.Now.Second;
                                                int n = nseond3 % Math.Max(1, SubscriptionInterval / 1000);
                                                nseond3 -= n;
                                                if (SubscriptionInterval >= 60000)
                                                {
                                                    endTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, 0, DateTimeKind.Local);
                                                }
                                                else
                                                {
                                                    endTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, nseond3, DateTimeKind.Local);
                                                }
                                                break;
                                        }
                                        // The same instant in epoch seconds, stored next to the
                                        // DateTime stamp.
                                        double epochtime = Convert.ToDouble((endTime.ToUniversalTime() - epoch).TotalSeconds);
                                        dt.Add(module + "_TIMESTAMP", endTime);
                                        dt.Add(module + "_TIMESTAMP_EP", epochtime);
                                        dt.Add("ServerName", dicServerConnectedOnce[RedundancyPairName]);
                                        // The document is pushed under the subscription name.
                                        // isDataPushing is set true here whatever PushData
                                        // returned; the metadata push below decides its final
                                        // value for the pair.
                                        _DBService.PushData(module, dt);
                                        isDataPushing = true;
                                        dt = null;
                                    }
                                    catch (Exception ex)
                                    {
                                        _Logger.Error("Subscription " + ex.Message);
                                    }
                                }
                                Dictionary<string, object> metadata = new Dictionary<string, object>();
                                // A metadata record is sent only when at least one subscription
                                // produced a document for this pair.
                                if (DicSubscriptionvalues.Keys.Count > 0)
                                {
                                    metadata["Source"] = dicServerConnectedOnce[RedundancyPairName];
                                    metadata["Timestamp"] = m_CurrentDT;
                                    metadata["RedundancyPairName"] = RedundancyPairName;
                                    metadata["SystemName"] = System.Environment.MachineName;
                                    if (_DBService.PushData("OPC MetaData", metadata))
                                    {
                                        isDataPushing = true;
                                    }
                                    else
                                    {
                                        isDataPushing = false;
                                    }
                                }
                                DicSubscriptionvalues = null;

                            }
                            catch (Exception sex)
                            {
                                _Logger.Error("Last " + sex.Message);
                            }
                        }
                        Console.WriteLine("PushData End-" + m_CurrentDT.ToString("HH:mm:ss.fff") + " Current :" + System.DateTime.Now.ToString("HH:mm:ss.fff"));
                    }

                    #endregion
                
            }
            catch (Exception ex)
            {

                // Any error escaping the per-pair handling ends the cycle without logging.
                return;
            }
        }
        /// <summary>
        /// Rebuilds remoteSystem from Localhost.HostList in descending order, skipping empty names.
        /// The machine name is added at the front unless an entry already contains it; this is a
        /// substring test, so with machine name "PC1", an entry "PC10" also counts as present.
        /// Errors are swallowed and leave a partial list.
        /// </summary>
        public void LoadIpAdressFromLocalNetwork()
        {
            remoteSystem.Clear();
            ObservableCollection<string> _Hostlist = Localhost.HostList;
            try
            {
                foreach (String v in _Hostlist.OrderByDescending(i => i))
                {
                    if (!string.IsNullOrEmpty(v))
                    {
                        remoteSystem.Add(v);
                    }

                }
                if (remoteSystem.Where(i => i.Contains(Environment.MachineName)).FirstOrDefault() == null)
                {
                    remoteSystem.Insert(0, Environment.MachineName);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false for a null request or a blank name; otherwise returns the adaptor's
        /// result.
        /// </summary>
        public bool RemoveRedundantPair(RemoveRedandancypair removeRedandancypair)
        {
            if (removeRedandancypair == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(removeRedandancypair.RedundantServerName))
            {
                return false;
            }
            return _OPCRedundancyAdaptor.RemoveRedundantPair(removeRedandancypair.RedundantServerName);
        }
        /// <summary>
        /// Requires a pair name and a primary server; the secondary server may be blank. Returns
        /// true once the pair is passed to the adaptor, since the adaptor call returns nothing
        /// here.
        /// </summary>
        public bool AddRedundantPair(AddRedundantPair addredundantpair)
        {          
            if (string.IsNullOrWhiteSpace(addredundantpair.RedundantServerName))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(addredundantpair.PrimaryServer))
            {
                return false;
            }
            _OPCRedundancyAdaptor.AddRedundantPair(addredundantpair);
            return true;
        }

        /// <summary>
        /// Requires both the mode and the pair name; returns true once the request is passed on,
        /// with no result from the adaptor checked.
        /// </summary>
        public bool ChangeFailOverMode(ChangeFailOverModeDefinition changeFailOverModeDefinition)
        {
            if (changeFailOverModeDefinition == null)            
                return false;
            if (string.IsNullOrWhiteSpace(changeFailOverModeDefinition.failovermode))
                return false;
            if (string.IsNullOrWhiteSpace(changeFailOverModeDefinition.redundantpairname))
                return false;

            _OPCRedundancyAdaptor.ChangeFailOverMode(changeFailOverModeDefinition.failovermode, changeFailOverModeDefinition.redundantpairname);
            return true;
        }

        /// <summary>
        /// Adding a trigger requires a pair name, a tag and a threshold value; returns true once
        /// the trigger is passed to the adaptor.
        /// </summary>
        public bool AddTriggers(TriggerDefinition triggerDefinition)
        {
            if (triggerDefinition.redundancypairName == null || string.IsNullOrWhiteSpace(triggerDefinition.redundancypairName) || string.IsNullOrWhiteSpace(triggerDefinition.tagId) 
                || string.IsNullOrWhiteSpace(triggerDefinition.thresholdValue))
                return false;
            _OPCRedundancyAdaptor.AddTriggers(triggerDefinition);
            return true;
        }
        /// <summary>
        /// Removal needs only the pair name and the tag, not the threshold; returns true once
        /// passed to the adaptor.
        /// </summary>
        public bool RemoveTriggers(TriggerDefinition triggerDefinition)
        {
            if (triggerDefinition.redundancypairName == null || string.IsNullOrWhiteSpace(triggerDefinition.redundancypairName) || string.IsNullOrWhiteSpace(triggerDefinition.tagId))
                return false;
            _OPCRedundancyAdaptor.RemoveTriggers(triggerDefinition);
            return true;
        }


    }
}
