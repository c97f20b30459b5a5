/*
 * Connects to an OPC Alarms and Events server, keeps the connection alive and turns event
 * notifications into EventNode objects. ConnectServer connects, hooks the server's shutdown event
 * and starts a thread that probes the server status every 30 seconds. When a probe throws or the
 * server announces shutdown, IsConnected is cleared, ConnectionStatusChanged(false) is raised, and
 * ReConnectServer retries every 10 seconds. A successful retry re-creates the event subscription
 * and starts a fresh monitor thread. AddItems stores the subscription name and creates the
 * subscription, whose callback raises OPCAERaised once per notification. DisconnectServer sets
 * isDisConnected, which ends any running reconnect loop.
 */
namespace OPCClassicClient
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading;
    using DataContractDefinition;
    using Logger;
    using MonitorNodeDefinition;
    using Opc;
    using Opc.Ae;

    public class OPCClassicAlarmEvents : OPCBaseClassicClient
    {
        /// <summary>
        /// Holds the monitor thread started by ReConnectServer; the first monitor thread, started
        /// by ConnectServer, lives only in a local variable.
        /// </summary>
        private Thread monitorLocalethread = null;
        /// <summary>
        /// Private flag read by MonitorLocale; it is a separate field from the inherited public
        /// MonitorLocaleDisconnect that the probe failure path sets.
        /// </summary>
        private bool _MonitorLocaleDisconnect = false;
        /// <summary>
        /// Set by AddItems and reused by CreateEventSubscription after every reconnect; while it is
        /// blank, the notification handler drops every notification.
        /// </summary>
        private string _subscriptionName = string.Empty;
        /// <summary>
        /// Serializes the build and raise of each EventNode, so overlapping callbacks deliver their
        /// notifications one at a time.
        /// </summary>
        private object _Lock = new object();
        private Subscription m_subscription = null;

        /// <summary>
        /// Bit mask tested against each notification's NewState; 5 is only the default, since
        /// Initialize replaces it with the IniSettings value.
        /// </summary>
        private int Ackbit = 5;

        public OPCClassicAlarmEvents()
        {
        }

        // Initialize OPC AE monitor.

        public override void Initialize(Opc.Server classicOPCServer, string hostName, ILogger logger, string redundancypairName)
        {
            // The as-cast stores the server typed as Opc.Ae.Server, so CreateEventSubscription and
            // MonitorLocale can cast it back to reach the AE-only calls.
            this.OPCServer = classicOPCServer as Opc.Ae.Server;
            base.Initialize(classicOPCServer, hostName, logger, redundancypairName);
            this.Ackbit = IniSettings.DataSettings.Ackbit;
        }

        public override bool ConnectServer()
        {
            // When the server object already reports connected, nothing is done and the stored
            // IsConnected flag is returned as it stands.
            if (!this.OPCServer.IsConnected)
            {
                try
                {
                    // A blank or whitespace user name connects without explicit credentials;
                    // otherwise the user, password and domain from IniSettings form a
                    // NetworkCredential.
                    if (string.IsNullOrWhiteSpace(IniSettings.DataSettings.UserName))
                    {
                        this.OPCServer.Connect();
                    }
                    else
                    {
                        ConnectData cd = new ConnectData(
                                           new NetworkCredential(
                                               IniSettings.DataSettings.UserName,
                                               IniSettings.DataSettings.Password,
                                               IniSettings.DataSettings.Domain));

                        this.OPCServer.Connect(cd);
                    }

                    // Both flags are set only after Connect returned without throwing.
                    this.IsConnected = true;
                    this.IsConnectedOnce = true;

                    // Subscribe to shut down event.
                    this.OPCServer.ServerShutdown += new ServerShutdownEventHandler(this.OPCServer_ServerShutdown);

                    // From here on, loss of the server is found by this thread's 30-second probe
                    // or by the shutdown event hooked just above.
                    Thread L_MonitorLocalethread = new Thread(this.MonitorLocale);
                    L_MonitorLocalethread.Start();
                }
                catch (Exception e)
                {
                    // A failed first connect only logs and returns false; no reconnect loop is
                    // started from this path.
                    this._Log.Error("OPCClassicAlarmEvents :: ConnectServer :: Failed to connect the server" + e.Message);
                    System.Diagnostics.Debug.Assert(true, e.Message);
                    this.IsConnected = false;
                }
            }

            return this.IsConnected;
        }

        /// <summary>
        /// Runs forever with a 30-second period. GetStatus serves as a liveness probe: its result
        /// is discarded, and only whether it throws matters. On a throw, this thread runs
        /// ReConnectServer itself, which blocks until a reconnect succeeds or an explicit
        /// disconnect ends it, and then returns. The successful reconnect has by then started a new
        /// monitor thread to replace this one.
        /// </summary>
        private void MonitorLocale()
        {
            while (true)
            {
                // Sleeps first, so the first probe comes 30 seconds after the thread starts.
                Thread.Sleep(30000);
                try
                {
                    // The is-test is false for null, so with no AE server the probe is skipped and
                    // never throws.
                    if (this.OPCServer is Opc.Ae.Server)
                    {
                        Opc.Ae.ServerStatus subscriptionState = (this.OPCServer as Opc.Ae.Server).GetStatus();
                    }

                    if (this._MonitorLocaleDisconnect)
                    {
                        //// if use force hot backup and the monitor locale is wake up,it will reconnect if this variable is true
                        this.ReConnectServer();
                        this._MonitorLocaleDisconnect = false;
                        // Abort the monitorLocale Thread
                        return;
                    }
                }
                catch (Exception)
                {
                    // If ReConnectServer ends early because another loop holds
                    // isReConnectServerProgress, this thread still returns, leaving monitoring to
                    // that loop.
                    try
                    {
                        // Server stop, reconnect
                        if (this.IsConnected)
                        {
                            // If there is also local monitor way, do no re-connect
                            this.IsConnected = false;
                            this.OnConnectionStatusChanged(false);
                        }

                        // The public flag stays true for as long as this thread is inside the
                        // reconnect loop.
                        this.MonitorLocaleDisconnect = true;

                        //// if use local monitor is error ,need to reconnect and then abort Monitorthread
                        this.ReConnectServer();
                        this.MonitorLocaleDisconnect = false;

                        // Abort the monitorLocale Thread
                        return;
                    }
                    catch (Exception)
                    {
                        // try to connect again , because it will block here
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the library's notification thread. The IsConnected test makes a shutdown that
        /// arrives during a known outage a no-op. The reconnect loop goes to a new thread because
        /// it blocks until it succeeds.
        /// </summary>
        private void OPCServer_ServerShutdown(string reason)
        {
            if (!this.IsConnected)
            {
                return;
            }

            this.IsConnected = false;
            this._Log.Info(this.OPCServer.Name + "is ShutDownreason is" + reason);

            try
            {
                // Disconnect errors are ignored, since the server is already going away.
                this.OPCServer.Disconnect();
            }
            catch (Exception)
            {
            }

            // Set event after the disconnect
            this.OnConnectionStatusChanged(false);
            Thread L_Thread = new Thread(this.ReConnectServer);
            L_Thread.Start();
        }

        /// <summary>
        /// Runs only once isReConnectServerProgress has been claimed. Every 10 seconds it closes
        /// any half-open session and connects again. It then re-attaches the shutdown handler,
        /// re-creates the event subscription and replaces the monitor thread. It leaves only on
        /// success or when isDisConnected is set.
        /// </summary>
        private void ReConnectServer()
        {
            // A second caller returns at once, so a shutdown event and a probe failure at the same
            // moment normally share one loop.
            if (this.isReConnectServerProgress)
            {
                return;
            }

            if (!this.isReConnectServerProgress)
            {
                this.isReConnectServerProgress = true;
            }

            while (true)
            {
                // The wait comes before every attempt, including the first, so the earliest
                // reconnect is 10 seconds after the loss.
                Thread.Sleep(10000);
                // An explicit DisconnectServer ends the loop without connecting.
                if (this.isDisConnected)
                {
                    return;
                }
                try
                {
                    // Closes any session left half open, so that Connect below starts from a
                    // closed server object; errors from this close are ignored.
                    try
                    {
                        if (this.OPCServer.IsConnected)
                        {
                            this.OPCServer.Disconnect();
                        }
                    }
                    catch (Exception)
                    {
                        // i do not care
                    }

                    if (this.OPCServer != null && !this.OPCServer.IsConnected)
                    {
                        try
                        {
                            if (string.IsNullOrWhiteSpace(IniSettings.DataSettings.UserName))
                            {
                                this.OPCServer.Connect();
                            }
                            else
                            {
                                ConnectData cd = new ConnectData(
                                                   new NetworkCredential(
                                                       IniSettings.DataSettings.UserName,
                                                       IniSettings.DataSettings.Password,
                                                       IniSettings.DataSettings.Domain));

                                this.OPCServer.Connect(cd);
                            }

                            // Removing before adding keeps exactly one attachment of the handler,
                            // however many reconnects have happened.
                            this.OPCServer.ServerShutdown -= new ServerShutdownEventHandler(this.OPCServer_ServerShutdown);
                            this.OPCServer.ServerShutdown += new ServerShutdownEventHandler(this.OPCServer_ServerShutdown);

                            this.IsConnected = true;
                            this.IsConnectedOnce = true;
                            // Cleared before the subscription step and set again if that step
                            // fails. Trace of a failed subscription: the thrown exception reaches
                            // the inner catch, IsConnected is still true, so it becomes false and
                            // ConnectionStatusChanged(false) follows the (true) just raised. After
                            // the next 10-second wait, the open session is closed and the attempt
                            // is repeated.
                            this.isReConnectServerProgress = false;

                            // Connect to the server, raise OPCStatusChangedEvent
                            this.OnConnectionStatusChanged(true);

                            // A new server session has no subscriptions, so the event subscription
                            // is created again under the stored _subscriptionName. Until that
                            // succeeds the reconnect is not done: the attempt fails and is repeated.
                            if (!this.CreateEventSubscription())
                            {
                                this.isReConnectServerProgress = true;
                                throw new InvalidOperationException("AE create subscription failed");
                            }

                            if (this.monitorLocalethread != null && this.monitorLocalethread != Thread.CurrentThread)
                            {
                                try
                                {
                                    // Stops the previous monitor thread before starting a new one.
                                    // When this loop itself runs on that thread, it is left to end
                                    // on its own once the new thread below has started.
                                    this.monitorLocalethread.Abort();
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // Stored so that the next reconnect can stop this thread before
                            // starting its own.
                            this.monitorLocalethread = new System.Threading.Thread(this.MonitorLocale);
                            this.monitorLocalethread.Start();

                            return;
                        }
                        catch (Exception)
                        {
                            // Raises the disconnected event only on a true-to-false change, so
                            // repeated failed attempts do not raise it again.
                            if (this.IsConnected)
                            {
                                // If there is also local monitor way, do no re-connect
                                this.IsConnected = false;
                                this.OnConnectionStatusChanged(false);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    if (this.IsConnected)
                    {
                        // If there is also local monitor way, do no re-connect
                        this.IsConnected = false;
                        this.OnConnectionStatusChanged(false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the server was already disconnected. IsConnected is cleared only on
        /// success, and no ConnectionStatusChanged event is raised here.
        /// </summary>
        public override bool DisconnectServer()
        {
            bool isDisConnectedSucceed = true;
            // Set before disconnecting so that the reconnect loop stops retrying.
            this.isDisConnected = true;
            if (this.OPCServer.IsConnected)
            {
                try
                {
                    this.OPCServer.Disconnect();
                    this.IsConnected = false;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.Assert(true, e.Message);
                    isDisConnectedSucceed = false;
                }
            }

            return isDisConnectedSucceed;
        }

        /// <summary>
        /// Lists a fixed set of event fields rather than querying the server; browseType is not
        /// used.
        /// </summary>
        public override List<OPCItem> Browse(string ItemPath, int browseType)
        {
            List<OPCItem> lstAEBrowseElement = new List<OPCItem>();

            // Any non-blank path yields an empty list, so only the root level has children.
            if (!string.IsNullOrWhiteSpace(ItemPath))
            {
                return lstAEBrowseElement;
            }

            // Ten items follow, each with name equal to itemPath and type "string", whatever the
            // kind of the underlying value.
            OPCItem opcItemConditionName = new OPCItem();
            string opcItemConditionNameString = "ConditionName";
            opcItemConditionName.name = "ConditionName";
            opcItemConditionName.itemPath = opcItemConditionNameString;
            opcItemConditionName.type = "string";
            lstAEBrowseElement.Add(opcItemConditionName);

            OPCItem opcItemSeverity = new OPCItem();
            string opcItemSeverityString = "Severity";
            opcItemSeverity.name = "Severity";
            opcItemSeverity.itemPath = opcItemSeverityString;
            opcItemSeverity.type = "string";
            lstAEBrowseElement.Add(opcItemSeverity);

            OPCItem opcItemIsAcknowledge = new OPCItem();
            string opcItemIsAcknowledgeString = "IsAcknowledge";
            opcItemIsAcknowledge.name = "IsAcknowledge";
            opcItemIsAcknowledge.itemPath = opcItemIsAcknowledgeString;
            opcItemIsAcknowledge.type = "string";
            lstAEBrowseElement.Add(opcItemIsAcknowledge);

            OPCItem opcItemActiveTime = new OPCItem();
            string opcItemActiveTimeString = "ActiveTime";
            opcItemActiveTime.name = "ActiveTime";
            opcItemActiveTime.itemPath = opcItemActiveTimeString;
            opcItemActiveTime.type = "string";
            lstAEBrowseElement.Add(opcItemActiveTime);

            OPCItem opcItemValue = new OPCItem();
            string opcItemValueString = "Value";
            opcItemValue.name = "Value";
            opcItemValue.itemPath = opcItemValueString;
            opcItemValue.type = "string";
            lstAEBrowseElement.Add(opcItemValue);

            OPCItem opcItemEventCategory = new OPCItem();
            string opcItemEventCategoryString = "EventCategory";
            opcItemEventCategory.name = "EventCategory";
            opcItemEventCategory.itemPath = opcItemEventCategoryString;
            opcItemEventCategory.type = "string";
            lstAEBrowseElement.Add(opcItemEventCategory);

            OPCItem opcItemEventType = new OPCItem();
            string opcItemEventTypeString = "EventType";
            opcItemEventType.name = "EventType";
            opcItemEventType.itemPath = opcItemEventTypeString;
            opcItemEventType.type = "string";
            lstAEBrowseElement.Add(opcItemEventType);

            OPCItem opcItemMessage = new OPCItem();
            string opcItemMessageString = "Message";
            opcItemMessage.name = "Message";
            opcItemMessage.itemPath = opcItemMessageString;
            opcItemMessage.type = "string";
            lstAEBrowseElement.Add(opcItemMessage);

            OPCItem opcItemSourceID = new OPCItem();
            string opcItemSourceIDString = "SourceID";
            opcItemSourceID.name = "SourceID";
            opcItemSourceID.itemPath = opcItemSourceIDString;
            opcItemSourceID.type = "string";
            lstAEBrowseElement.Add(opcItemSourceID);

            OPCItem opcItemSubConditionName = new OPCItem();
            string opcItemSubConditionNameString = "SubConditionName";
            opcItemSubConditionName.name = "SubConditionName";
            opcItemSubConditionName.itemPath = opcItemSubConditionNameString;
            opcItemSubConditionName.type = "string";
            lstAEBrowseElement.Add(opcItemSubConditionName);

            return lstAEBrowseElement;
        }

        /// <summary>
        /// Builds an active subscription named after _subscriptionName and attaches the
        /// notification handler to it. Returns false after logging on any error, so AddItems can
        /// report the failure and ReConnectServer can retry.
        /// </summary>
        private bool CreateEventSubscription()
        {
            try
            {
                SubscriptionState subscriptionState = new SubscriptionState();
                subscriptionState.Active = true;
                subscriptionState.MaxSize = 0;
                subscriptionState.Name = this._subscriptionName;

                // Each call creates another subscription; the handler moves from the previous one to
                // it, so calling AddItems twice still delivers each event once.
                if (this.m_subscription != null) this.m_subscription.EventChanged -= new EventChangedEventHandler(this.M_subscription_EventChanged);
                this.m_subscription = (this.OPCServer as Opc.Ae.Server).CreateSubscription(subscriptionState) as Subscription;
                this.m_subscription.EventChanged += new EventChangedEventHandler(this.M_subscription_EventChanged);
                return true;
            }
            catch (Exception E)
            {
                this._Log.Error("AE create subscription Error" + E?.ToString() + " " + E.Message);
                return false;
            }
        }

        /// <summary>
        /// The interval, item list, FBT and SBT are not used: the AE subscription takes every event
        /// the server sends. The name is stored before creation, so a later reconnect reuses it
        /// even when this first creation fails.
        /// </summary>
        public override bool AddItems(string subscriptionName, int subscriptionInterval, List<OPCItem> items, string FBT, string SBT)
        {
            // Store the subscriptionName
            this._subscriptionName = subscriptionName;

            return this.CreateEventSubscription();
        }

        /// <summary>
        /// Behaves exactly as the OPCItem overload; only the subscription name is used.
        /// </summary>
        public override bool AddItems(string subscriptionName, int subscriptionInterval, List<string> items, string FBT, string SBT)
        {
            this._subscriptionName = subscriptionName;

            return this.CreateEventSubscription();
        }

        /// <summary>
        /// Called by the library with a batch of notifications; the refresh and lastRefresh flags
        /// are not used.
        /// </summary>
        private void M_subscription_EventChanged(EventNotification[] notifications, bool refresh, bool lastRefresh)
        {
            if (string.IsNullOrWhiteSpace(this._subscriptionName))
            {
                return;
            }

            foreach (EventNotification eventNotification in notifications)
            {
                // The lock is taken per notification, and the 2 ms sleep inside it means a batch
                // of 50 takes at least about 100 ms. Other callbacks wait on the lock meanwhile.
                lock (this._Lock)
                {
                    // Null entries are skipped but still cost the 2 ms sleep below.
                    if (eventNotification != null)
                    {
                        try
                        {
                            EventNode eventNode = new EventNode();

                            eventNode.subscriptionName = this._subscriptionName;
                            eventNode.cname = this._RedundancypairName;
                            eventNode.Servername = this.OPCServer.Name;

                            // All bits of the mask must be set. Example with mask 5 (bits 1 and
                            // 4): NewState 7 gives 7 & 5 = 5, so the event counts as acknowledged;
                            // NewState 4 gives 4 & 5 = 4, which is not 5, so it does not.
                            if ((eventNotification.NewState & this.Ackbit) == this.Ackbit)
                            {
                                eventNode.IsAcknowledge = true;
                            }
                            else
                            {
                                eventNode.IsAcknowledge = false;
                            }

                            // Goes through the value's string form and back, so the result keeps
                            // only what that text shows, parsed in the current culture.
                            eventNode.ActiveTime = DateTime.Parse(eventNotification.ActiveTime.ToString());

                            eventNode.ConditionName = eventNotification.ConditionName;
                            eventNode.EventCategory = eventNotification.EventCategory;
                            eventNode.EventType = eventNotification.EventType.ToString();
                            eventNode.Message = eventNotification.Message;

                            eventNode.Severity = eventNotification.Severity;
                            eventNode.SourceID = eventNotification.SourceID;
                            eventNode.SubConditionName = eventNotification.SubConditionName;

                            // NOTE: '.' characters are not permitted in alarm message; they will cause error on client end
                            try
                            {
                                // Example: "Level.High" becomes "LevelHigh". A null name makes
                                // Replace throw; the empty catch then leaves it null, and the
                                // event is still raised.
                                eventNode.ConditionName = eventNode.ConditionName.Replace(".", string.Empty);
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                eventNode.SubConditionName = eventNode.SubConditionName.Replace(".", string.Empty);
                            }
                            catch (Exception)
                            {
                            }

                            eventNode.Time = eventNotification.Time;

                            // Raised inside the lock on the callback thread, so a slow OPCAERaised
                            // handler delays every later notification.
                            this.OnOPCAEEventRaised(eventNode);
                        }
                        catch (Exception e)
                        {
                            // A failure on one notification is logged, and the rest of the batch
                            // still goes through.
                            this._Log.Error("AE Error" + e?.ToString() + " " + eventNotification.ToString());
                        }
                    }

                    Thread.Sleep(2);
                }
            }
        }
    }
}
