/*
 * Keeps a registry of redundant server pairs keyed by pair name, each backed by its own
 * OPCRedundancyClassicAdaptor, and routes connect, subscription, trigger, browse and failover
 * requests to the pair they name. AddRedundantPair must register a name before any per-pair call
 * can reach it. For unknown names, most calls do nothing and return false or null, though several
 * return true regardless. Alarm and event notifications from every pair adaptor are re-raised
 * through the one OPCAERaised event here. SaveConfiguration reads the running pairs' settings,
 * triggers and subscribed items and writes them as XML beside the executing assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MonitorNodeDefinition;
using System.IO;
using System.Reflection;
using DataContractDefinition;
using System.Xml.Serialization;
using System.Xml;
using Logger;
using OPCClassicClient;

namespace OPCRedundancy
{
    public class OPCRedundancyAdaptor
    {
        //initializes classes and required variables
        public ILogger _Log { get; set; }
        /// <summary>
        /// The logger is handed to every pair adaptor and to the server-listing client, and is used
        /// here to report failed configuration saves.
        /// </summary>
        public OPCRedundancyAdaptor(ILogger logger)
        {
            _Log= logger ;
        }

        //used to store list of RedundantPairNames and associated OPCRedundancyClassicAdaptors
        public Dictionary<string, OPCRedundancyClassicAdaptor> DicOPCRedundancyClassicAdaptor = new Dictionary<string, OPCRedundancyClassicAdaptor>(); 


        /// <summary>
        /// The key is RedundantServerName. When a pair with that name already exists, it is left
        /// untouched and false is returned, so a second add with different settings does not
        /// replace the first.
        /// </summary>
        public bool AddRedundantPair(AddRedundantPair addredundantpair)
        {
            if (!DicOPCRedundancyClassicAdaptor.ContainsKey(addredundantpair.RedundantServerName))
            {
                OPCRedundancyClassicAdaptor _OPCRedundancyClassicAdaptor = new OPCRedundancyClassicAdaptor(_Log, addredundantpair);
                // The forwarding handler is attached before the adaptor is stored, so anything the
                // pair raises from then on reaches subscribers of this class's OPCAERaised.
                _OPCRedundancyClassicAdaptor.OPCAERaised += _OPCRedundancyClassicAdaptor_OPCAERaised;
                DicOPCRedundancyClassicAdaptor[addredundantpair.RedundantServerName] = _OPCRedundancyClassicAdaptor;
                return true;        //added RedundantPair to DicOPCRedundancyClassicAdaptor
            }
            else
            {
                return false;       //returns false if RedundantPair is already added
            }
        }

        #region OPC AE

        /// <summary>
        /// An event field is null until something subscribes, so the check avoids a
        /// NullReferenceException when no listener is attached.
        /// </summary>
        void _OPCRedundancyClassicAdaptor_OPCAERaised(EventNode eventnode)
        {
            if (OPCAERaised != null)
            {
                OPCAERaised(eventnode);
            }
        }

        public delegate void OPCAERaisedEventHandler(EventNode eventnode);
        public event OPCAERaisedEventHandler OPCAERaised;

        #endregion

        /// <summary>
        /// The pair is disconnected before it leaves the dictionary, because once removed, no other
        /// method here can reach that adaptor to close its connections.
        /// </summary>
        public bool RemoveRedundantPair(string redundancyPairName)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundancyPairName))
            {
                OPCRedundancyClassicAdaptor _OPCRedundancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[redundancyPairName];

                _OPCRedundancyClassicAdaptor.DisConnect();

                DicOPCRedundancyClassicAdaptor.Remove(redundancyPairName);      //removes RedundantPair from DicOPCRedundancyClassicAdaptor

                return true;        //removed RedundantPair form DicOPCRedundancyClassicAdaptor
            }
            else
            {
                return false;       //returns false if RedundantPair is not found
            }
        }

        #region Change FailoverMode

        /// <summary>
        /// The parameter order is mode first, then pair name, which is the reverse of the other
        /// methods. It returns true whenever the pair exists, whatever the pair adaptor does with
        /// the mode string.
        /// </summary>
        public bool ChangeFailOverMode(string failovermode,string redundantpairname)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundantpairname))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[redundantpairname];

                _opcRedundedancyClassicAdaptor.ChangeFailOverMode(failovermode);//chnaging fialover mode
                return true;
            }
            return false;
        }
        #endregion

        #region trigger definition

        /// <summary>
        /// The target pair comes from triggerDefinition.redundancypairName. A definition naming an
        /// unregistered pair is silently ignored, and RemoveTriggers behaves the same way.
        /// </summary>
        public void AddTriggers(TriggerDefinition triggerDefinition)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(triggerDefinition.redundancypairName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[triggerDefinition.redundancypairName];

                _opcRedundedancyClassicAdaptor.AddTriggers(triggerDefinition);//adding trigger
            }
            
        }
        public void RemoveTriggers(TriggerDefinition triggerDefinition)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(triggerDefinition.redundancypairName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[triggerDefinition.redundancypairName];

                _opcRedundedancyClassicAdaptor.RemoveTriggers(triggerDefinition); //removing trigger
            }
            
        }
        #endregion

        /// <summary>
        /// Passes the pair adaptor's own result straight through. An unregistered name gives false
        /// without any connection attempt.
        /// </summary>
        public bool ConnectServer(string redundancyPairName)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundancyPairName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[redundancyPairName];

                return _opcRedundedancyClassicAdaptor.ConnectServer();
            }
            return false;
        }

        #region AddItems
        /// <summary>
        /// This overload takes plain item names and reports nothing back. FBT and SBT are passed to
        /// the pair adaptor unchanged.
        /// </summary>
        public void AddItems(string redundancyPairName, string subscriptionName, int interval, List<string> opcItems, string FBT, string SBT)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundancyPairName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[redundancyPairName];
                _opcRedundedancyClassicAdaptor.AddItems(subscriptionName, interval, opcItems, FBT, SBT);
            }
        }

        /// <summary>
        /// Returns the pair adaptor's result for a registered pair. For an unregistered name it
        /// returns true.
        /// </summary>
        public bool AddItems(string redundancyPairName, string subscriptionName, int interval, List<OPCItem> opcItems, string FBT, string SBT)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundancyPairName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[redundancyPairName];
                return _opcRedundedancyClassicAdaptor.AddItems(subscriptionName, interval, opcItems, FBT, SBT);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Delegates to the pair's IsIndexRequired and gives false when the name is not registered.
        /// </summary>
        public bool UniqueIndexRequired(string rpname)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(rpname))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                   DicOPCRedundancyClassicAdaptor[rpname];

                return _opcRedundedancyClassicAdaptor.IsIndexRequired();
            }
            return false;
        }

        //disconnecting all reduncypairs
        public void DisconnectAll()
        {
            // Disconnect happens inside the loop and Clear only after it. Removing entries during
            // the foreach would throw InvalidOperationException.
            foreach (string item in DicOPCRedundancyClassicAdaptor.Keys)
            {
                DicOPCRedundancyClassicAdaptor[item].DisConnect();
            }

            DicOPCRedundancyClassicAdaptor.Clear();
        }

        //disconneting selected redundancy pair
        public bool DisconnectServer(string redundantServerName)
        {
            // Unlike RemoveRedundantPair, this leaves the adaptor registered, so later calls by
            // the same name still reach it. The result is true even for unknown names.
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundantServerName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[redundantServerName];

                _opcRedundedancyClassicAdaptor.DisConnect();
            }

            return true;
        }
        //getting all monitor items for required monitor intereval
        public void GetAllMonitorItems(string rpname, uint interval,ref  List<MonitorNode> lstMonitorNode)
        {
            // Results are appended to the caller's list, not replacing it. An unknown rpname makes
            // the indexer throw KeyNotFoundException, which the empty catch swallows, leaving the
            // list as it was. A null or empty result also adds nothing.
            try
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                    DicOPCRedundancyClassicAdaptor[rpname];

                List<MonitorNode> _MonitorNodes =
                    _opcRedundedancyClassicAdaptor.GetAllMonitorItems(interval);
                if (_MonitorNodes == null)
                {
                    return;
                }

                if (_MonitorNodes.Count > 0)
                {
                    lstMonitorNode.AddRange(_MonitorNodes);
                }
                _MonitorNodes = null;
            }

            catch (Exception ){ }
            
        }

        /// <summary>
        /// Always returns null, whatever pairs are registered.
        /// </summary>
        public List<EventNode> GetAllEventItems()
        {
            return null;
            
        }

        //removing item
        public bool RemoveItems(string redundantServerName, string subscriptionName, List<OPCItem> items)
        {
            // Items are removed only from a registered pair. The result is true in every case, as
            // it is for DeleteSubscription.
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundantServerName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                   DicOPCRedundancyClassicAdaptor[redundantServerName];
                _opcRedundedancyClassicAdaptor.RemoveItems(subscriptionName, items);
            }

            return true;
        }

        public bool DeleteSubscription( string redundantServerName, string subscriptionName)
        {
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundantServerName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                   DicOPCRedundancyClassicAdaptor[redundantServerName];
                _opcRedundedancyClassicAdaptor.DeleteSubscription(subscriptionName);
            }

            return true;
        }

        // browsing items
        public ListOPCItems Browse(string redundancyPairName, string ItemPath, int browseType)
        {
            // Returns null for an unregistered pair. Otherwise the listing is whatever the pair
            // adaptor's Browse produces for that path and type.
            if (DicOPCRedundancyClassicAdaptor.ContainsKey(redundancyPairName))
            {
                OPCRedundancyClassicAdaptor _opcRedundedancyClassicAdaptor =
                   DicOPCRedundancyClassicAdaptor[redundancyPairName];

                return _opcRedundedancyClassicAdaptor.Browse(ItemPath, browseType);
            }
            return null;
        }

        // reading the data type of each item path from the whole browse tree of the pair's active server
        public BrowsePropertiesResult BrowseProperties(string rpName, List<string> itemPaths)
        {
            // When the pair is unknown, Browse returns null here, so the method returns null as
            // well.
            ListOPCItems allItems = Browse(rpName, "", 0);
            // Null input paths also give null. An empty path list gives a result whose Items list
            // is empty.
            if (allItems == null || allItems.Items == null || itemPaths == null)
            {
                return null;
            }
            BrowsePropertiesResult result = new BrowsePropertiesResult();
            result.redundancyPairName = rpName;
            // Each requested path scans the whole tree, and the first node with an equal itemPath
            // wins. Paths with no match are dropped, while duplicates and order are kept. For
            // example, asking for ["A","B","A"] when only A exists yields two entries for A.
            result.Items = itemPaths.Select(path => allItems.Items.FirstOrDefault(i => i.itemPath == path)).Where(i => i != null)
                .Select(i => new OPCProperties { itemPath = i.itemPath, type = i.type }).ToList();
            return result;
        }

        //getting all opc servers of requested host
        public List<string> GetOPCServer(string host)
        {
            // The initial empty list is replaced by whatever the client returns.
            List<string> opcserverlist = new List<string>();
            // A new client is built on each call, independent of any registered pair, so servers
            // can be listed before any pair is added.
            JalvinoOPCClassicClientAdaptor _JalvinoOPCClientAdaptor =
                new JalvinoOPCClassicClientAdaptor(_Log);

            opcserverlist = _JalvinoOPCClientAdaptor.GetOPCServer(host);
            _JalvinoOPCClientAdaptor = null;
            return opcserverlist;
        }

        //SAving Configuration
        public bool SaveConfiguration(Dictionary<string, Dictionary<string, OPCItem>> _DicOPCFormatItems)
        {
            // Only definitions are built here. Writing the file happens in Save, which may be
            // attempted twice.
            ServerDefinitions _ServerDefinitions = new ServerDefinitions();
            bool built = false;
            try
            {
                foreach (string rpname in DicOPCRedundancyClassicAdaptor.Keys)
                {
                    OPCRedundancyClassicAdaptor _OPCRedundancyClassicAdaptor = DicOPCRedundancyClassicAdaptor[rpname];
                    // Pairs that are not running are skipped, so they are missing from the saved
                    // file.
                    if (!_OPCRedundancyClassicAdaptor.IsRunning)
                    {
                        continue;
                    }
                    ServerDefinition _ServerDefinition = new ServerDefinition();
                    _ServerDefinition.RedundancyPairName = rpname;
                    _ServerDefinition.PrimaryServerName =
                        _OPCRedundancyClassicAdaptor.RedundantPairConfiguration.PrimaryServer;
                    _ServerDefinition.SecondaryServerName =
                        _OPCRedundancyClassicAdaptor.RedundantPairConfiguration.SecondaryServer;
                    _ServerDefinition.ConnectionMode =
                    _OPCRedundancyClassicAdaptor.RedundantPairConfiguration.ConnectionMode;
                    // ToList gives the saved definition its own list, separate from the adaptor's
                    // trigger collection.
                    _ServerDefinition.TriggerDefinitions = _OPCRedundancyClassicAdaptor.triggerDefinitions.ToList();
                    foreach (string subscriptionname in _OPCRedundancyClassicAdaptor.DicSubscribedOpcItems.Keys)
                    {
                        // The subscription with this exact name is never written out as monitor
                        // items.
                        if (subscriptionname == "DAOPCMongoDBTrigger")
                        {
                            continue;
                        }
                        List<string> lstItems =
                            _OPCRedundancyClassicAdaptor.DicSubscribedOpcItems[subscriptionname];
                        foreach (string item in lstItems)
                        {
                            MonitorNodeItem _MonitorNodeItem = new MonitorNodeItem();
                            _MonitorNodeItem.ItemName = item;
                            _MonitorNodeItem.SubscriptionName = subscriptionname;
                            // This indexer throws if a subscription has items but no interval
                            // entry, and the save is then abandoned.
                            _MonitorNodeItem.SubscriptionInterval =
                                _OPCRedundancyClassicAdaptor.DicSubscribeNameInterval[subscriptionname];

                            // Types are looked up by the key item + "." + subscription. For item
                            // "Tank1.Level" in subscription "Fast", the key is "Tank1.Level.Fast".
                            // With no entry, Type keeps its default.
                            if (_DicOPCFormatItems.ContainsKey(rpname))
                            {
                                if (_DicOPCFormatItems[rpname].ContainsKey(item + "." + subscriptionname))
                                {
                                    _MonitorNodeItem.Type = _DicOPCFormatItems[rpname][item + "." + subscriptionname].type;
                                }
                            }
                            _ServerDefinition.LstMonitorNode.Add(_MonitorNodeItem);
                            _MonitorNodeItem = null;
                        }
                    }
                    _ServerDefinitions.LstServerDefinitions.Add(_ServerDefinition);
                }
                // The flag is set only after every definition is built, so a failure while reading
                // pair state returns false at once instead of retrying.
                built = true;
                // Save throws on a write failure, which sends control to the catch block and its
                // one retry.
                Save(_ServerDefinitions);
                return true;
            }
            catch (Exception exp)
            {
                // The first failure is logged whether it came from building the definitions or
                // from writing them.
                _Log.Error("Exception occured while performing save configuration..1st time " + exp);
                if (!built)
                {
                    return false;
                }
               
                try
                {
                    // The retry runs only when the definitions were fully built and the first
                    // write failed.
                    Save(_ServerDefinitions);
                    return true;
                }
                catch (Exception exp2)
                {
                    _Log.Error("Exception occured while performing save configuration..2nd time " + exp2);
                }
                // Reached only when the retry also threw, after that second error is logged.
                return false;
            }
           

        }


        //Serilizing to xml file
        private void Save(ServerDefinitions _ServerDefinitions)
        {
            // The target directory comes from the executing assembly's CodeBase URI, converted to
            // a local path. XmlDocument.Save overwrites any existing ClientConfiguration.xml
            // there.
            XmlDocument xdoc = SerializeToXmlElement(_ServerDefinitions);
            string fileLocation = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            // If a "file:\" prefix is still left in the path, it is stripped before the file name
            // is combined.
            if (fileLocation.Contains(@"file:\"))
            {
                fileLocation = fileLocation.Replace(@"file:\", "");
            }
            xdoc.Save(Path.Combine(fileLocation, "ClientConfiguration.xml"));
        }


        //Serilizing to xml file
        public static XmlDocument SerializeToXmlElement(object o)
        {
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding the
            // default xsi and xsd declarations to the root element.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            XmlDocument doc = new XmlDocument();
            // The writer from AppendChild builds nodes directly into doc. Disposing it in the
            // using block commits the content before doc is returned.
            using (XmlWriter writer = doc.CreateNavigator().AppendChild())
            {
                new XmlSerializer(o.GetType()).Serialize(writer, o, ns);
            }
            return doc;
        }
    }
}
