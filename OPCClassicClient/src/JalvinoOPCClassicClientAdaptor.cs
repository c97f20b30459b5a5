using Opc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OPCClassicClient
{
    public class JalvinoOPCClassicClientAdaptor
    {
        public OPCBaseClassicClient OPCClient { get { return _OPCClassicClient; } }
        public Logger.ILogger _Log { get; set; }

        //Stores the opc server details based on the host
        private Dictionary<string, List<Server>> _DicOPCClassicServers = new Dictionary<string, List<Server>>(); 

        private OPCBaseClassicClient _OPCClassicClient = null;
        /// <summary>
        /// Smallest subscription interval in seconds given to AddItems; zero until one is set.
        /// </summary>
        public int _MinValue = 0;
        /// <summary>
        /// Starts at the largest unsigned value.
        /// </summary>
        public uint _MaxValue = UInt32.MaxValue;
        #region Constructor
        public JalvinoOPCClassicClientAdaptor(Logger.ILogger logger)
        {
            _Log = logger; 
        }
       
        /// <summary>
        /// Is server connected.
        /// </summary>
        /// <returns></returns>
        public bool IsServerConnected()
        {
            if (_OPCClassicClient != null)
            {
                return _OPCClassicClient.IsServerConnected();
            }
            return false;
        }

        /// <summary>
        /// Is condition triggered.
        /// </summary>
        /// <returns></returns>
        public bool IsConditionTriggered()
        {
            if (_OPCClassicClient != null)
            {
                return _OPCClassicClient.IsConditionTriggered();
            }
            return false;
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the availabe server names.
        /// </summary>
        /// <param name="host">machine name or IP Address</param>
        /// <returns>machine name or IP Address which has classic OPC Server</returns>
        private List<Server> GetAvaialbleServers(string host)
        {
            List<Server> classicServer = new List<Server>();
            try
            {
                classicServer = OPCClassicServerDiscovery.GetAvailableServers(host, null);
                
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown, so callers only see an empty or null list.
                _Log.Exception("JalvinoOPCClassicClientAdaptor :: GetAvailableServers :: Exception Occured", ex);
            }
            // Discovery may return null without throwing; callers still get that null back.
            if (classicServer == null)
            {
                _Log.Error("Can't able to get the servers. " + host);
            }
            return classicServer;
        }

        /// <summary>
        /// Gets the OPCServer based on the server name and hostname /  ipaddress where the opc server is running.
        /// </summary>
        /// <param name="serverName">opc server name</param>
        /// <param name="host">hostname or ipaddress where the server is installed </param>
        /// <returns>OPCServer</returns>
        private Server GetOPCServer(string serverName, string host)
        {
            List<Server> classicServer = GetAvaialbleServers(host);
            // Matches names without regard to case and returns null when none match. Discovery can
            // return null, and this line then throws; ConnectServer catches it.
            return classicServer.Where(i => i.Name.ToLower() == serverName.ToLower()).FirstOrDefault();
        }

        /// <summary>
        /// Gets the opc server names present in the specified host machine.
        /// </summary>
        /// <param name="host">name or ip address of the host machine</param>
        /// <returns>List of the opc servers</returns>
        public List<string> GetOPCServer(string host)
        {
            List<string> OPCClassicServers = new List<string>();

            List<Server> classicServers = GetAvaialbleServers(host);
            // Gives an empty list instead of null when discovery fails.
            if (classicServers != null)
            {
                foreach (var item in classicServers)
                {
                    OPCClassicServers.Add(item.Name);
                }
            }
            return OPCClassicServers;
        }

        /// <summary>
        /// Checks whether the specific opc server is connected or not.
        /// </summary>
        /// <param name="serverName">name of the opc server</param>
        /// <returns> true if the server connected successfully; Otherwise false</returns>
        public bool IsServerConnected(string serverName)
        {
            if (_OPCClassicClient != null)
            {
                return _OPCClassicClient.IsServerConnected();
            }
            return false;
        }


        /// <summary>
        /// Checks whether the server is connected once. 
        /// </summary>
        /// <returns>true if the server is succeffully connected; false otherwise</returns>
        public bool IsServerConnectedOnce()
        {
            if (_OPCClassicClient != null)
            {
                return _OPCClassicClient.IsServerConnectedOnce();
            }
            return false;
        }

        /// <summary>
        /// Connects a opc server specified in the host machine.
        /// </summary>
        /// <param name="serverName">name of the opc server</param>
        /// <param name="host">host machine name / ip address</param>
        /// <returns>true if the connection is succesffuly established; Otherwise false</returns>
        public bool ConnectServer(string serverName, string host,string redundancyPairName)
        {
            try
            {
                bool Isconnected = false;
                // Reuses an already connected client, so the server and host passed in are not
                // checked in that case.
                if (_OPCClassicClient != null && _OPCClassicClient.IsServerConnected())
                {
                    return true;
                }

                Server classicServer = GetOPCServer(serverName, host);
                if (classicServer != null)
                {
                    // The concrete client follows the server kind found during discovery; data
                    // access servers and alarm and event servers need different clients.
                    if (classicServer is Opc.Da.Server)
                    {
                        _OPCClassicClient = new OPCDAClassicClient();
                    }
                    else if (classicServer is Opc.Ae.Server)
                    {
                        _OPCClassicClient = new OPCClassicAlarmEvents();
                    }
                    // Stays null when the server is neither kind, and the method then returns
                    // false. An earlier disconnected client stays in place in that case.
                    if (_OPCClassicClient != null)
                    {
                        _OPCClassicClient.Initialize(classicServer, host, _Log, redundancyPairName);
                        Isconnected = _OPCClassicClient.ConnectServer();
                        if (!Isconnected)
                        {
                            // Drops a client that failed to connect, so the null checks in the
                            // other methods report not connected instead of calling it.
                            _OPCClassicClient = null; 
                        }
                    }
                    return Isconnected;
                }
                return false;
                
            }
            catch (Exception)
            {
                // Any failure during discovery, initialization or connection leaves no client
                // behind.
                _OPCClassicClient = null; 
                return false;
            }
        
        }

        public DataContractDefinition.ListOPCItems Browse(string serverName, string ItemPath, int browseType){
            List<DataContractDefinition.OPCItem> items =  GetOPCItems(serverName, ItemPath, browseType);
            DataContractDefinition.ListOPCItems returnValue = new DataContractDefinition.ListOPCItems();
            returnValue.Items = items;
            return returnValue;
        }
       
        /// <summary>
        /// Gets the list of the opc items from the specified opc item path.
        /// </summary>
        /// <param name="serverName">name of the opc server</param>
        /// <param name="ItemPath">path of the opc items</param>
        /// <param name="browseType">flags to request the children under the specified item</param>
        /// <returns>list of the opc items.</returns>
        public List<DataContractDefinition.OPCItem> GetOPCItems(string serverName, string ItemPath, int browseType)
        {
            if (_OPCClassicClient != null)
            {
                return _OPCClassicClient.Browse(ItemPath, browseType);
            }
            // Null, not an empty list, means no client exists; Browse passes it through as the
            // Items value.
            return null;
        }

        /// <summary>
        /// Adds the list of the opc items to the specified subscription.
        /// </summary>
        /// <param name="serverName">name of the opc server</param>
        /// <param name="subscriptionName">name of the subscription</param>
        /// <param name="subscriptionInterval">subscription interval</param>
        /// <param name="items">list of the opc items to add</param>
        /// <returns></returns>
        public bool AddItems(string serverName, string subscriptionName, int subscriptionInterval, List<DataContractDefinition.OPCItem> items, string FBT, string SBT)
        {
            if (_OPCClassicClient != null)
            {
                // Converts milliseconds to whole seconds with truncation, so 2500 ms gives 2.
                int itemInterval = subscriptionInterval / 1000;
                // Keeps the smallest seen interval in whole seconds. Zero means unset, so an
                // interval under 1000 ms gives zero and leaves the next call free to overwrite it.
                if ((_MinValue == 0) || (itemInterval < _MinValue))
                {
                    _MinValue = itemInterval;
                }
                return _OPCClassicClient.AddItems(subscriptionName, subscriptionInterval, items, FBT, SBT);
            }
            return false;
        }

        /// <summary>
        /// Same as the overload above, but takes item names instead of item objects.
        /// </summary>
        public bool AddItems(string serverName, string subscriptionName, int subscriptionInterval, List<string> items, string FBT, string SBT)
        {
            if (_OPCClassicClient != null)
            {
                int itemInterval = subscriptionInterval / 1000;
                if ((_MinValue == 0) || (itemInterval < _MinValue))
                {
                    _MinValue = itemInterval;
                }
                return _OPCClassicClient.AddItems(subscriptionName, subscriptionInterval, items, FBT, SBT);
            }
            return false;
        }

        /// <summary>
        /// Removes the items from the subscription
        /// </summary>
        /// <param name="serverName">name of the opc server</param>
        /// <param name="SubscriptionName">subscription name. Items should be from this subscription </param>
        /// <param name="items">items to be removed from the subscription</param>
        /// <returns>true if the items are removed successfully; false otherwise</returns>
        public bool RemoveItems(string serverName, string SubscriptionName, List<DataContractDefinition.OPCItem> items)
        {
            if (_OPCClassicClient != null)
            {
                return _OPCClassicClient.RemoveItems(SubscriptionName, items);
            }
            
            return false; 
        }

        /// <summary>
        /// Deletes the subscription from the specified server
        /// </summary>
        /// <param name="serverName">name of the opc server</param>
        /// <param name="subscriptionName">name of the subscription</param>
        /// <returns>true if the subscription deleted successfully; Otherwise false</returns>
        public bool DeleteSubscription(string serverName, string subscriptionName)
        {
            if (_OPCClassicClient != null)
            {
                return _OPCClassicClient.DeleteSubscription(subscriptionName);
            }
            
            return false;
        }

        /// <summary>
        /// Add the trigger for a subscription. 
        /// </summary>
        /// <param name="triggerDefinition">trigger definition to be added</param>
        public void AddTriggers(DataContractDefinition.TriggerDefinition triggerDefinition) {
            // Does nothing when no client is connected.
            if (_OPCClassicClient != null)
            {
                _OPCClassicClient.AddTrigger(triggerDefinition);
            }
        }

        /// <summary>
        /// Removes the trigger of a subscription. 
        /// </summary>
        /// <param name="triggerDefinition">trigger definition to be removed</param>
        public void RemoveTriggers(DataContractDefinition.TriggerDefinition triggerDefinition) {
            if (_OPCClassicClient != null)
            {
                _OPCClassicClient.RemoveTrigger(triggerDefinition);
            }
        }
        
        /// <summary>
        /// Disconnects the server
        /// </summary>
        /// <param name="serverName">name of the opc server</param>
        /// <returns>true if the server disconnected successfully; Otherwise false</returns>
        public bool DisconnectServer(string serverName)
        {
            // Stays false when no client exists.
            bool status = false;
            if (_OPCClassicClient != null)
            {
                status = _OPCClassicClient.DisconnectServer();
               // The flag is cleared even when the disconnect call reports failure, so the client
               // counts as disconnected either way.
               _OPCClassicClient.IsConnected = false; 
            }
            return status;
        }
        
        /// <summary>
        /// Gets the monitored items
        /// </summary>
        /// <param name="interval"></param>
        /// <returns></returns>

        public List<MonitorNodeDefinition.MonitorNode> GetOPCMonitorItems(uint interval)
        {
            // Always returns an empty list; a missing client gives the same result.
            List<MonitorNodeDefinition.MonitorNode> opcMonitoredItems = new List<MonitorNodeDefinition.MonitorNode>();
            try
            {
                if (_OPCClassicClient != null)
                {
                }
            }
            catch (Exception)
            {
              
            }
            return opcMonitoredItems;
        }

        /// <summary>
        /// Disconnect the existing client
        /// </summary>
        public void DisconnectAll()
        {
            if (_OPCClassicClient != null)
            {
                // The client is kept after disconnecting. Unlike DisconnectServer, this does not
                // clear IsConnected.
                _OPCClassicClient.DisconnectServer();
            }
            // Also clears the cached server lists kept per host.
            _DicOPCClassicServers.Clear();
        }

        #endregion
    }

}
