/*
 * Connects to a classic OPC Data Access server, keeps the connection alive, browses the server's
 * address space and manages subscriptions. Incoming values are stored per subscription and checked
 * against trigger definitions. ConnectServer starts a MonitorLocale thread that probes server
 * status every five seconds. A failed probe or a server shutdown event leads into ReConnectServer,
 * which retries every ten seconds until a connect succeeds or DisconnectServer has set
 * isDisConnected. AddItems creates or reuses a named server subscription plus a ReSubscription key
 * in _DicSubscription, whose inner dictionary records the requested item names.
 * subscription_DataChanged writes values into those keys. Initialize must run first, since most
 * members use OPCServer.
 */
namespace OPCClassicClient
{
    using DataContractDefinition;
    using MonitorNodeDefinition;
    using Opc;
    using Opc.Da;
    using Logger;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Derives from OPCBaseClassicClient, which supplies the shared state used here: OPCServer, the
    /// connection flags, _DicSubscription, _LstOPCBrowseElement, the trigger definitions and the
    /// status and trigger events.
    /// </summary>
    public class OPCDAClassicClient : OPCBaseClassicClient
    {
        /// <summary>
        /// Runs MonitorLocale. A new one is created on each successful connect or reconnect, and
        /// ReConnectServer aborts the previous one unless that thread is the one doing the
        /// reconnect.
        /// </summary>
        Thread monitorLocalethread = null;

        /// <summary>
        /// Results of Browse(string), keyed by node name. They are read only when Browsecache is
        /// enabled, but written after every browse of a non-blank node, so entries persist for the
        /// client's lifetime.
        /// </summary>
        private Dictionary<string, List<OPCItem>> DicBrowseData = new Dictionary<string, List<OPCItem>>();
        /// <summary>
        /// Incremented on every call to GetAllCurrentMonitorItems. Once it reaches 2 that method
        /// returns an empty list, which caps its retry-on-exception recursion.
        /// </summary>
        public int GetAllCurrentMonitorItemsRetrycount = 0;

        private Dictionary<string, MonitorNode> DicMonitorNodes = new Dictionary<string, MonitorNode>();

        public override void Initialize(Opc.Server classicOPCServer, string hostName, ILogger logger, string redundancypairName)
        {

            // The as-cast yields null for any other server type, so callers must pass a Data
            // Access server or later calls on OPCServer will fail.
            OPCServer = classicOPCServer as Opc.Da.Server;


            base.Initialize(classicOPCServer, hostName, logger, redundancypairName);
        }

        public List<MonitorNode> GetAllMonitorNodes(uint interval)
        {
            return null;
        }



        /// <summary>
        /// Connects only when the server reports it is not connected; otherwise it returns the
        /// current IsConnected unchanged. On success it hooks the shutdown handler, starts a fresh
        /// monitor thread and raises the status event with true. On any exception it logs and
        /// returns false.
        /// </summary>
        public override bool ConnectServer()
        {
            // This if has no braces, so it governs the whole try/catch that follows.
            if (!OPCServer.IsConnected)

                try
                {
                    _Log.Info("Connecting to the server");



                    // A blank configured user name connects without credentials. Otherwise the
                    // configured user, password and domain are passed as a NetworkCredential.
                    if (string.IsNullOrWhiteSpace(IniSettings.DataSettings.UserName))
                    {
                        OPCServer.Connect();
                    }
                    else
                    {
                        OPCServer.Connect(new Opc.ConnectData(new NetworkCredential(IniSettings.DataSettings.UserName,
                                    IniSettings.DataSettings.Password, IniSettings.DataSettings.Domain)));
                    }




                    // ReConnectServer later removes and re-adds this handler, so its reconnects do
                    // not add further copies of it.
                    OPCServer.ServerShutdown += OPCServer_ServerShutdown;
                    // Started only after Connect has succeeded, so status probing never begins for
                    // a server that failed its first connect.
                    monitorLocalethread = new Thread(MonitorLocale);
                    monitorLocalethread.Start();
                    // Clearing isDisConnected re-enables reconnect loops after an earlier
                    // DisconnectServer. IsConnectedOnce records that at least one connect has
                    // succeeded.
                    IsConnected = true;
                    IsConnectedOnce = true;
                    isDisConnected = false;
                    OnConnectionStatusChanged(true);
                }
                catch (Exception ex)
                {
                    // No reconnect loop is started from this path, so a failed first connect needs
                    // another ConnectServer call.
                    _Log.Error("OPCDAClassicClient :: ConnectServer :: Failed to connect the server " + OPCServer.Name + " " + ex.Message);
                    IsConnected = false;
                }

            return IsConnected;
        }

