/*
 * Keeps a primary and an optional secondary classic OPC server connected as one redundant pair,
 * and routes subscriptions, browsing, alarms and monitor reads to whichever side is active. Two
 * flags, isPrimaryActive and isSecondaryActive, name the active side. The connection-status and
 * trigger-status handlers on each client flip those flags and, where needed, replay every stored
 * subscription onto the newly active side. The replay reads the subscription dictionaries that
 * both AddItems overloads fill. In "hot" mode every connected server gets each subscription
 * change; in any other mode only the active side does. ConnectServer must run first, because it
 * attaches the handlers and starts a background retry for a side that fails to connect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DataContractDefinition;
using Logger;
using MonitorNodeDefinition;
using OPCClassicClient;

namespace OPCRedundancy
{
    public class OPCRedundancyClassicAdaptor
    {
        /// <summary>
        /// Created in the constructor and never reassigned, so the methods below call it without a
        /// null check.
        /// </summary>
        private OPCClassicClient.JalvinoOPCClassicClientAdaptor JalvinoOPCPrimaryClassicClientAdaptor = null;
        /// <summary>
        /// Left null unless the configured pair names a non-blank SecondaryServer, which is why
        /// most secondary calls first test for null.
        /// </summary>
        private OPCClassicClient.JalvinoOPCClassicClientAdaptor JalvinoOPCSecondaryClassicClientAdaptor = null;
        private DataContractDefinition.AddRedundantPair _addRedundantPair = null;
        /// <summary>
        /// Read by the reconnect loops. DisConnect clears it to end them, and ConnectServer sets it
        /// again.
        /// </summary>
        private bool _isRunning = true;
        public ILogger _Log { get; set; }
        private bool _isPrimaryActive = false;
        private bool _isSecondaryActive = false;
        /// <summary>
        /// Subscription name mapped to the distinct item paths subscribed under it. This is the
        /// source replayed onto a server after a failover or reconnect, so anything missing here is
        /// not restored.
        /// </summary>
        public Dictionary<string, List<string>> DicSubscribedOpcItems = new Dictionary<string, List<string>>();
        /// <summary>
        /// Interval stored per subscription name and passed unchanged to the adaptors' AddItems on
        /// every replay.
        /// </summary>
        public Dictionary<string, int> DicSubscribeNameInterval = new Dictionary<string, int>();
        /// <summary>
        /// Holds "Primary", "Secondary" or the empty string. Only GetActiveOPCClassicAdaptor writes
        /// it, and it is the fallback when neither flag is set.
        /// </summary>
        private string lastActive = "";
        /// <summary>
        /// Every trigger added and not yet removed. ReconnectPrimary and ReconnectSecondary copy it
        /// onto a freshly connected client.
        /// </summary>
        public List<TriggerDefinition> triggerDefinitions = new List<TriggerDefinition>();

        /// <summary>
        /// Per subscription name, the FBT value last given to AddItems. Replays read it with the
        /// indexer, so each replayed name must have an entry here.
        /// </summary>
        private Dictionary<string, string> DicFirstBoolTagSubscription = new Dictionary<string, string>();
        /// <summary>
        /// Per subscription name, the SBT value last given to AddItems. Replays read it the same
        /// way as the FBT dictionary.
        /// </summary>
        private Dictionary<string, string> DicSecBoolTagSubscription = new Dictionary<string, string>();
        public delegate void OPCAERaisedEventHandler(EventNode eventnode);
        /// <summary>
        /// Raised by the primary and secondary alarm handlers, but only for events that come from
        /// the side currently marked active.
        /// </summary>
        public event OPCAERaisedEventHandler OPCAERaised;

        /// <summary>
        /// Setting this to true also realigns the logging schedule of every primary subscription. A
        /// switch back to primary therefore starts its logging periods from the switch time rather
        /// than from older timestamps.
        /// </summary>
        private bool isPrimaryActive
        {
            get { return _isPrimaryActive; }
            set
            {
                _isPrimaryActive = value;
                if (_isPrimaryActive)
                {
                    SetPrimarySubscriptionNextLoggingInterval();
                }
            }
        }
        /// <summary>
        /// Mirror of isPrimaryActive. Setting it to true realigns the secondary client's
        /// subscription logging schedule.
        /// </summary>
        private bool isSecondaryActive
        {
            get { return _isSecondaryActive; }
            set
            {
                _isSecondaryActive = value;
                if (_isSecondaryActive)
                {
                    SetSecondarySubscriptionNextLoggingInterval();
                }
            }
        }

        public bool IsRunning { get { return _isRunning; } set { _isRunning = value; } }
        public AddRedundantPair RedundantPairConfiguration
        {
            get { return _addRedundantPair; }
        }

        /// <summary>
        /// The primary adaptor is always built. If addRedundantPair is null, no secondary is built
        /// and the stored configuration is null, and later calls that read it without a check will
        /// throw.
        /// </summary>
        public OPCRedundancyClassicAdaptor(ILogger logger, AddRedundantPair addRedundantPair)
        {
            _Log = logger;
            JalvinoOPCPrimaryClassicClientAdaptor = new OPCClassicClient.JalvinoOPCClassicClientAdaptor(logger);
            if (addRedundantPair != null && !String.IsNullOrWhiteSpace(addRedundantPair.SecondaryServer))
            {
                JalvinoOPCSecondaryClassicClientAdaptor = new OPCClassicClient.JalvinoOPCClassicClientAdaptor(logger);
            }
            _addRedundantPair = addRedundantPair;
        }

        /// <summary>
        /// For each subscription on the primary client, sets NextLoggingInterval with the
        /// subscription's RoundUp from now and its Interval taken as milliseconds, and sets
        /// CurrentLoggingInterval to now. Keys.ToList takes a snapshot, so the loop works on a
        /// fixed copy of the keys. It does nothing when the client has not been created yet.
        /// </summary>
        public void SetPrimarySubscriptionNextLoggingInterval()
        {
            if (JalvinoOPCPrimaryClassicClientAdaptor != null && JalvinoOPCPrimaryClassicClientAdaptor.OPCClient != null)
            {
                foreach (var subscription in JalvinoOPCPrimaryClassicClientAdaptor.OPCClient._DicSubscription.Keys.ToList())
                {
                    subscription.NextLoggingInterval = subscription.RoundUp(DateTime.Now, TimeSpan.FromMilliseconds(subscription.Interval));
                    subscription.CurrentLoggingInterval = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// Same realignment as the primary version, applied to the secondary client's
        /// subscriptions. It does nothing if there is no secondary adaptor or client.
        /// </summary>
        public void SetSecondarySubscriptionNextLoggingInterval()
        {
            if (JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.OPCClient != null)
            {
                foreach (var subscription in JalvinoOPCSecondaryClassicClientAdaptor.OPCClient._DicSubscription.Keys.ToList())
                {
                    subscription.NextLoggingInterval = subscription.RoundUp(DateTime.Now, TimeSpan.FromMilliseconds(subscription.Interval));
                    subscription.CurrentLoggingInterval = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Checks only the primary client's runtime type, never the secondary's. A null client
        /// fails the type test, so the result is false before a connection exists.
        /// </summary>
        public bool IsIndexRequired()
        {
            if (JalvinoOPCPrimaryClassicClientAdaptor.OPCClient is OPCDAClassicClient)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prefers the primary whenever its flag is set. When both flags are clear, it returns the
        /// side this method last returned. Example: after one call while the primary was active, a
        /// later call with both flags false still yields the primary. With no earlier answer,
        /// lastActive is empty, so the call logs and returns null.
        /// </summary>
        public JalvinoOPCClassicClientAdaptor GetActiveOPCClassicAdaptor()
        {
            if (isPrimaryActive)
            {
                lastActive = "Primary";
                return JalvinoOPCPrimaryClassicClientAdaptor;
            }
            else
            {
                if (isSecondaryActive)
                {
                    lastActive = "Secondary";
                    return JalvinoOPCSecondaryClassicClientAdaptor;
                }
                else
                {
                    if (lastActive == "Primary")
                    {
                        return JalvinoOPCPrimaryClassicClientAdaptor;
                    }
                    else if (lastActive == "Secondary")
                    {
                        return JalvinoOPCSecondaryClassicClientAdaptor;
                    }
                    else
                    {
                        _Log.Info("returning null as Active server");
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Registers the trigger on both adaptors, then subscribes its tag under the shared
        /// "DAOPCMongoDBTrigger" subscription at 1000 with empty FBT and SBT. The string overload
        /// of AddItems records it, so the trigger tag is replayed after failovers like any other
        /// item.
        /// </summary>
        public void AddTriggers(TriggerDefinition triggerDefinition)
        {
            triggerDefinitions.Add(triggerDefinition);
            JalvinoOPCPrimaryClassicClientAdaptor.AddTriggers(triggerDefinition);
            if (JalvinoOPCSecondaryClassicClientAdaptor != null)
            {
                JalvinoOPCSecondaryClassicClientAdaptor.AddTriggers(triggerDefinition);
            }
            AddItems("DAOPCMongoDBTrigger", 1000, new List<string>() { triggerDefinition.tagId }, String.Empty, String.Empty);
        }

        /// <summary>
        /// Removes at most one stored definition: the first whose tagId, triggerType and condition
        /// all match. The removal is still forwarded to both adaptors.
        /// </summary>
        public void RemoveTriggers(TriggerDefinition triggerDefinition)
        {
            TriggerDefinition triggerDef = triggerDefinitions.Where(i => i.tagId == triggerDefinition.tagId && i.triggerType == triggerDefinition.triggerType && i.condition == triggerDefinition.condition).FirstOrDefault();
            triggerDefinitions.Remove(triggerDef);

            JalvinoOPCPrimaryClassicClientAdaptor.RemoveTriggers(triggerDefinition);
            if (JalvinoOPCSecondaryClassicClientAdaptor != null)
            {
                JalvinoOPCSecondaryClassicClientAdaptor.RemoveTriggers(triggerDefinition);
            }
            // The tag is removed from the shared trigger subscription only when no remaining
            // trigger uses the same tagId.
            if (!triggerDefinitions.Any(i => i.tagId == triggerDefinition.tagId))
            {
                RemoveItems("DAOPCMongoDBTrigger", new List<OPCItem>() { new OPCItem() { itemPath = triggerDefinition.tagId } });
            }
        }

        /// <summary>
        /// The new mode only affects later calls. Every comparison lowercases it, so "HOT" and
        /// "Hot" also count as hot, and any other text is treated as non-hot.
        /// </summary>
        public void ChangeFailOverMode(string failovermode)
        {
            if (_addRedundantPair != null)
            {
                _addRedundantPair.ConnectionMode = failovermode;
            }
        }

        /// <summary>
        /// Requires a non-null pair configuration. The primary is tried first and takes priority.
        /// The secondary becomes active only if the primary did not. The result is true when at
        /// least one side connected. If exactly one side failed, a background task keeps retrying
        /// it. If both failed, the method returns false and starts no retry.
        /// </summary>
        public bool ConnectServer()
        {
            IsRunning = true;
            bool isPrimaryConnected = false;
            bool isSecondaryConnected = false;
            if (!string.IsNullOrWhiteSpace(_addRedundantPair.PrimaryServer))
            {
                string[] PrimaryRedundancyidarr = System.Text.RegularExpressions.Regex.Split(_addRedundantPair.PrimaryServer, @"(?<!^\d+(?:\.\d+){0,2})\.");
                // Only the text before the first '.' of the server id (after a leading IPv4
                // address) is passed as the second argument. With no dot, the whole id is passed.
                isPrimaryConnected = JalvinoOPCPrimaryClassicClientAdaptor != null ? JalvinoOPCPrimaryClassicClientAdaptor.ConnectServer(_addRedundantPair.PrimaryServer, PrimaryRedundancyidarr[0], _addRedundantPair.RedundantServerName) : false;
                if (isPrimaryConnected)
                {
                    // Assigning through the property also realigns the primary subscriptions'
                    // logging schedule.
                    isPrimaryActive = true;
                    _Log.Info("Primary Server Connected:" + _addRedundantPair.PrimaryServer);
                    if (JalvinoOPCPrimaryClassicClientAdaptor.OPCClient != null)
                    {
                        // Detached first, so a connect of a pair that is already connected leaves one handler each.
                        JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.ConnectionStatusChanged -= OPCClient_PrimaryConnectionStatusChanged;
                        JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.OPCAERaised -= OPCClient_OPCAERaised;
                        JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.TriggeredStatusChanged -= OPCClient_TriggeredStatusChanged;
                        JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.ConnectionStatusChanged += OPCClient_PrimaryConnectionStatusChanged;
                        JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.OPCAERaised += OPCClient_OPCAERaised;
                        JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.TriggeredStatusChanged += OPCClient_TriggeredStatusChanged;
                    }
                }
            }
            else
            {
                // Reached only when no primary server is configured, not when a connection attempt
                // fails.
                _Log.Info("Primary Server not Connected:" + _addRedundantPair.PrimaryServer);
            }

            if (!string.IsNullOrWhiteSpace(_addRedundantPair.SecondaryServer))
            {
                // Same split as for the primary. The first element becomes the adaptor's second
                // ConnectServer argument.
                string[] SecRedundancyidarr = System.Text.RegularExpressions.Regex.Split(_addRedundantPair.SecondaryServer, @"(?<!^\d+(?:\.\d+){0,2})\.");
                isSecondaryConnected = JalvinoOPCSecondaryClassicClientAdaptor != null ? JalvinoOPCSecondaryClassicClientAdaptor.ConnectServer(_addRedundantPair.SecondaryServer, SecRedundancyidarr[0], _addRedundantPair.RedundantServerName) : false;

                if (isSecondaryConnected)
                {
                    _Log.Info("Secondary Server Connected:" + _addRedundantPair.SecondaryServer);
                    // Keeps the primary's priority: a connected secondary is only a standby while
                    // the primary is active.
                    if (!isPrimaryActive)
                    {
                        isSecondaryActive = true;
                    }
                    if (JalvinoOPCSecondaryClassicClientAdaptor.OPCClient != null)
                    {
                        // Removing each handler before adding it keeps a repeated ConnectServer
                        // from attaching the secondary handlers twice.
                        JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.ConnectionStatusChanged -= OPCClient_SecondaryConnectionStatusChanged;
                        JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.OPCAERaised -= OPCClientSecondary_OPCAERaised;
                        JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.TriggeredStatusChanged -= OPCClient_SecondaryTriggeredStatusChanged;
                        JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.ConnectionStatusChanged += OPCClient_SecondaryConnectionStatusChanged;
                        JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.OPCAERaised += OPCClientSecondary_OPCAERaised;
                        JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.TriggeredStatusChanged += OPCClient_SecondaryTriggeredStatusChanged;
                    }
                }
            }
            else
            {
                // Also logged for a single-server pair, where no secondary is configured at all.
                _Log.Info("Secondary Server not Connected:" + _addRedundantPair.SecondaryServer);
            }

            if (isPrimaryConnected || isSecondaryConnected)
            {
                if (!isPrimaryConnected)
                {
                    // Only the primary connected or only the secondary connected. The task retries
                    // the failed side until it succeeds or DisConnect runs.
                    Task RetryTaskPrimary = new Task(ReconnectPrimary);
                    RetryTaskPrimary.Start();
                }
                else
                {
                    // With the primary connected, a missing secondary is retried here. For a
                    // single-server pair, ReconnectSecondary returns at once because no secondary
                    // server is configured.
                    if (!isSecondaryConnected)
                    {
                        Task RetryTaskSecondary = new Task(ReconnectSecondary);
                        RetryTaskSecondary.Start();
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Trigger status from the primary client. A raised trigger moves the active role to the
        /// secondary, but only if the secondary is connected. A cleared trigger moves it back to
        /// the primary, but only if the secondary adaptor's IsConditionTriggered returns true. In
        /// non-hot mode the switch is followed by replaying every stored subscription onto the new
        /// side.
        /// </summary>
        private void OPCClient_TriggeredStatusChanged(bool istriggered)
        {
            if (istriggered)
            {
                if (isPrimaryActive && !isSecondaryActive)
                {
                    if (JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected())
                    {
                        _Log.Info("Active server switched from primary to secondary");
                        isSecondaryActive = true;
                        // The secondary flag is set before the primary flag is cleared, so both
                        // flags are briefly true together.
                        isPrimaryActive = false;

                        // In hot mode both servers already carry every subscription, so no replay
                        // is needed.
                        if (_addRedundantPair.ConnectionMode.ToLower() != "hot")
                        {
                            if (DicSubscribedOpcItems.Keys.Count > 0)
                            {
                                // Blocks this event thread for the configured number of seconds.
                                // For example, a setting of 5 sleeps 5000 ms before resubscribing.
                                Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                                foreach (var subscriptionName in DicSubscribedOpcItems.Keys)
                                {
                                    var opcnames = DicSubscribedOpcItems[subscriptionName];
                                    int interval = DicSubscribeNameInterval[subscriptionName];
                                    // Both flags have already switched, so in non-hot mode
                                    // AddItems sends these items only to the newly active adaptor.
                                    // It also re-records the same names and values into the
                                    // dictionaries.
                                    AddItems(subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (isSecondaryActive && !isPrimaryActive)
                {
                    if (JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsConditionTriggered())
                    {
                        // The primary flag is set first, which realigns the primary subscriptions'
                        // logging schedule before the secondary flag is cleared.
                        isPrimaryActive = true;
                        isSecondaryActive = false;

                        if (_addRedundantPair.ConnectionMode.ToLower() != "hot")
                        {
                            if (DicSubscribedOpcItems.Count > 0)
                            {
                                Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                                foreach (var subscriptionName in DicSubscribedOpcItems.Keys)
                                {
                                    var opcnames = DicSubscribedOpcItems[subscriptionName];
                                    int interval = DicSubscribeNameInterval[subscriptionName];
                                    AddItems(subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the primary trigger handler for events from the secondary client. A raised
        /// trigger moves the active role to a connected primary. A cleared trigger moves it to the
        /// secondary, but only if the primary adaptor's IsConditionTriggered returns true.
        /// </summary>
        private void OPCClient_SecondaryTriggeredStatusChanged(bool istriggered)
        {

            if (istriggered)
            {
                if (isSecondaryActive && !isPrimaryActive)
                {
                    if (JalvinoOPCPrimaryClassicClientAdaptor != null && JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected())
                    {
                        isPrimaryActive = true;
                        isSecondaryActive = false;

                        if (_addRedundantPair.ConnectionMode.ToLower() != "hot")
                        {
                            if (DicSubscribedOpcItems.Keys.Count > 0)
                            {
                                // Same configured wait as the primary handler, taken on this event
                                // thread before replaying.
                                Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                                foreach (var subscriptionName in DicSubscribedOpcItems.Keys)
                                {
                                    var opcnames = DicSubscribedOpcItems[subscriptionName];
                                    int interval = DicSubscribeNameInterval[subscriptionName];
                                    AddItems(subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (isPrimaryActive && !isSecondaryActive)
                {
                    if (JalvinoOPCPrimaryClassicClientAdaptor != null && JalvinoOPCPrimaryClassicClientAdaptor.IsConditionTriggered())
                    {
                        // The secondary flag is set first, so its logging schedule is realigned
                        // before the primary flag is cleared.
                        isSecondaryActive = true;
                        isPrimaryActive = false;


                        if (_addRedundantPair.ConnectionMode.ToLower() != "hot")
                        {
                            if (DicSubscribedOpcItems.Count > 0)
                            {
                                Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                                foreach (var subscriptionName in DicSubscribedOpcItems.Keys)
                                {
                                    var opcnames = DicSubscribedOpcItems[subscriptionName];
                                    int interval = DicSubscribeNameInterval[subscriptionName];
                                    AddItems(subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Drops alarms from the primary while the secondary is active, so subscribers receive one
        /// stream even when both servers raise events.
        /// </summary>
        private void OPCClient_OPCAERaised(EventNode eventnode)
        {
            if (isPrimaryActive)
            {
                if (OPCAERaised != null)
                {
                    OPCAERaised(eventnode);
                }
            }
        }
        /// <summary>
        /// The secondary's alarms pass through only while the secondary is marked active.
        /// </summary>
        private void OPCClientSecondary_OPCAERaised(EventNode eventnode)
        {
            if (isSecondaryActive)
            {
                if (OPCAERaised != null)
                {
                    OPCAERaised(eventnode);
                }
            }
        }

        /// <summary>
        /// On connect, the secondary takes over when the primary is not active, or when the primary
        /// is flagged active but its adaptor reports it disconnected. On disconnect, the role
        /// passes to the primary if the primary is connected.
        /// </summary>
        private void OPCClient_SecondaryConnectionStatusChanged(bool isConnected)
        {
            if (isConnected)
            {
                bool reSubscribe = false;
                // Hot mode resubscribes on every reconnect, because the secondary must carry all
                // subscriptions even as a standby.
                if (!isPrimaryActive || _addRedundantPair.ConnectionMode.ToLower() == "hot")
                {
                    reSubscribe = true;
                }
                //To set first time active server
                if (!isPrimaryActive)
                {
                    isSecondaryActive = true;
                }

                //To switch active server when primary goes down after secondary backup server up
                if (isPrimaryActive && !JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                {
                    isSecondaryActive = true;
                    isPrimaryActive = false;
                    reSubscribe = true;
                }

                if (reSubscribe)
                {
                    if (DicSubscribedOpcItems.Keys.Count > 0)
                    {
                        Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                        // Keys.ToList replays from a snapshot of the subscription names taken at
                        // this point.
                        foreach (var subscriptionName in DicSubscribedOpcItems.Keys.ToList())
                        {
                            var opcnames = DicSubscribedOpcItems[subscriptionName];
                            int interval = DicSubscribeNameInterval[subscriptionName];
                            AddItems(subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                        }
                    }
                }
            }
            else //if disconnected
            {
                //server step down
                isSecondaryActive = false;
                bool reSubscribe = false;
                if (isPrimaryActive)
                {
                    reSubscribe = false;
                }

                // With the secondary gone, a connected primary becomes active. The replay below
                // happens only in non-hot mode, because in hot mode the primary already holds the
                // items.
                if (!isPrimaryActive && JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer)) //server will be changed if backup  server active
                {
                    isPrimaryActive = true;
                    reSubscribe = true;
                }
                else if (!isPrimaryActive && !JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                {
                    // Neither server is connected. The secondary flag is set again, so the flags
                    // keep naming the secondary as the side to use.
                    isSecondaryActive = true;
                    reSubscribe = false;
                }
                if (reSubscribe)
                {
                    if (DicSubscribedOpcItems.Keys.Count > 0)
                    {
                        Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                        if (_addRedundantPair.ConnectionMode.ToLower() != "hot")
                        {
                            foreach (var subscriptionName in DicSubscribedOpcItems.Keys)
                            {
                                var opcnames = DicSubscribedOpcItems[subscriptionName];
                                int interval = DicSubscribeNameInterval[subscriptionName];
                                AddItems(subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the secondary handler for the primary client. There is one difference: on
        /// disconnect, the primary flag is cleared only when a secondary adaptor exists, so a
        /// single-server pair stays marked active through a drop.
        /// </summary>
        private void OPCClient_PrimaryConnectionStatusChanged(bool isConnected)
        {
            if (isConnected)
            {
                bool reSubscribe = false;
                // Hot mode always resubscribes a reconnecting primary, even while the secondary
                // remains active.
                if (!isSecondaryActive || _addRedundantPair.ConnectionMode.ToLower() == "hot")
                {
                    reSubscribe = true;
                }
                //To set first time active server
                if (!isSecondaryActive)
                {
                    isPrimaryActive = true;
                }

                //To switch active server when secondary goes down after primary backup server up
                if (isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor != null && !JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    isPrimaryActive = true;
                    isSecondaryActive = false;
                    reSubscribe = true;
                }

                if (reSubscribe)
                {
                    if (DicSubscribedOpcItems.Keys.Count > 0)
                    {
                        _Log.Info("Waiting for" + IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect.ToString() + "sec before Subscribe in Primary reconnection");
                        Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                        foreach (var subscriptionName in DicSubscribedOpcItems.Keys.ToList())
                        {
                            var opcnames = DicSubscribedOpcItems[subscriptionName];
                            foreach (var opcname in opcnames)
                            {
                                // Writes each subscription and item pair to the console before the
                                // replay, in the form "name :::item".
                                Console.WriteLine(subscriptionName + " :::" + opcname);
                            }
                            int interval = DicSubscribeNameInterval[subscriptionName];
                            AddItems(subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                        }
                    }
                }
            }
            else //if disconnected
            {
                //server step down
                if (JalvinoOPCSecondaryClassicClientAdaptor != null) {
                    isPrimaryActive = false;
                }                
                bool reSubscribe = false;
                if (isSecondaryActive)
                {
                    reSubscribe = false;
                }

                // With the primary gone, a connected secondary becomes active and receives the
                // stored subscriptions in non-hot mode.
                if (!isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer)) //server will be changed if backup  server active
                {
                    isSecondaryActive = true;
                    reSubscribe = true;
                }
                else if (!isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor != null && !JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    // The secondary exists but is disconnected too, so the primary is flagged
                    // active again as the side to use.
                    isPrimaryActive = true;
                    reSubscribe = false;
                }
                if (reSubscribe)
                {
                    if (DicSubscribedOpcItems.Keys.Count > 0)
                    {
                        Thread.Sleep(IniSettings.DataSettings.SubscriptionWaitIntervalafterConnect * 1000);
                        if (_addRedundantPair.ConnectionMode.ToLower() != "hot")
                        {
                            foreach (var subscriptionName in DicSubscribedOpcItems.Keys)
                            {
                                var opcnames = DicSubscribedOpcItems[subscriptionName];
                                int interval = DicSubscribeNameInterval[subscriptionName];
                                AddItems(subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                            }
                        }
                    }
                }
            }
        }

        public void ReconnectPrimary()
        {
            if (!string.IsNullOrWhiteSpace(_addRedundantPair.PrimaryServer))
            {
                string[] redundancyidarr = System.Text.RegularExpressions.Regex.Split(_addRedundantPair.PrimaryServer, @"(?<!^\d+(?:\.\d+){0,2})\.");
                while (_isRunning)
                {
                    if (JalvinoOPCPrimaryClassicClientAdaptor.ConnectServer(_addRedundantPair.PrimaryServer, redundancyidarr[0], _addRedundantPair.RedundantServerName))
                    {
                        if (JalvinoOPCPrimaryClassicClientAdaptor.OPCClient != null)
                        {
                            // Attaches the primary handlers and then copies the current trigger
                            // list onto the new client.
                            JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.ConnectionStatusChanged += OPCClient_PrimaryConnectionStatusChanged;
                            JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.OPCAERaised += OPCClient_OPCAERaised;
                            JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.TriggeredStatusChanged += OPCClient_TriggeredStatusChanged;
                            
                            // ToList gives the client its own list, so later trigger additions
                            // here do not change it.
                            JalvinoOPCPrimaryClassicClientAdaptor.OPCClient.triggerDefinitions = triggerDefinitions.ToList();
                        }
                        // In hot mode the standby must hold every subscription. After a 10 second
                        // wait, all stored subscriptions are pushed directly to this adaptor. In
                        // non-hot mode they arrive only when a handler makes this side active.
                        if (_addRedundantPair.ConnectionMode.ToLower() == "hot")
                        {
                            if (JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                            {
                                Thread.Sleep(10000);
                                foreach (var subscriptionName in DicSubscribedOpcItems.Keys.ToList())
                                {
                                    var opcnames = DicSubscribedOpcItems[subscriptionName];
                                    int interval = DicSubscribeNameInterval[subscriptionName];
                                    JalvinoOPCPrimaryClassicClientAdaptor.AddItems(_addRedundantPair.PrimaryServer, subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                                }
                            }
                        }
                        // A reconnected primary takes the role only if the secondary is not
                        // already active. This avoids a switch while the secondary serves.
                        if (!isSecondaryActive)
                        {
                            isPrimaryActive = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Secondary counterpart of ReconnectPrimary, with the same retry loop, handler attachment
        /// and hot-mode push.
        /// </summary>
        public void ReconnectSecondary()
        {
            if (!string.IsNullOrWhiteSpace(_addRedundantPair.SecondaryServer))
            {
                string[] redundancyidarr = System.Text.RegularExpressions.Regex.Split(_addRedundantPair.SecondaryServer, @"(?<!^\d+(?:\.\d+){0,2})\.");

                while (_isRunning)
                {
                    if (JalvinoOPCSecondaryClassicClientAdaptor.ConnectServer(_addRedundantPair.SecondaryServer, redundancyidarr[0], _addRedundantPair.RedundantServerName))
                    {
                        if (JalvinoOPCSecondaryClassicClientAdaptor.OPCClient != null)
                        {
                            JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.ConnectionStatusChanged += OPCClient_SecondaryConnectionStatusChanged;
                            JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.OPCAERaised += OPCClientSecondary_OPCAERaised;
                            JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.TriggeredStatusChanged += OPCClient_SecondaryTriggeredStatusChanged;

                            JalvinoOPCSecondaryClassicClientAdaptor.OPCClient.triggerDefinitions = triggerDefinitions.ToList();
                        }
                        if (_addRedundantPair.ConnectionMode.ToLower() == "hot")
                        {
                            if (JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                            {
                                Thread.Sleep(10000);
                                foreach (var subscriptionName in DicSubscribedOpcItems.Keys.ToList())
                                {
                                    var opcnames = DicSubscribedOpcItems[subscriptionName];
                                    int interval = DicSubscribeNameInterval[subscriptionName];
                                    JalvinoOPCSecondaryClassicClientAdaptor.AddItems(_addRedundantPair.SecondaryServer, subscriptionName, interval, opcnames, DicFirstBoolTagSubscription[subscriptionName], DicSecBoolTagSubscription[subscriptionName]);
                                }
                            }
                        }
                        // The secondary becomes active only when the primary is not active.
                        if (!isPrimaryActive)
                        {
                            isSecondaryActive = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lists the servers on the given host through the primary adaptor. It returns an empty
        /// list, never null, if that adaptor is missing.
        /// </summary>
        public List<string> GeOPCServers(string host)
        {
            if (JalvinoOPCPrimaryClassicClientAdaptor == null)
            {
                return new List<string>();
            }
            else
            {
                return JalvinoOPCPrimaryClassicClientAdaptor.GetOPCServer(host);
            }
        }

        /// <summary>
        /// Browses on whichever side is both flagged active and reports itself connected. It
        /// returns null when neither qualifies, including during a switch.
        /// </summary>
        public DataContractDefinition.ListOPCItems Browse(string ItemPath, int browseType)
        {
            if (isPrimaryActive && JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
            {
                return JalvinoOPCPrimaryClassicClientAdaptor.Browse(_addRedundantPair.PrimaryServer, ItemPath, browseType);
            }
            else
            {
                if (isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    return JalvinoOPCSecondaryClassicClientAdaptor.Browse(_addRedundantPair.SecondaryServer, ItemPath, browseType);
                }
                return null;
            }
        }

        /// <summary>
        /// Records FBT and SBT, then merges the non-folder item paths into the stored list for this
        /// name, skipping duplicates, and stores the interval. After that it forwards the call.
        /// Example: stored ["A"] plus items A, B and folder F gives ["A","B"]. The adaptor still
        /// receives all three items. If the list is empty, no entry is created in
        /// DicSubscribedOpcItems.
        /// </summary>
        public bool AddItems(string subscriptionName, int interval, List<DataContractDefinition.OPCItem> opcItems, string FBT, string SBT)
        {
            DicFirstBoolTagSubscription[subscriptionName] = FBT;
            DicSecBoolTagSubscription[subscriptionName] = SBT;
            opcItems.ForEach(item =>
            {
                if (item.type != "folder")
                {
                    List<string> opcnames = null;
                    if (DicSubscribedOpcItems.ContainsKey(subscriptionName))
                    {
                        opcnames = DicSubscribedOpcItems[subscriptionName];
                    }
                    else
                    {
                        opcnames = new List<string>();
                        DicSubscribedOpcItems[subscriptionName] = opcnames;
                    }
                    if (opcnames.Where(i => i == item.itemPath).FirstOrDefault() == null)
                    {
                        opcnames.Add(item.itemPath);
                    }
                }
            });
            DicSubscribeNameInterval[subscriptionName] = interval;

            // Hot mode sends the subscription to every connected server. Otherwise only the
            // active, connected side receives it. The call returns true either way.
            if (_addRedundantPair.ConnectionMode.ToLower() == "hot")
            {
                if (JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                {
                    JalvinoOPCPrimaryClassicClientAdaptor.AddItems(_addRedundantPair.PrimaryServer, subscriptionName, interval, opcItems, FBT, SBT);
                }
                if (JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    JalvinoOPCSecondaryClassicClientAdaptor.AddItems(_addRedundantPair.SecondaryServer, subscriptionName, interval, opcItems, FBT, SBT);
                }
            }
            else
            {
                if (isPrimaryActive && JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                {
                    JalvinoOPCPrimaryClassicClientAdaptor.AddItems(_addRedundantPair.PrimaryServer, subscriptionName, interval, opcItems, FBT, SBT);
                }
                if (isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    JalvinoOPCSecondaryClassicClientAdaptor.AddItems(_addRedundantPair.SecondaryServer, subscriptionName, interval, opcItems, FBT, SBT);
                }
            }
            return true;
        }

        /// <summary>
        /// String-path overload, used by triggers and by every replay. It applies no folder filter.
        /// It records the same dictionaries as the OPCItem overload, so replays find FBT, SBT and
        /// interval entries for each stored name.
        /// </summary>
        public bool AddItems(string subscriptionName, int interval, List<string> opcItems, string FBT, string SBT)
        {
            DicFirstBoolTagSubscription[subscriptionName] = FBT;
            DicSecBoolTagSubscription[subscriptionName] = SBT;
            opcItems.ForEach(item =>
            {
                List<string> opcnames = null;
                if (DicSubscribedOpcItems.ContainsKey(subscriptionName))
                {
                    opcnames = DicSubscribedOpcItems[subscriptionName];
                }
                else
                {
                    opcnames = new List<string>();
                    DicSubscribedOpcItems[subscriptionName] = opcnames;
                }
                if (opcnames.Where(i => i == item).FirstOrDefault() == null)
                {
                    opcnames.Add(item);
                }
            });
            DicSubscribeNameInterval[subscriptionName] = interval;

            if (_addRedundantPair.ConnectionMode.ToLower() == "hot")
            {
                if (JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                {
                    JalvinoOPCPrimaryClassicClientAdaptor.AddItems(_addRedundantPair.PrimaryServer, subscriptionName, interval, opcItems, FBT, SBT);
                }
                if (JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    JalvinoOPCSecondaryClassicClientAdaptor.AddItems(_addRedundantPair.SecondaryServer, subscriptionName, interval, opcItems, FBT, SBT);
                }
            }
            else
            {
                if (isPrimaryActive && JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                {
                    JalvinoOPCPrimaryClassicClientAdaptor.AddItems(_addRedundantPair.PrimaryServer, subscriptionName, interval, opcItems, FBT, SBT);
                }
                if (isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    JalvinoOPCSecondaryClassicClientAdaptor.AddItems(_addRedundantPair.SecondaryServer, subscriptionName, interval, opcItems, FBT, SBT);
                }
            }
            return true;
        }

        /// <summary>
        /// Removes the first stored occurrence of each item path. The subscription name stays in
        /// the dictionary even when its list becomes empty, so it is still replayed, with no items.
        /// </summary>
        public bool RemoveItems(string subscriptionName, List<DataContractDefinition.OPCItem> opcItems)
        {

            opcItems.ForEach(item =>
            {
                List<string> opcnames = null;
                if (DicSubscribedOpcItems.ContainsKey(subscriptionName))
                {
                    opcnames = DicSubscribedOpcItems[subscriptionName];
                    if (opcnames.Where(i => i == item.itemPath).FirstOrDefault() != null)
                    {
                        opcnames.Remove(item.itemPath);
                    }
                }
            });
            if (_addRedundantPair.ConnectionMode.ToLower() == "hot")
            {
                if (JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                {
                    JalvinoOPCPrimaryClassicClientAdaptor.RemoveItems(_addRedundantPair.PrimaryServer, subscriptionName, opcItems);
                }
                if (JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    JalvinoOPCSecondaryClassicClientAdaptor.RemoveItems(_addRedundantPair.SecondaryServer, subscriptionName, opcItems);
                }
            }
            else
            {
                if (isPrimaryActive && JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                {
                    JalvinoOPCPrimaryClassicClientAdaptor.RemoveItems(_addRedundantPair.PrimaryServer, subscriptionName, opcItems);
                }
                if (isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                {
                    JalvinoOPCSecondaryClassicClientAdaptor.RemoveItems(_addRedundantPair.SecondaryServer, subscriptionName, opcItems);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads monitor items from the primary whenever its flag is set. It falls back to the
        /// secondary only when the secondary is flagged active, and returns null if neither side is
        /// active.
        /// </summary>
        public List<MonitorNode> GetAllMonitorItems(uint interval)
        {
            if (isPrimaryActive)
            {
                return JalvinoOPCPrimaryClassicClientAdaptor.GetOPCMonitorItems(interval);
            }
            else
            {
                if (isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor != null)
                {
                    return JalvinoOPCSecondaryClassicClientAdaptor.GetOPCMonitorItems(interval);
                }
                return null;
            }
        }

        /// <summary>
        /// Only names recorded by AddItems reach the servers. An unknown name returns true without
        /// any server call. The interval, FBT and SBT entries are kept, but replays skip the name
        /// because they iterate DicSubscribedOpcItems.
        /// </summary>
        public bool DeleteSubscription(string subscriptionName)
        {
            if (DicSubscribedOpcItems.ContainsKey(subscriptionName))
            {
                // The list is cleared before its key is removed, so a caller still holding the
                // list sees it empty.
                DicSubscribedOpcItems[subscriptionName].Clear();
                DicSubscribedOpcItems.Remove(subscriptionName);
                if (_addRedundantPair.ConnectionMode.ToLower() == "hot")
                {
                    if (JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                    {
                        JalvinoOPCPrimaryClassicClientAdaptor.DeleteSubscription(_addRedundantPair.PrimaryServer, subscriptionName);
                    }
                    if (JalvinoOPCSecondaryClassicClientAdaptor!=null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                    {
                        JalvinoOPCSecondaryClassicClientAdaptor.DeleteSubscription(_addRedundantPair.SecondaryServer, subscriptionName);
                    }
                }
                else
                {
                    if (isPrimaryActive && JalvinoOPCPrimaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.PrimaryServer))
                    {
                        JalvinoOPCPrimaryClassicClientAdaptor.DeleteSubscription(_addRedundantPair.PrimaryServer, subscriptionName);
                    }
                    if (isSecondaryActive && JalvinoOPCSecondaryClassicClientAdaptor != null && JalvinoOPCSecondaryClassicClientAdaptor.IsServerConnected(_addRedundantPair.SecondaryServer))
                    {
                        JalvinoOPCSecondaryClassicClientAdaptor.DeleteSubscription(_addRedundantPair.SecondaryServer, subscriptionName);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Clearing _isRunning makes a pending reconnect loop end at its next check. Clearing the
        /// stored subscriptions means a later ConnectServer starts with nothing to replay.
        /// </summary>
        public void DisConnect()
        {
            _isRunning = false;

            DicSubscribedOpcItems.Clear();
            JalvinoOPCPrimaryClassicClientAdaptor.DisconnectAll();
            if (JalvinoOPCSecondaryClassicClientAdaptor != null)
            {
                JalvinoOPCSecondaryClassicClientAdaptor.DisconnectAll();
            }
        }
    }
}
