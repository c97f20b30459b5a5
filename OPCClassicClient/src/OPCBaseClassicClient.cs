/*
 * Holds the connection, trigger and subscription state shared by the classic OPC clients and
 * raises their three events. Initialize stores the host name, logger and redundancy pair name and
 * reads the data change wait interval from IniSettings. It leaves OPCServer for the subclass to
 * set. The connect, browse and item methods are virtual defaults that return false or null until a
 * subclass overrides them. The two connection queries combine IsConnected or IsConnectedOnce with
 * isDisConnected, so after an explicit disconnect both report false.
 */
namespace OPCClassicClient
{
    using System.Collections.Generic;
    using System.Linq;
    using DataContractDefinition;
    using Logger;
    using MonitorNodeDefinition;
    using Opc;

    // The base class for OPC AE and OPC DA base client.
    public class OPCBaseClassicClient
    {
        /// <summary>
        /// Set by the subclass's Initialize; the base Initialize never assigns it from its
        /// classicOPCServer parameter.
        /// </summary>
        public Opc.Server OPCServer;

        /// <summary>
        /// Starts at 5 and is overwritten by Initialize with the IniSettings value.
        /// </summary>
        public int DataChangeWaitInterval = 5;

        public Dictionary<ReSubscription, Dictionary<string, string>> _DicSubscription = new Dictionary<ReSubscription, Dictionary<string, string>>();

        public List<OPCItem> _LstOPCBrowseElement = new List<OPCItem>();

        public List<TriggerDefinition> triggerDefinitions = new List<TriggerDefinition>();

        public bool IsTriggered = false;

        public bool IsConnected = false;

        public bool IsConnectedOnce = false;

        public string _RedundancypairName = string.Empty;

        public string _HostName { get; set; }

        public ILogger _Log { get; set; }

        /// <summary>
        /// Set while a reconnect loop runs; the AE client's ReConnectServer returns at once when it
        /// finds this already set.
        /// </summary>
        public bool isReConnectServerProgress = false;

        public bool MonitorLocaleDisconnect = false;

        /// <summary>
        /// Once true, IsServerConnected and IsServerConnectedOnce both return false, whatever
        /// IsConnected and IsConnectedOnce hold.
        /// </summary>
        public bool isDisConnected = false;

        public delegate void OPCAERaisedEventHandler(EventNode eventnode);

        public event OPCAERaisedEventHandler OPCAERaised;

        public delegate void ConnectionStatusChangedEventHandler(bool isConnected);

        public event ConnectionStatusChangedEventHandler ConnectionStatusChanged;

        public delegate void TriggerChangedEventHandler(bool istriggered);

        public event TriggerChangedEventHandler TriggeredStatusChanged;

        // Raise event when the connection status is changed.
        public void OnConnectionStatusChanged(bool isConnected)
        {
            // The null test skips the call when no handler is attached; attached handlers run
            // synchronously on the calling thread.
            if (this.ConnectionStatusChanged != null)
            {
                this.ConnectionStatusChanged(isConnected);
            }
        }

        public void OnOPCAEEventRaised(EventNode eventnode)
        {
            if (this.OPCAERaised != null)
            {
                this.OPCAERaised(eventnode);
            }
        }

        public void OnTriggerChanged(bool istriggered)
        {
            if (this.TriggeredStatusChanged != null)
            {
                this.TriggeredStatusChanged(istriggered);
            }
        }

        /// <summary>
        /// Must run before any method that logs, because _Log is assigned here; classicOPCServer
        /// itself is not used by this base version.
        /// </summary>
        public virtual void Initialize(Opc.Server classicOPCServer, string hostName, ILogger logger, string redundancypairName)
        {
            this._HostName = hostName;
            this._Log = logger;
            this._RedundancypairName = redundancypairName;
            this.DataChangeWaitInterval = IniSettings.DataSettings.DataChangeWaitInterval;
        }

        // Is server connected.
        public bool IsServerConnected()
        {
            // Example: IsConnected true and isDisConnected true gives false, so an explicit
            // disconnect wins over a stale connected flag.
            if (this.IsConnected && !this.isDisConnected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Is conditon triggered.
        public bool IsConditionTriggered()
        {
            return this.IsTriggered;
        }

        // Is server connected once.
        public bool IsServerConnectedOnce()
        {
            // Shown code never clears IsConnectedOnce, so after one successful connect this stays
            // true across later drops until isDisConnected is set.
            if (this.IsConnectedOnce && !this.isDisConnected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Connect the server.
        public virtual bool ConnectServer()
        {
            return false;
        }

        // DisConnect the server.
        public virtual bool DisconnectServer()
        {
            return false;
        }

        // Browse nodes under the passed node.
        // ItemPath is the path that will be browsed.
        public virtual List<OPCItem> Browse(string ItemPath, int browseType)
        {
            // Returns null rather than an empty list, so callers of an overriding class that does
            // not replace this must test for null.
            return null;
        }

        // Add realtime trigger.
        public void AddTrigger(TriggerDefinition triggerDefinition)
        {
            // No duplicate test is made: adding an equal definition twice stores it twice, and
            // RemoveTrigger then drops one copy per call.
            this.triggerDefinitions.Add(triggerDefinition);
        }

        // Remove the trigger.
        public void RemoveTrigger(TriggerDefinition triggerDefinition)
        {
            // Matches on tagId, triggerType and condition rather than by reference, and takes only
            // the first match. With no match the default value goes to Remove, which leaves the
            // list unchanged unless an element equals that default.
            var deltriggerDefinition = this.triggerDefinitions.Where(i => i.tagId == triggerDefinition.tagId && i.triggerType == triggerDefinition.triggerType && i.condition == triggerDefinition.condition).FirstOrDefault();
            this.triggerDefinitions.Remove(deltriggerDefinition);
        }

        // Delete the subscription.
        public virtual bool DeleteSubscription(string SubscriptionName)
        {
            return false;
        }

        // Add items to the subscription.
        public virtual bool AddItems(string subscriptionName, int subscriptionInterval, List<OPCItem> items, string FBT, string SBT)
        {
            return false;
        }

        /// <summary>
        /// Same contract as the overload above, with the items given as plain strings.
        /// </summary>
        public virtual bool AddItems(string subscriptionName, int subscriptionInterval, List<string> items, string FBT, string SBT)
        {
            return false;
        }

        // Get All Current Monitor Items.
        public virtual List<MonitorNodeItem> GetAllCurrentMonitorItems(List<OPCItem> lstOPCItem)
        {
            return null;
        }

        // Remove items from the subscription.
        public virtual bool RemoveItems(string subscriptionName, List<OPCItem> items)
        {
            return false;
        }
    }
}