        /// <summary>
        /// Runs when the server announces a shutdown. It marks the client disconnected, drops the
        /// stale connection and notifies listeners. It then starts ReConnectServer on a new thread,
        /// so the event callback returns without waiting through the ten-second retry loop.
        /// </summary>
        private void OPCServer_ServerShutdown(string reason)
        {
            IsConnected = false;


            _Log.Info(OPCServer.Name + "is ShutDownreason is" + reason);
            Thread t = null;

            try
            {
                // Disconnect errors are ignored because the server is already going away. The call
                // only releases the local connection before reconnecting.
                OPCServer.Disconnect();

            }
            catch (Exception ex) { }

            // Listeners hear of the loss before the reconnect thread exists.
            OnConnectionStatusChanged(false);

            // If a reconnect loop is already running, this thread returns at once through the
            // isReConnectServerProgress check.
            t = new Thread(new ThreadStart(ReConnectServer));

            t.Start();


        }
        /// <summary>
        /// Retries the connection every ten seconds until it succeeds or DisconnectServer sets
        /// isDisConnected. It is entered from the shutdown handler on its own thread and from
        /// MonitorLocale on the monitor thread, and it blocks that caller for as long as the server
        /// stays unreachable.
        /// </summary>
        public void ReConnectServer()
        {
            // This flag keeps a second shutdown event or monitor failure from starting another
            // reconnect loop while one is already running. It is cleared after a successful
            // connect or an isDisConnected exit.
            if (isReConnectServerProgress)
            {
                return;
            }

            // The flag is set before the first sleep, so a second caller arriving during that wait
            // also returns immediately.
            isReConnectServerProgress = true;



            while (true)
            {
                // The sleep precedes each attempt, so even the first reconnect happens ten seconds
                // after the failure was seen.
                Thread.Sleep(10000);

                // Checked after every sleep, so a DisconnectServer call ends the loop within about
                // ten seconds without another connect attempt.
                if (isDisConnected)
                {
                    isReConnectServerProgress = false;
                    return;
                }
                try
                {

                    try
                    {

                        // Any half-open connection is closed first so that Connect starts from a
                        // disconnected state. A failure here is logged, and the loop goes on to
                        // the connect step.
                        if (OPCServer.IsConnected)
                            OPCServer.Disconnect();

                    }
                    catch (Exception ex)
                    {
                        _Log.Exception("Failed to disconnect the OPC server, reason being : ", ex);
                    }

                    if (OPCServer != null)
                    {

                        // If the Disconnect above failed and the server still reports connected,
                        // nothing is attempted in this pass and the loop sleeps again.
                        if (!OPCServer.IsConnected)
                        {

                            try
                            {

                                _Log.Info("Connecting to the server " + OPCServer.Name);


                                if (string.IsNullOrWhiteSpace(IniSettings.DataSettings.UserName))
                                {
                                    OPCServer.Connect();
                                }
                                else
                                {


                                    OPCServer.Connect(new Opc.ConnectData(new NetworkCredential(IniSettings.DataSettings.UserName,
                                            IniSettings.DataSettings.Password, IniSettings.DataSettings.Domain)));

                                }


                                _Log.Info("Connected to the server " + OPCServer.Name);

                                // The status event fires before the handler and monitor thread are
                                // replaced. Clearing isReConnectServerProgress here lets a later
                                // failure start a new loop.
                                IsConnected = true;
                                IsConnectedOnce = true;

                                OnConnectionStatusChanged(true);
                                isReConnectServerProgress = false;

                                // Removing before adding keeps each reconnect from adding another
                                // copy of the shutdown handler.
                                OPCServer.ServerShutdown -= OPCServer_ServerShutdown;
                                OPCServer.ServerShutdown += OPCServer_ServerShutdown;


                                // When the loop was entered from MonitorLocale, the current thread
                                // is the old monitor thread and must not abort itself. Instead it
                                // returns from here, and MonitorLocale then exits.
                                if (monitorLocalethread != null && monitorLocalethread != Thread.CurrentThread)
                                {

                                    try
                                    {
                                        // Aborting the old poller leaves only the new monitor
                                        // thread probing the reconnected server. Any exception
                                        // from the abort is ignored.
                                        monitorLocalethread.Abort();
                                    }
                                    catch (Exception ex) { }

                                }


                                // A replacement monitor thread is started on every successful
                                // reconnect, whichever thread ran the loop.
                                monitorLocalethread = new Thread(MonitorLocale);
                                monitorLocalethread.Start();

                                return;
                            }
                            catch (Exception ex)
                            {
                                // After a failed attempt, disconnection is reported only if
                                // IsConnected was still true, so listeners get one false event.
                                // The loop then retries after the next sleep.
                                _Log.Exception("Failed to reconnect, reason being ", ex);

                                if (IsConnected)
                                {
                                    IsConnected = false;
                                    OnConnectionStatusChanged(false);
                                }
                            }


                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors outside the connect attempt take the same path: report the loss once,
                    // then retry after the next sleep.
                    _Log.Exception("Exception Occured", ex);
                    if (IsConnected)
                    {
                        IsConnected = false;
                        OnConnectionStatusChanged(false);
                    }
                }


            }


        }
        /// <summary>
        /// Probes the server every five seconds on its own thread. A throw from GetStatus, or a set
        /// MonitorLocaleDisconnect flag, marks the client disconnected, notifies listeners and runs
        /// ReConnectServer on this same thread. The thread exits once that call returns: either a
        /// replacement monitor thread has started, or the loop ended because of isDisConnected, or
        /// another loop already running will start the replacement.
        /// </summary>
        private void MonitorLocale()
        {
            while (true)
            {
                // The sleep comes first, so the first probe happens five seconds after connecting.
                Thread.Sleep(5000);
                try
                {
                    // The returned status is not read. The call serves only as a probe whose
                    // exception signals that the server is unreachable.
                    if (OPCServer is Opc.Da.Server)
                    {
                        ServerStatus stat = (OPCServer as Opc.Da.Server).GetStatus();
                    }

                    // A set MonitorLocaleDisconnect sends this thread down the same reconnect path
                    // as a failed probe, without waiting for GetStatus to fail.
                    if (MonitorLocaleDisconnect)
                    {

                        if (IsConnected)
                        {
                            IsConnected = false;
                            OnConnectionStatusChanged(false);
                        }

                        ReConnectServer();
                        MonitorLocaleDisconnect = false;
                        return;
                    }


                }
                catch (Exception ex)
                {
                    try
                    {
                        _Log.Error("Failed to get status of OPC Server." + ex.Message);
                        if (IsConnected)
                        {
                            IsConnected = false;
                            OnConnectionStatusChanged(false);
                        }

                        // The flag stays true while this thread is inside the reconnect loop and
                        // is cleared once ReConnectServer returns.
                        MonitorLocaleDisconnect = true;
                        ReConnectServer();
                        MonitorLocaleDisconnect = false;
                        return;
                    }
                    catch (Exception ex1)
                    {

                        // If logging, the status event or the reconnect itself throws, the
                        // exception is logged and probing resumes after the next five-second
                        // sleep.
                        _Log.Exception("Monitor locale :: Exception occured", ex1);

                    }



                }
            }

        }

        /// <summary>
        /// Sets isDisConnected first so that any running ReConnectServer loop stops at its next
        /// check, then disconnects if connected. The return value is that flag, so it is true even
        /// when the Disconnect call threw.
        /// </summary>
        public override bool DisconnectServer()
        {
            isDisConnected = true;


            // The if covers the whole try/catch below. An already disconnected server leaves
            // IsConnected untouched and no status event is raised here.
            if (OPCServer.IsConnected)

                try
                {
                    _Log.Info("Disconnecting the server");
                    OPCServer.Disconnect();
                    IsConnected = false;
                }
                catch (Exception ex)
                {
                    _Log.Exception("OPCDAClassicClient :: DisconnectServer :: Failed to disconnect the server", ex);
                    System.Diagnostics.Debug.Assert(true, ex.Message);

                }

            return isDisConnected;

        }



        /// <summary>
        /// browseType 0 walks the whole address space from the root into _LstOPCBrowseElement and
        /// returns that shared list, which holds only item elements. browseType 1 returns one level
        /// below ItemPath, with both folders and items. Any other type, or a failed full browse,
        /// returns null.
        /// </summary>
        public override List<OPCItem> Browse(string ItemPath, int browseType)
        {
            if (browseType == 0)
            {
                // BrowseAll_DAServer only appends, so without this clear repeated full browses
                // would duplicate entries. The list returned is the same instance each time, so a
                // later full browse changes a list an earlier caller still holds.
                _LstOPCBrowseElement.Clear();


                // The empty name stands for the server root.
                bool result = BrowseAll_DAServer("");

                // Only the root call's result reaches here. It is false only when the root browse
                // throws or yields null; a failing child branch leaves the list partial while the
                // result stays true.
                if (result)
                {
                    _Log.Info("Browse items count - " + _LstOPCBrowseElement.Count);
                    return _LstOPCBrowseElement;
                }





            }
            else if (browseType == 1)
            {
                // Delegates to the one-level browse, which may answer from DicBrowseData without
                // contacting the server.
                return Browse(ItemPath);

            }



            return null;
        }

        /// <summary>
        /// Depth-first walk that appends every item element below NodetoBrowse to
        /// _LstOPCBrowseElement, recursing only into branch elements that are not items. An item
        /// that has children is listed as folder_tag, and its children are not visited.
        /// </summary>
        private bool BrowseAll_DAServer(string NodetoBrowse)
        {

            try
            {
                BrowseElement[] elements = null;
                BrowsePosition position = null;
                ItemIdentifier itemId = new ItemIdentifier {ItemName = NodetoBrowse};
                var browseFilter = new BrowseFilters();
                // Requesting dataType and accessRights with their values means each element
                // arrives with the data type used to classify it, with no extra property read per
                // item.
                browseFilter.PropertyIDs = new PropertyID[]
                {
                    new PropertyID("dataType", 1, "http://opcfoundation.org/DataAccess/"),
                    new PropertyID("accessRights", 5, "http://opcfoundation.org/DataAccess/")
                };

                browseFilter.ReturnPropertyValues = true;

                try
                {
                    System.Console.WriteLine("Browsing Node-" + NodetoBrowse);
                    elements = ((Opc.Da.Server) OPCServer).Browse(itemId, browseFilter, out position);
                    if (elements == null)
                    {
                        _Log.Error("Browse All Nodes-Browse element empty");

                        return false;
                    }

                }
                catch (Exception ex)
                {

                    _Log.Error("Browse All Nodes-" + ex.Message);

                    // A failed root browse ends the walk with false. For a child node the method
                    // continues with elements still null; the exception from the loop is caught by
                    // the outer handler, which abandons only that branch and returns true.
                    if (string.IsNullOrWhiteSpace(NodetoBrowse))
                    {

                        return false;
                    }

                }

                foreach (BrowseElement element in elements)
                {
                    if (element.IsItem)
                    {

                        var opcItem = new OPCItem();
                        opcItem.name = element.Name;

                        opcItem.itemPath = element.ItemName;


                        // A null Properties array is treated as empty, so such an item keeps the
                        // default type of a new OPCItem unless it has children.
                        foreach (var prop in element.Properties ?? new ItemProperty[0])
                        {

                            // Code 1 is the dataType property requested above. The break after the
                            // switch means only the first such property is used.
                            if (prop.ID.Code == 1)
                            {
                                string sType = string.Empty;
                                string smessage = string.Empty;
                                // Without a value, the full name of the property's DataType is
                                // used, or an empty string when that is null too. An empty string
                                // falls to the string type below.
                                if (prop.Value == null)
                                {

                                    sType = prop.DataType != null ? prop.DataType.FullName : string.Empty;
                                    smessage = prop.ItemName;
                                }
                                else
                                {
                                    // The value's ToString text is matched against lower-cased
                                    // .NET type names. For example, System.Int32 becomes
                                    // system.int32 and maps to number.
                                    sType = prop.Value.ToString();
                                }




                                // Every listed integer and floating type, plus decimal and byte,
                                // maps to number. Boolean maps to bool, DateTime to time, and any
                                // other name, including an empty one, to string.
                                switch (sType.ToLower())
                                {
                                    case "system.uint16":
                                    case "system.int16":

                                    case "system.int32":
                                    case "system.uint32":
                                    case "system.uint64":
                                    case "system.int64":

                                    case "system.double":
                                    case "system.float":
                                    case "system.single":
                                    case "system.decimal":
                                    case "system.byte":

                                        opcItem.type = "number";
                                        break;
                                    case "system.boolean":
                                        opcItem.type = "bool";
                                        break;
                                    case "system.datetime":
                                        opcItem.type = "time";
                                        break;
                                    default:
                                        opcItem.type = "string";
                                        break;
                                }
                                break;
                            }
                        }
                        // An item that also has children is marked folder_tag whatever its data
                        // type.
                        if (element.HasChildren)
                        {
                            opcItem.type = "folder_tag";
                        }
                        _LstOPCBrowseElement.Add(opcItem);



                    }
                    else
                    {
                        if (element.HasChildren && !element.IsItem)
                        {
                            // A short pause before each child browse spaces out the requests sent
                            // during a full walk.
                            Thread.Sleep(5);
                            // The nested call's return value is ignored, so a failing branch does
                            // not stop the sibling elements.
                            BrowseAll_DAServer(element.ItemName);

                        }
                    }

                }
            }
            catch (Exception ex)
            {
            }

            // Any exception during the walk is swallowed, and true is still returned with whatever
            // had been appended.
            return true;
        }

        /// <summary>
        /// Browses one level below NodetoBrowse. Branches come back as folder; items come back as
        /// number, bool, time or string from their dataType property, or as folder_tag when they
        /// have children. Non-blank node results are stored in DicBrowseData, and with Browsecache
        /// on a stored list is returned without a server call. Errors yield an empty or partial
        /// list, not null.
        /// </summary>
        private List<OPCItem> Browse(string NodetoBrowse)
        {

            List<OPCItem> lstOpcItem = new List<OPCItem>();



            if (IniSettings.DataSettings.Browsecache)
            {
                // On a miss TryGetValue sets lstOpcItem to null, which is why a new list is
                // created again afterwards. On a hit the cached instance itself is returned, so
                // callers share it.
                if (DicBrowseData.TryGetValue(NodetoBrowse, out lstOpcItem))
                {
                    return lstOpcItem;
                }
                lstOpcItem = new List<OPCItem>();
            }

            try
            {

                BrowseElement[] elements = null;
                BrowsePosition position = null;

                ItemIdentifier itemId = new ItemIdentifier { ItemName = NodetoBrowse};
                var browseFilter = new BrowseFilters();
                browseFilter.PropertyIDs = new PropertyID[]
                {
                    new PropertyID("dataType", 1, "http://opcfoundation.org/DataAccess/"),
                    new PropertyID("accessRights", 5, "http://opcfoundation.org/DataAccess/")
                };

                browseFilter.ReturnPropertyValues = true;

                try
                {


                    _Log.Info("Browsing Node-" + NodetoBrowse);

                    elements = (OPCServer as Opc.Da.Server).Browse(itemId, browseFilter, out position);
                    _Log.Info("Browse elements count - " + (elements.ToList().Count));
                    itemId = null;
                    browseFilter = null;
                    if (elements == null)
                    {
                        _Log.Error("Browse All Nodes-Browse element empty");

                        return lstOpcItem;
                    }

                }
                catch (Exception ex)
                {

                    _Log.Error("Browse All Nodes-" + ex.Message);

                    // Both branches return the empty list before the caching step, so a failed
                    // browse is not cached and the next call tries the server again.
                    if (string.IsNullOrWhiteSpace(NodetoBrowse))
                    {

                        return lstOpcItem;
                    }

                    return lstOpcItem;

                }

                foreach (BrowseElement element in elements)
                {


                    _Log.Info("Element " + element.Name);
                    _Log.Info("Element Path" + element.ItemPath);
                    _Log.Info("Element ItemName" + element.ItemName);


                    var opcItem = new OPCItem();

                    opcItem.itemPath = element.ItemName;



                    opcItem.name = element.Name;
                    // Every element starts as folder, and only items are reclassified below, so a
                    // branch keeps folder.
                    opcItem.type = "folder";


                    if (element.IsItem)
                    {

                        // Items default to string and keep it when they carry no properties or no
                        // dataType property.
                        opcItem.type = "string";

                        // An item without properties is added here and the loop moves on, which
                        // skips the folder_tag check below even if the item has children.
                        if (element.Properties == null)
                        {

                            _Log.Info("Element " + element.Name + " doesn't contains properties.");
                            lstOpcItem.Add(opcItem);

                            continue;
                        }


                        foreach (var prop in element.Properties)
                        {
                            // Each property is handled in its own try, so a failing property is
                            // logged and the next one is examined.
                            try
                            {


                                if (prop == null)
                                {
                                    _Log.Info("Element " + element.Name + " doesn't contains properties. ");

                                    continue;
                                }

                                // Same data type mapping as in BrowseAll_DAServer. The break after
                                // the switch stops at the first dataType property.
                                if (prop.ID.Code == 1)
                                {
                                    string sType = string.Empty;
                                    if (prop.Value == null)
                                    {

                                        _Log.Info("Property " + prop.ItemName + " value is null.");

                                        sType = prop.DataType != null ? prop.DataType.FullName : string.Empty;
                                    }
                                    else
                                    {
                                        sType = prop.Value != null ? prop.Value.ToString() : string.Empty;
                                    }


                                    switch (sType.ToLower())
                                    {
                                        case "system.uint16":
                                        case "system.int16":

                                        case "system.int32":
                                        case "system.uint32":
                                        case "system.uint64":
                                        case "system.int64":

                                        case "system.double":
                                        case "system.float":
                                        case "system.single":
                                        case "system.decimal":
                                        case "system.byte":

                                            opcItem.type = "number";
                                            break;
                                        case "system.boolean":
                                            opcItem.type = "bool";
                                            break;
                                        case "system.datetime":
                                            opcItem.type = "time";
                                            break;
                                        default:
                                            opcItem.type = "string";
                                            break;
                                    }
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                _Log.Exception("Failed to browse the properties: ", ex);
                            }
                        }

                        // Applied after the property loop, so folder_tag overrides any data type
                        // found.
                        if (element.HasChildren)
                        {
                            opcItem.type = "folder_tag";
                        }
                    }
                    lstOpcItem.Add(opcItem);
                    opcItem = null;

                }
            }
            catch (Exception ex)
            {
                // A failure part way through the elements still reaches the caching step below, so
                // a partial list can be cached for that node.
                _Log.Exception("Failed to browse the elements: ", ex);
            }

            // The root, given as an empty or blank string, is never stored. With caching on, a
            // root browse therefore always goes to the server.
            if (!string.IsNullOrWhiteSpace(NodetoBrowse))
            {
                DicBrowseData[NodetoBrowse] = lstOpcItem;
            }

            return lstOpcItem;
        }

        /// <summary>
        /// Returns the server subscription with the given name, or creates one when none exists and
        /// wires its DataChanged event to subscription_DataChanged. A creation failure is logged
        /// and null is returned, which AddItems and ReSubscribeItems treat as having nothing to add
        /// to.
        /// </summary>
        private Subscription CreateClassicSubscription(string subscriptionName, int subscriptionInterval)
        {
            Subscription subscription = null;
            // Checking if subscription is already present       

            if ((OPCServer as Opc.Da.Server).Subscriptions != null)
            {
                // The loop does not break, so if several subscriptions share the name, the last
                // one in the server's list is used.
                foreach (Subscription dasubscription in (OPCServer as Opc.Da.Server).Subscriptions)
                {
                    if (dasubscription.Name == subscriptionName)
                    {
                        subscription = dasubscription;
                    }
                }
            }
            if (subscription == null)
            {
                try
                {
                    _Log.Info("creating subscription: " + subscriptionName);
                    var subscriptionState = new SubscriptionState {
                        Name = subscriptionName
                    };
                    // An interval of 0 is replaced by 1 before being used as the update rate.
                    // Other values, including negatives, pass through unchanged.
                    subscriptionState.UpdateRate = subscriptionInterval != 0 ? subscriptionInterval : 1;
                    subscriptionState.KeepAlive = 10;
                    // The state object is its own client handle. subscription_DataChanged casts
                    // that handle back to SubscriptionState to read the subscription name.
                    subscriptionState.ClientHandle = subscriptionState;

                    subscription = (Subscription)(OPCServer as Opc.Da.Server).CreateSubscription(subscriptionState);
                    // The handler is attached only when the subscription is newly created, so
                    // reusing an existing one does not attach it a second time.
                    subscription.DataChanged += subscription_DataChanged;
                }
                catch (Exception ex)
                {
                    _Log.Error("OPCDAClassicClient :: CreateClassicSubscription :: Error while creating subscription" + ex.Message);
                }
            }
            return subscription;
        }

        /// <summary>
        /// Handles a batch of value changes from a subscription created here. Each non-null result
        /// is stored in the _OpcClassicMonitoredItemDic of ReSubscription keys that list the item:
        /// keys whose bool tags name it, and the first key named like the firing subscription. For
        /// the trigger subscription it also updates IsTriggered. After a non-null batch it sleeps
        /// DataChangeWaitInterval on the thread that raised the event, before returning.
        /// </summary>
        public void subscription_DataChanged(object subscriptionHandle, object requestHandle, ItemValueResult[] values)
        {
            try
            {

                if (values != null)
                {
                    // subscriptionHandle is the SubscriptionState stored as ClientHandle in
                    // CreateClassicSubscription, and that state supplies the name.
                    string SubscriptionName = (subscriptionHandle as SubscriptionState).Name;

                    foreach (ItemValueResult valueresult in values)
                    {
                        #region empty/null check for item value result

                        if (valueresult == null)
                        {
                            continue;
                        }

                        // A missing value is replaced by 0 in the result object itself, so stored
                        // entries and trigger checks see 0 instead of null.
                        if (valueresult.Value == null)
                        {
                            _Log.Info("recevied null value:" + valueresult.ItemName);
                            valueresult.Value = 0;
                        }
                        if (!string.IsNullOrWhiteSpace(valueresult.ItemName))
                        {
                            // Every key whose FirstBoolTag or SecondBoolTag equals the item is
                            // updated, even if the key belongs to a different subscription than
                            // the one that fired. ToList takes a snapshot of the matching keys
                            // before the loop.
                            List<ReSubscription> keys = _DicSubscription.Keys.Where(i => i.FirstBoolTag == valueresult.ItemName || i.SecondBoolTag == valueresult.ItemName).ToList();

                            if (keys != null && keys.Count > 0)
                            {
                                foreach (ReSubscription reSubscription in keys)
                                {
                                    string val;
                                    // The value is stored only when the item is registered in that
                                    // key's item dictionary, which AddItems fills and RemoveItems
                                    // empties.
                                    if (_DicSubscription[reSubscription].TryGetValue(valueresult.ItemName, out val))
                                    {
                                        reSubscription._OpcClassicMonitoredItemDic[valueresult.ItemName] = valueresult;
                                    }

                                }



                            }

                            // Takes the first key whose Name matches the firing subscription. With
                            // duplicate names only that first key is updated.
                            ReSubscription ss = _DicSubscription.Keys.Where(i => i.Name == (subscriptionHandle as SubscriptionState).Name).FirstOrDefault();
                            if (ss != null)
                            {
                                string val;
                                if (_DicSubscription[ss].TryGetValue(valueresult.ItemName, out val))
                                {
                                    ss._OpcClassicMonitoredItemDic[valueresult.ItemName] = valueresult;
                                }

                            }


                            #region Trigger Logging

                            // Only the subscription with this fixed name feeds the trigger state.
                            // Values from other subscriptions are stored but never evaluated
                            // against triggers.
                            if (SubscriptionName == "DAOPCMongoDBTrigger")
                            {
                                bool IsConfiguredTriggered;

                                // IsTriggered changes only on transitions. A passing condition
                                // sets it and raises OnTriggerChanged(true) once. A failing
                                // condition clears it only for an item that has a trigger
                                // definition, so values of unrelated items in the same
                                // subscription never reset the trigger.
                                if (ValidateTriggerCondition(valueresult, out IsConfiguredTriggered))
                                {
                                    if (!IsTriggered)
                                    {
                                        _Log.Info(OPCServer.Name + " got triggered");
                                        IsTriggered = true;

                                        OnTriggerChanged(true);
                                    }
                                }
                                else
                                {
                                    if (IsConfiguredTriggered)
                                    {
                                        if (IsTriggered)
                                        {
                                            IsTriggered = false;
                                            OnTriggerChanged(false);
                                        }
                                    }

                                }
                            }

                            #endregion Trigger Logging





                        }


                        #endregion empty/null check for item value result
                    }
                    // The delay runs on the thread that raised DataChanged, before the handler
                    // returns.
                    Thread.Sleep(DataChangeWaitInterval);
                }

            }
            catch (Exception Ex)
            {
                // An exception abandons the rest of the batch and skips the trailing sleep.
                _Log.Error(Ex.Message);
            }
        }

        /// <summary>
        /// Finds the first trigger definition whose tagId equals the item name. It compares the
        /// quality code (triggerType 0) or the value (any other type) with thresholdValue, all
        /// converted to double. Conditions 0 to 5 mean not equal, equal, greater, greater or equal,
        /// less, and less or equal; any other condition leaves the result false. For example,
        /// condition 2 with threshold 50 gives true for value 72, and false with
        /// IsConfiguredTriggered true for value 40.
        /// </summary>
        private bool ValidateTriggerCondition(ItemValueResult valueresult, out bool IsConfiguredTriggered)
        {
            bool ShallLog = false;
            IsConfiguredTriggered = false;

            // With no definitions, or none for this item, both the result and
            // IsConfiguredTriggered stay false.
            if (triggerDefinitions.Count > 0)
            {
                var trigger = triggerDefinitions.Where(i => i.tagId == valueresult.ItemName).FirstOrDefault();
                if (trigger != null)
                {



                    IsConfiguredTriggered = true;

                    if (trigger.triggerType == 0)
                    {

                        switch (trigger.condition)
                        {
                            case 4:
                                // Quality triggers compare the numeric code from Quality.GetCode,
                                // not the item's value.
                                if (Convert.ToDouble(valueresult.Quality.GetCode()) < Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 5:
                                if (Convert.ToDouble(valueresult.Quality.GetCode()) <= Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 2:
                                if (Convert.ToDouble(valueresult.Quality.GetCode()) > Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 3:
                                if (Convert.ToDouble(valueresult.Quality.GetCode()) >= Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 0:
                                if (Convert.ToDouble(valueresult.Quality.GetCode()) != Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 1:
                                if (Convert.ToDouble(valueresult.Quality.GetCode()) == Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                        }

                    }
                    else
                    {

                        switch (trigger.condition)
                        {
                            case 4:
                                if (Convert.ToDouble(valueresult.Value) < Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 5:
                                if (Convert.ToDouble(valueresult.Value) <= Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 2:
                                if (Convert.ToDouble(valueresult.Value) > Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 3:
                                if (Convert.ToDouble(valueresult.Value) >= Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 0:
                                if (Convert.ToDouble(valueresult.Value) != Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;
                            case 1:
                                if (Convert.ToDouble(valueresult.Value) == Convert.ToDouble(trigger.thresholdValue))
                                {
                                    ShallLog = true;
                                }
                                break;

                        }




                    }
                }

            }


            return ShallLog;
        }

        /// <summary>
        /// Cancels the first server subscription with the given name, then removes the matching
        /// ReSubscription key and its item dictionary from _DicSubscription. Returns false when no
        /// such subscription exists or an exception occurs.
        /// </summary>
        public override bool DeleteSubscription(string SubscriptionName)
        {
            try
            {

                _Log.Info("Deleting subscription");
                if ((OPCServer as Opc.Da.Server).Subscriptions != null)
                {
                    Subscription subscription = null;

                    foreach (Subscription dasubscription in (OPCServer as Opc.Da.Server).Subscriptions)
                    {
                        if (dasubscription.Name == SubscriptionName)
                        {
                            subscription = dasubscription;
                            break;
                        }
                    }
                    if (subscription != null)
                    {
                        (OPCServer as Opc.Da.Server).CancelSubscription(subscription);

                        // This cleanup runs only after CancelSubscription succeeds. If cancelling
                        // throws, the local bookkeeping is kept and false is returned.
                        var daSubscription = _DicSubscription.Keys.Where(i => i.Name == SubscriptionName).FirstOrDefault();
                        if (daSubscription != null)
                        {
                            _DicSubscription.Remove(daSubscription);
                        }

                        return true;
                    }



                }

                return false;

            }
            catch (Exception Ex)
            {
                _Log.Error("OPCDAClassicClient :: DeleteSubscription :: Error while deleting subscription" + Ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Adds items to the named subscription, creating the server subscription and its
        /// ReSubscription bookkeeping on first use. Items new to the bookkeeping, or recorded there
        /// but absent from the server subscription, are sent in one call. Rejected items get a zero
        /// placeholder and are retried in the background. Returns false when no subscription could
        /// be obtained or an exception escapes the inner handlers.
        /// </summary>
        public override bool AddItems(string subscriptionName, int subscriptionInterval, List<OPCItem> items, string FBT, string SBT)
        {

            try
            {
                Subscription Subscription = CreateClassicSubscription(subscriptionName, subscriptionInterval);

                if (Subscription != null)
                {


                    // The interval, FBT, SBT and logging times are set only when the key is first
                    // created. Later calls with other values do not change them.
                    var daSubscription = _DicSubscription.Keys.Where(i => i.Name == subscriptionName).FirstOrDefault();
                    if (daSubscription == null)
                    {

                        daSubscription = new ReSubscription();


                        daSubscription.Name = subscriptionName;

                        daSubscription.Interval = subscriptionInterval;
                        daSubscription.FirstBoolTag = FBT;
                        daSubscription.SecondBoolTag = SBT;
                        // subscriptionInterval is taken as milliseconds here; for example, 1000
                        // gives a one-second span for RoundUp.
                        daSubscription.NextLoggingInterval = daSubscription.RoundUp(DateTime.Now, TimeSpan.FromMilliseconds(subscriptionInterval));
                        daSubscription.CurrentLoggingInterval = DateTime.Now;

                        // The inner dictionary acts as the set of registered item names for this
                        // subscription; only empty strings are stored as its values here.
                        _DicSubscription[daSubscription] = new Dictionary<string, string>();



                    }

                    List<Item> Currentitem = new List<Item>();
                    // This is the dictionary instance held in _DicSubscription, so names added
                    // below are recorded at once, even if the server call later fails.
                    Dictionary<string, string> CurrentlistItem = _DicSubscription[daSubscription];



                    foreach (var item in items)
                    {


                        // item.type is read outside the try below, so a null type throws into the
                        // outer catch and the method returns false.
                        if (item == null)
                        {
                            continue;

                        }
                        else if (item.type.ToLower() == "folder")
                        {
                            continue;

                        }


                        // Skips the item whose path equals the subscription name plus _timestamp,
                        // compared case-insensitively. For a subscription named Line1, the path
                        // line1_TIMESTAMP is skipped.
                        if (item.itemPath.ToLower() == subscriptionName.ToLower() + "_timestamp")
                        {
                            continue;
                        }

                        Item tempItem = new Item();
                        tempItem.ItemName = item.itemPath;
                        tempItem.ItemPath = null;



                        #region add items


                        try
                        {


                            // A recorded name is sent again only when the server subscription
                            // lacks it, such as after an earlier rejection. Names already present
                            // on the server are not added twice.
                            if (!CurrentlistItem.TryGetValue(item.itemPath, out string val))
                            {
                                _Log.Info("Adding OPC item to CurrentlistItem " + item.itemPath);
                                CurrentlistItem[item.itemPath] = string.Empty;



                                Currentitem.Add(tempItem);

                            }
                            else
                            {

                                //check whether the item is already there in the subscription
                                if (Subscription.Items.Where(i => i.ItemName == item.itemPath).FirstOrDefault() == null)
                                {

                                    _Log.Info("Added current item : " + item + " and Subscription is " + subscriptionName + "having the interval " + subscriptionInterval);

                                    Currentitem.Add(tempItem);
                                }

                            }

                        }
                        catch (Exception ex)
                        {
                            _Log.Error("OPCDAClassicClient :: AddItems :: Failed to add items " + ex.Message);
                        }






                        #endregion add items
                    }
                    _Log.Info("Added " + Currentitem.Count() + " items  and Subscription is " + subscriptionName + "having the interval " + subscriptionInterval);



                    if (Currentitem.Count() > 0)
                    {
                        try

                        {
                            // All collected items go to the server in one call. Results are
                            // matched back by ItemName.
                            ItemResult[] results = Subscription.AddItems(Currentitem.ToArray());
                            if (results != null)
                            {

                                var faileditems = new List<string>();
                                foreach (ItemResult result in results)
                                {
                                    // A rejected item stays recorded in the bookkeeping. The Value
                                    // 0 placeholder gives readers of _OpcClassicMonitoredItemDic
                                    // an entry until a data change overwrites it.
                                    if (result.ResultID != ResultID.S_OK)
                                    {
                                        _Log.Error("OPCDAClassicClient:: Failed to add Item " + result.ItemName + " Subcription Name " + subscriptionName);


                                        daSubscription._OpcClassicMonitoredItemDic[result.ItemName] = new ItemValueResult { ItemName = result.ItemName, ItemPath = result.ItemPath, Value = 0, ClientHandle = 0 };




                                        faileditems.Add(result.ItemName);

                                    }
                                }

                                if (faileditems.Count() > 0)
                                {
                                    // The retry runs as a separate task, so AddItems returns
                                    // without waiting through its ten-second delay.
                                    Task t = new Task(() => ReSubscribeItems(subscriptionName, subscriptionInterval, faileditems));
                                    t.Start();

                                }


                            }
                            Thread.Sleep(1);

                        }
                        catch (Exception ex)
                        {
                            _Log.Error("OPCDAClassicClient :: AddItems to DA Client Susbcription :: Failed to add items " + ex.Message);
                        }

                    }
                }
                else

                {
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                // Names recorded before the exception stay in the bookkeeping, even though they
                // were never sent to the server.
                return false;
            }

        }

        /// <summary>
        /// Same flow as the OPCItem overload, for plain item names and with no null or folder
        /// filtering. There is no outer try, so an exception while obtaining the bookkeeping, or a
        /// null name reaching the _timestamp check, propagates to the caller.
        /// </summary>
        public override bool AddItems(string subscriptionName, int subscriptionInterval, List<string> items, string FBT, string SBT)
        {
            Subscription Subscription = CreateClassicSubscription(subscriptionName, subscriptionInterval);

            if (Subscription != null)
            {

                var daSubscription = _DicSubscription.Keys.Where(i => i.Name == subscriptionName).FirstOrDefault();

                if (daSubscription == null)
                {
                    daSubscription = new ReSubscription();
                    _Log.Info("ReSusbcription is created for " + subscriptionName);
                    daSubscription.Name = subscriptionName;

                    daSubscription.Interval = subscriptionInterval;
                    daSubscription.FirstBoolTag = FBT;
                    daSubscription.SecondBoolTag = SBT;
                    daSubscription.NextLoggingInterval = daSubscription.RoundUp(DateTime.Now, TimeSpan.FromMilliseconds(subscriptionInterval));
                    daSubscription.CurrentLoggingInterval = DateTime.Now;

                    _DicSubscription[daSubscription] = new Dictionary<string, string>();



                }


                Dictionary<string, string> CurrentlistItem = _DicSubscription[daSubscription];

                List<Item> Currentitem = new List<Item>();
                foreach (string itm in items)
                {


                    string item = itm;





                    // Same case-insensitive exclusion of the name formed from the subscription
                    // name plus _timestamp.
                    if (item.ToLower() == subscriptionName.ToLower() + "_timestamp")
                    {
                        continue;
                    }



                    try
                    {

                        // Same rule as the other overload: new names are recorded and sent, and
                        // known names are resent only when missing from the server subscription.
                        if (!CurrentlistItem.TryGetValue(item, out string val))
                        {
                            _Log.Info("Added current item : " + item + " and Subscription is " + subscriptionName + "having the interval " + subscriptionInterval);
                            CurrentlistItem[item] = string.Empty;
                            Item nitem = new Item();
                            nitem.ItemName = item;
                            nitem.ItemPath = null;

                            Currentitem.Add(nitem);

                        }
                        else
                        {


                            //check whether the item is already there in the subscription
                            if (Subscription.Items.Where(i => i.ItemName == item).FirstOrDefault() == null)
                            {

                                _Log.Info("Added current item : " + item + " and Subscription is " + subscriptionName + "having the interval " + subscriptionInterval);
                                Item nitem = new Item();
                                nitem.ItemName = item;
                                nitem.ItemPath = null;
                                Currentitem.Add(nitem);
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        _Log.Error("OPCDAClassicClient :: AddItems :: Failed to add items " + ex.Message);
                    }
                }
                if (Currentitem.Count > 0)
                {

                    try
                    {
                        _Log.Info("Added " + Currentitem.Count() + " items  and Subscription is " + subscriptionName + "having the interval " + subscriptionInterval);
                        ItemResult[] results = Subscription.AddItems(Currentitem.ToArray());

                        if (results != null)
                        {

                            List<string> faileditems = new List<string>();
                            foreach (ItemResult result in results)
                            {
                                if (result.ResultID != ResultID.S_OK)
                                {
                                    _Log.Error("OPCDAClassicClient:: Failed to add Item " + result.ItemName + " Subcription Name " + subscriptionName);

                                    // Same zero placeholder and background retry as the other
                                    // overload.
                                    daSubscription._OpcClassicMonitoredItemDic[result.ItemName] = new ItemValueResult { ItemName = result.ItemName, ItemPath = result.ItemPath, Value = 0, ClientHandle = 0 };




                                    faileditems.Add(result.ItemName);

                                }
                            }

                            if (faileditems.Count() > 0)
                            {
                                Task t = new Task(() => ReSubscribeItems(subscriptionName, subscriptionInterval, faileditems));
                                t.Start();

                            }


                        }
                    }
                    catch (Exception ex)
                    {
                        _Log.Error("OPCDAClassicClient :: AddItems to DA Client Susbcription :: Failed to add items List<string> " + ex.Message);
                    }


                }
            }
            else
            {

                return false;
            }

            return true;

        }

        /// <summary>
        /// Waits ten seconds, then adds the given names to the subscription again, fetching or
        /// re-creating it by name. Names still rejected are retried in a new task with the same
        /// delay; if the add call throws, the whole list is retried. This repeats until every name
        /// is accepted or no subscription can be obtained. The ReSubscription bookkeeping is not
        /// touched, so placeholders remain until data changes overwrite them.
        /// </summary>
        public void ReSubscribeItems(string subscriptionName, int subscriptionInterval, List<string> items)
        {
            Thread.Sleep(10000);
            // Returns the existing subscription when one has this name. If it was deleted in the
            // meantime, a new one is created.
            Subscription Subscription = CreateClassicSubscription(subscriptionName, subscriptionInterval);

            if (Subscription != null)
            {

                List<Item> Currentitem = new List<Item>();
                foreach (string item in items)
                {

                    _Log.Info("Re-Adding current item : " + item + " and Subscription is " + subscriptionName + "having the interval " + subscriptionInterval);
                    Item nitem = new Item();
                    nitem.ItemName = item;
                    nitem.ItemPath = null;

                    Currentitem.Add(nitem);
                }
                if (Currentitem.Count > 0)
                {

                    try
                    {

                        ItemResult[] results = Subscription.AddItems(Currentitem.ToArray());

                        if (results != null)
                        {

                            List<string> faileditems = new List<string>();
                            foreach (ItemResult result in results)
                            {
                                if (result.ResultID != ResultID.S_OK)
                                {
                                    _Log.Error("OPCDAClassicClient:: Failed to add Item " + result.ItemName + " Subcription Name " + subscriptionName);

                                    faileditems.Add(result.ItemName);

                                }
                            }

                            if (faileditems.Count() > 0)
                            {

                                Task t = new Task(() => ReSubscribeItems(subscriptionName, subscriptionInterval, faileditems));
                                t.Start();

                            }


                        }

                    }
                    catch (Exception ex)
                    {
                        _Log.Error("OPCDAClassicClient :: ReSubscribeItems :: Failed to add items " + ex.Message);
                        // The whole original list is retried here, not just the names that failed.
                        Task t = new Task(() => ReSubscribeItems(subscriptionName, subscriptionInterval, items));
                        t.Start();
                    }


                }
            }


        }



        /// <summary>
        /// Looks up a server subscription by name without creating one. Returns null when none
        /// matches, and the last match when names repeat.
        /// </summary>
        private Subscription GetSubscription(string subscriptionName)
        {
            Subscription subscription = null;

            // Checking if subscription is already present
            if ((OPCServer as Opc.Da.Server).Subscriptions != null)
            {
                foreach (Subscription dasubscription in (OPCServer as Opc.Da.Server).Subscriptions)
                {
                    if (dasubscription.Name == subscriptionName)
                    {
                        subscription = dasubscription;
                    }
                }
            }
            return subscription;
        }

        /// <summary>
        /// Builds MonitorNodeItem records for the given items, taking the subscription name and
        /// interval from the ReSubscription whose Name equals each item's subscriptionName. Folders
        /// and items with no such ReSubscription are left out, and the missing paths are logged. On
        /// an exception the method calls itself once more, and the counter guard turns that second
        /// call into an empty list.
        /// </summary>
        public override List<MonitorNodeItem> GetAllCurrentMonitorItems(List<OPCItem> lstOPCItem)
        {
            List<MonitorNodeItem> lstCurrentItems = new List<MonitorNodeItem>();
            GetAllCurrentMonitorItemsRetrycount++;
            if (GetAllCurrentMonitorItemsRetrycount >= 2)
            {

                return lstCurrentItems;
            }

            try
            {
                foreach (var item in lstOPCItem)
                {


                    if (item.type == "folder")
                    {

                        continue;
                    }

                    var monitorNodeItem = new MonitorNodeItem();

                    // The name match is exact and case-sensitive, so an item whose subscription
                    // has been deleted is skipped here.
                    var reSubscription = _DicSubscription.Keys.ToList().Where(i => i.Name == item.subscriptionName).FirstOrDefault();

                    if (reSubscription == null)
                    {

                        continue;
                    }

                    monitorNodeItem.Type = item.type;
                    monitorNodeItem.Servername = OPCServer.Name;
                    monitorNodeItem.ItemName = item.itemPath;
                    monitorNodeItem.SubscriptionName = reSubscription.Name;
                    monitorNodeItem.SubscriptionInterval = reSubscription.Interval;




                    // The bool tags come from the OPCItem passed in, not from the stored
                    // ReSubscription.
                    monitorNodeItem.FirstBoolTag = item.FirstBoolTag;
                    monitorNodeItem.SecondBoolTag = item.SecondBoolTag;

                    lstCurrentItems.Add(monitorNodeItem);
                }

                // A shorter result means some items were folders or had no ReSubscription. Each
                // path absent from the result is logged.
                if (lstOPCItem.Count > lstCurrentItems.Count)
                {
                    _Log.Error("OPCDAClassicClient ::items missing while saving the configurations");




                    foreach (var item in lstOPCItem)
                    {

                        if (lstCurrentItems.Where(i => i.ItemName == item.itemPath).FirstOrDefault() == null)
                        {
                            _Log.Error("OPCDAClassicClient ::Save Configuration " + item.itemPath + " missing while save");
                        }

                    }


                }


                return lstCurrentItems;

            }
            catch (Exception ex)
            {
                _Log.Error("Failed to get list of items to save configuration-retrying" + ex.Message);
                return GetAllCurrentMonitorItems(lstOPCItem);
            }

        }

        /// <summary>
        /// Removes the given items from the named server subscription and from its ReSubscription
        /// bookkeeping, so later data changes for them are no longer stored. Folders are skipped.
        /// Returns false only when the server has no subscription with that name.
        /// </summary>
        public override bool RemoveItems(string subscriptionName, List<OPCItem> items)
        {
            Subscription subscription = GetSubscription(subscriptionName);
            if (subscription != null)
            {

                List<ItemIdentifier> itemIdentifierList = new List<ItemIdentifier>();
                foreach (OPCItem item in items)
                {
                    try
                    {
                        _Log.Info("Removing items from subscription");
                        if (item.type == "folder")
                        {

                            continue;
                        }

                        ItemIdentifier itemid = new ItemIdentifier(item.itemPath);

                        itemIdentifierList.Add(itemid);
                        // The bookkeeping is cleaned per item before the server call below, so it
                        // is updated even if that call fails.
                        var daSubscription = _DicSubscription.Keys.Where(i => i.Name == subscriptionName).FirstOrDefault();
                        if (daSubscription != null)
                        {
                            var cDic = _DicSubscription[daSubscription];



                            string ignore;
                            if (cDic.TryGetValue(item.itemPath, out ignore))
                            {
                                cDic.Remove(item.itemPath);
                            }


                            if (daSubscription._OpcClassicMonitoredItemDic.ContainsKey(item.itemPath))
                            {
                                daSubscription._OpcClassicMonitoredItemDic.Remove(item.itemPath);
                            }


                        }


                    }
                    catch (Exception ex)
                    {
                        _Log.Error("OPCDAClassicClient :: RemoveItems :: Failed to remove items " + ex.Message);
                    }
                }





                // All identifiers go to the server in one call, made only when at least one
                // non-folder item was given. The call's per-item results are not examined.
                if (itemIdentifierList.Count > 0)
                    subscription.RemoveItems(itemIdentifierList.ToArray());
                return true;
            }
            else
            {

                return false;
            }




        }


    }
}
