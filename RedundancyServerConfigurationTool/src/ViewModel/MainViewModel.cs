/*
 * These are the view models behind a WPF window that configures redundant OPC server pairs.
 * Server-side actions go through one shared HttpConnection, while a local Windows service is
 * controlled directly through ServiceController. MainViewModel keeps the server pairs, a per-pair
 * connection map that gates tag browsing, the browsed tag tree, subscription tabs whose Content is
 * a TabItemData, and the trigger definitions. A successful Connect browses the pair's root tags
 * into LstOfOpcItems, tags gathered into a tab are then sent by AddOpcItems grouped by pair, and a
 * background loop keeps ServerStatus current. OPCTag is one node of the tag tree, TabItemData
 * holds one subscription tab's settings, and SelectServerViewModel lists computers and the servers
 * each offers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using DataContractDefinition;
using Microsoft.Win32;
using System.IO;
using System.ServiceProcess;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Xml;

namespace RedundancyServerConfigurationTool.ViewModel
{
    /// <summary>
    /// Main view model: it owns the HttpConnection used by every server call, tracks per-pair
    /// connection state, and starts the service-status polling task as soon as it is constructed.
    /// </summary>
    public class MainViewModel : BaseViewModel
    {
        public IniSettings.IniFile LicenseSettings;
        public Boolean _isLicensed = false;
        public HttpConnection _httpServices;
        private Visibility _menuItemsForServer = Visibility.Visible;
        private ObservableCollection<TabItem> _tabItems;
        private TabItem _currentSelectedTabItem;
        private bool _primaryServerStatus;
        private bool _secondaryServerStatus;

        /// <summary>
        /// Keyed by redundancy pair name and written by Connect and Disconnect. BrowseTags and
        /// BrowseRootTags refuse only when a key exists with value false, so a pair that was never
        /// connected has no entry and browsing still goes ahead.
        /// </summary>
        public Dictionary<string, bool> Dic_ServerConnectionstatus = new Dictionary<string, bool>();

        private ObservableCollection<TriggerDefinition> _TriggerDefinitions = new ObservableCollection<TriggerDefinition>();
        public MainViewModel()
        {
            _httpServices = new HttpConnection();
            _tabItems = new ObservableCollection<TabItem>();
            TriggerDefinitions =new ObservableCollection<TriggerDefinition>();
            // Starts the endless polling loop of the parameterless GetServiceStatus on a pool
            // thread, so ServerStatus is set from outside the UI thread for as long as the process
            // runs.
            Task task = new Task(GetServiceStatus);
            task.Start();
        }

        public ObservableCollection<TriggerDefinition> TriggerDefinitions
        {
            get { return _TriggerDefinitions; }
            set
            {
                _TriggerDefinitions = value;
                OnPropertyChanged("TriggerDefinitions");
            }
        }

        private ObservableCollection<ServerNode> _lstServers = new ObservableCollection<ServerNode>();
        public ObservableCollection<ServerNode> LstServers
        {
            get { return _lstServers; }
            set
            {
                _lstServers = value;
                OnPropertyChanged("LstServers");
            }
        }

        public HttpConnection HttpServices
        {
            get { return _httpServices; }
            set
            {
                _httpServices = value;
                OnPropertyChanged("HttpServices");
            }
        }
        /// <summary>
        /// Records the connect result under the pair's name whether it succeeded or not. On success
        /// it swaps the connect and disconnect menu visibilities and browses the root level with
        /// browse type 1; on failure only a message is shown.
        /// </summary>
        public void Connect(ServerNode selectedredundantpair)
        {
            try
            {
                var status = _httpServices.ConnectServer(selectedredundantpair.Name);
                Dic_ServerConnectionstatus[selectedredundantpair.Name] = status;
                if (status)
                {
                    MessageBox.Show("OPC Server connected Sucessfully. Now you can Browse the Tags", "Jalvino OPC RabbitMQ Configuration");
                    MenuItemsForServer = Visibility.Collapsed;
                    MenuItemsForDisconnectServer = Visibility.Visible;
                    BrowseServer(selectedredundantpair);
                }
                else
                {
                    MessageBox.Show("OPC Server not connected. Kindly check the DCOM settings and its permission", "Jalvino OPC RabbitMQ Configuration");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the server's disconnect result. Local state is reset only when the server
        /// reports success, so after a failed disconnect the map entry and the node's children stay
        /// as they were.
        /// </summary>
        public bool Disconnect(ServerNode node, string serverName)
        {
            try
            {
                var status = _httpServices.DisConnectServer(serverName);
                if (status)
                {
                    Dic_ServerConnectionstatus[serverName] = false;
                    // Clearing the children empties the tag tree under this pair; IsConnected
                    // false then lets the view show the node as offline.
                    node.Children.Clear();
                    node.IsConnected = false;
                }
                return status;
            }
            catch (Exception)
            {
            }

            // Reached only when the HTTP call throws; the exception is swallowed and the
            // disconnect is reported as failed.
            return false;
        }

       

        /// <summary>
        /// Forwards the mode and pair name to the server; nothing here checks or shows the outcome.
        /// </summary>
        public async void ChangeFailOverMode(string mode, string redundancyPairName)
        {
            await HttpServices.ChangeFailOverMode(mode, redundancyPairName);
        }


        /// <summary>
        /// Takes an object and does nothing unless it is a ServerNode; for a node it sets
        /// IsConnected before the root browse starts, so the flag is already true while the request
        /// is pending.
        /// </summary>
        public void BrowseServer(object selectedredundantpair)
        {
            var selectedredundantpair1 = selectedredundantpair as ServerNode;
            if (selectedredundantpair is ServerNode)
            {
                selectedredundantpair1.IsConnected = true;
                BrowseRootTags(selectedredundantpair1,1);
            }
        }

        private ObservableCollection<OPCTag> _lstOfOpcItems = new ObservableCollection<OPCTag>();

        private Visibility _menuItemsForDisconnectServer = Visibility.Collapsed;

        private ServerNode _currentSelectedRedundantPair = new ServerNode();
        public Visibility MenuItemsForServer
        {
            get { return _menuItemsForServer; }
            set
            {
                _menuItemsForServer = value;
                OnPropertyChanged("MenuItemsForServer");
            }
        }

        public Visibility MenuItemsForDisconnectServer
        {
            get { return _menuItemsForDisconnectServer; }
            set
            {
                _menuItemsForDisconnectServer = value;
                OnPropertyChanged("MenuItemsForDisconnectServer");
            }
        }

        public ServerNode CurrentSelectedRedundantPair
        {
            get { return _currentSelectedRedundantPair; }
            set
            {
                _currentSelectedRedundantPair = value;
                
                OnPropertyChanged("CurrentSelectedRedundantPair");
            }
        }

        /// <summary>
        /// Returns "Success" or a message. A running service is stopped, awaited, paused for two
        /// seconds and started again. A service in any other state goes through StartService, whose
        /// message becomes the result. Any exception's message is returned instead.
        /// </summary>
        public string RestartService(string serviceName)
        {
            string status = "Success";
            try
            {
                ServiceController sc = new ServiceController(serviceName);
                if (sc.ServiceHandle.IsInvalid)
                {
                    return status = string.Format("{0} does not exist.", serviceName);
                }

                if (sc.Status == ServiceControllerStatus.Running)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped);
                    // Two-second gap between the confirmed stop and the next start.
                    System.Threading.Thread.Sleep(2000);
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running);
                }
                else
                    status = StartService(serviceName);

                // Refresh runs only on the restart path that did not return early or throw.
                sc.Refresh();
            }
            catch (Exception ex)
            {
                status = string.Format(ex.Message);
                return status;
            }
            return status;
        }
        /// <summary>
        /// Starts the named service unless it is already running; both cases return "Success". On
        /// an exception it returns the exception message followed by the service name.
        /// </summary>
        public string StartService(string serviceName)
        {
            try
            {
                ServiceController sc = new ServiceController(serviceName);
                if (sc == null)
                {
                    return
                          string.Format("{0} does not exist.", serviceName);
                }

                if (sc.Status == ServiceControllerStatus.Running)
                {
                    // already running - do nothing
                }
                else
                {

                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running);
                    // ServerStatus set here is overwritten by the polling loop within its next
                    // five-second cycle.
                    this.ServerStatus = "Service is Running";
                }
            }
            catch (Exception ex)
            {

                return string.Format(ex.Message + " " + serviceName);
            }
            return "Success";
        }

        /// <summary>
        /// Stops the service only when it reports Running; a stopped, paused or pending service is
        /// left as it is.
        /// </summary>
        public void StopService(string serviceName)
        {
            try
            {
                var sc = new ServiceController(serviceName);
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped);
                    this.ServerStatus = "Service is Stopped";
                }
            }
            catch (Exception ex)
            {

                // The formatted text is not stored or returned, so a failed stop leaves no trace
                // for the caller.
                string.Format(ex.Message + " " + serviceName);

            }

        }

        public ObservableCollection<OPCTag> LstOfOpcItems
        {
            get { return _lstOfOpcItems; }
            set
            {
                _lstOfOpcItems = value;
                OnPropertyChanged("LstOfOpcItems");
            }
        }

        /// <summary>
        /// The lock covers only reading and replacing the collection reference, not adds or removes
        /// on the collection itself, such as those in OnAddSubscriptionClick.
        /// </summary>
        public ObservableCollection<TabItem> TabItems
        {
            get
            {
                lock (_tabItemLockObject)
                {
                    return _tabItems;
                }
            }
            set
            {
                lock (_tabItemLockObject)
                {
                    _tabItems = value;
                    OnPropertyChanged("TabItems");
                }
            }
        }

        public TabItem CurrentSelectedTabItem
        {
            get { return _currentSelectedTabItem; }
            set
            {
                _currentSelectedTabItem = value;
                OnPropertyChanged("CurrentSelectedTabItem");
            }
        }

        public bool PrimaryServerStatus
        {
            get { return _primaryServerStatus; }
            set
            {
                _primaryServerStatus = value;
                OnPropertyChanged("PrimaryServerStatus");
            }
        }

        public bool SecondaryServerStatus
        {
            get { return _secondaryServerStatus; }
            set
            {
                _secondaryServerStatus = value;
                OnPropertyChanged("SecondaryServerStatus");
            }
        }

        /// <summary>
        /// Replaces a tag's children with the level below its ItemPath. Each child takes the parent
        /// tag's pair name, so pair names pass down the tree from the root nodes built by
        /// BrowseRootTags.
        /// </summary>
        public async void BrowseTags(OPCTag opctag, int browseType)
        {
            try
            {
                if (Dic_ServerConnectionstatus.ContainsKey(opctag.RedundancyServerName) && Dic_ServerConnectionstatus[opctag.RedundancyServerName] == false)
                {
                    MessageBox.Show("OPC Server not connected", "Jalvino OPC RabbitMQ Configuration");
                    return;
                }
                // Children are cleared before the await. A null reply or null Items therefore
                // leaves the node empty rather than restoring its old children.
                opctag.Children.Clear();
                ListOPCItems browseList = await _httpServices.GetBrowseTags(opctag.RedundancyServerName, opctag.ItemPath, browseType);
                if (browseList == null)
                    return;
                if (browseList.Items == null)
                    return;
                foreach (OPCItem opcit in browseList.Items)
                {
                    OPCTag opctag1 = new OPCTag();
                    opctag1.RedundancyServerName = opctag.RedundancyServerName;
                    opctag1.Name = opcit.name;
                    opctag1.Isadded = opcit.isadded;

                    opctag1.ItemPath = opcit.itemPath;
                    opctag1.Type = opcit.type;
                    opctag1.OpcItem = opcit;
                    opctag.Children.Add(opctag1);
                    // Switchicon runs after Type is set and uses the same server type string to
                    // pick the icon.
                    opctag1.Switchicon(opcit.type);
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Sends the selected tab's non-folder item paths to the server and writes each returned
        /// type back onto the matching tags. It stops with a message when no tab is selected or its
        /// interval is below 1000; for example, an interval of 500 sends no request. A valid tab
        /// gets its delete menu item disabled before the request is sent.
        /// </summary>
        public async void GetTagProperties()
        {
            TabItem item = CurrentSelectedTabItem;
            TabItemData tabdata = item != null ? item.Content as TabItemData : null;
            if (tabdata != null && tabdata.SubscriptionInterval >= 1000)
            {
                tabdata.IsDelmenuItemEnabled = false;
            }
            else if (tabdata == null)
            {
                MessageBox.Show("Atleast one Subscription Tab must be created", "Jalvino OPC RabbitMQ Configuration");
                return;
            }
            else
            {
                MessageBox.Show("Invalid subscription interval. It should be greater than or equal to 1000 !", "Jalvino OPC RabbitMQ Configuration");
                return;
            }
            BrowseProperties prop = new BrowseProperties();
            prop.redundancyPairName = tabdata.RedundantServer?.Name;
            prop.itemPath = new List<String>();
            foreach (OPCTag opctag in tabdata.OpcItemsCollection)
            {
                // ToLower makes the folder check case-insensitive, so "Folder" and "FOLDER" are
                // both left out of the request.
                if (opctag.Type.ToLower() != "folder")
                {
                    prop.itemPath.Add(opctag.ItemPath);
                }
            }
            BrowsePropertiesResult listprops = await _httpServices.GetTagProperties(prop);
            
                if (listprops == null || listprops.Items == null)
                {
                    MessageBox.Show("OPC Server not connected or no response received", "Jalvino OPC RabbitMQ Configuration");
                    return;
                }
                foreach (OPCProperties oPCProperties in listprops.Items)
                {
                    // ToList takes a snapshot of the matches; when several tags share one item
                    // path, all of them get the returned type.
                    foreach (OPCTag opctag in tabdata.OpcItemsCollection.Where(i => (i.ItemPath == oPCProperties.itemPath)).ToList())
                    {
                        opctag.Type = oPCProperties.type;
                    }
                }


                // A new sorted collection replaces the old instance, so the OpcItemsCollection
                // change notification fires. Tags are ordered by Name, for example "Pump2" before
                // "Valve1".
                tabdata.OpcItemsCollection =
                  new ObservableCollection<OPCTag>(
                      tabdata.OpcItemsCollection.OrderBy(i => i.Name).ToList());
            
        }

        /// <summary>
        /// Browses the top level of a pair by passing an empty item path. Each root tag takes its
        /// pair name from the reply's RedundancyPairName, not from the node. LstOfOpcItems then
        /// refers to the node's own Children collection, so later changes to that node's children
        /// show through it.
        /// </summary>
        public async void BrowseRootTags(ServerNode redundancyNode, int browseType)
        {
            try
            {
                if (Dic_ServerConnectionstatus.ContainsKey(redundancyNode.Name) &&
                    Dic_ServerConnectionstatus[redundancyNode.Name] == false)
                {
                    MessageBox.Show("OPC Server not connected", "Jalvino OPC RabbitMQ Configuration");
                    return;
                }
                redundancyNode.Children.Clear();
                // An empty item path asks for the root level; BrowseTags passes a tag's ItemPath
                // for the levels below.
                ListOPCItems browseList = await _httpServices.GetBrowseTags(redundancyNode.Name, "", browseType);
                // Unlike BrowseTags, a null reply here also shows a not-connected message, and the
                // node's children stay cleared.
                if (browseList == null || browseList.Items == null)
                {
                    MessageBox.Show("OPC Server not connected", "Jalvino OPC RabbitMQ Configuration");
                    return;
                }
                if (browseList.Items != null)
                    foreach (OPCItem opcit in browseList.Items)
                    {
                        OPCTag opctag = new OPCTag();
                        opctag.RedundancyServerName = browseList.RedundancyPairName;
                        opctag.Name = opcit.name;

                        opctag.ItemPath = opcit.itemPath;
                        opctag.Type = opcit.type;
                        opctag.Isadded = opcit.isadded;
                        opctag.OpcItem = opcit;
                        redundancyNode.Children.Add(opctag);
                        opctag.Switchicon(opcit.type);
                    }
                LstOfOpcItems = redundancyNode.Children;
            }
            catch (Exception )
            {


            }
        }

        /// <summary>
        /// Returns the server's answer, or false when no HttpConnection is set.
        /// </summary>
        public bool RemoveRedundantServer(string redundantServer)
        {
            if (HttpServices != null)
                return HttpServices.RemoveRedundantPair(redundantServer);

            return false;
        }

        public void RemoveOpcItems(string servername, string subscriptionName, List<OPCItem> lstOpcItems)
        {
            _httpServices.RemoveOPCItems(servername, subscriptionName, lstOpcItems);
        }

        /// <summary>
        /// Builds a trigger definition, fills in display names for its indexes, sends it to the
        /// server and then adds it to TriggerDefinitions. The local list gains the entry right
        /// after the server call, without any check of what that call reports.
        /// </summary>
        public void AddTriggers(string rpname,string name, string TagId, int TriggerTypeIndex, int TriggerCondition, string ThresholdValue)
        {
            TriggerDefinition triggerDefinition = new TriggerDefinition();

            triggerDefinition.redundancypairName = rpname;
            triggerDefinition.tagName = name;
            triggerDefinition.tagId = TagId;
            triggerDefinition.triggerType = TriggerTypeIndex;
            // Only index 0 means "Quality"; any other value, such as 1 or 7, is stored as "Value".
            if (TriggerTypeIndex == 0)
            {
                triggerDefinition.triggerTypeName = "Quality";
            }
            else
                triggerDefinition.triggerTypeName = "Value";
            triggerDefinition.condition = TriggerCondition;
            // Conditions 0 to 5 get a readable operator name. Any other value, such as 6 or -1,
            // leaves conditionName unset while condition still holds the raw number.
            switch (TriggerCondition)
            {
                case 0:
                    triggerDefinition.conditionName = "!= (Not Equal)";
                    break;
                case 1:
                    triggerDefinition.conditionName = "== (Equal to)";
                    break;
                case 2:
                    triggerDefinition.conditionName = "> (Greater than)";
                    break;
                case 3:
                    triggerDefinition.conditionName = ">= (Greater than or Equal to)";
                    break;
                case 4:
                    triggerDefinition.conditionName = "< (Less than)";
                    break;
                case 5:
                    triggerDefinition.conditionName = "<= (Less than or Equal to)";
                    break;
            }
            triggerDefinition.thresholdValue = ThresholdValue;
            _httpServices.Addtriggers(triggerDefinition);
            TriggerDefinitions.Add(triggerDefinition);

        }

        /// <summary>
        /// Only the server is told; TriggerDefinitions is not changed here, so the caller updates
        /// the local list.
        /// </summary>
        public void RemoveTrigger(TriggerDefinition triggerDefinition)
        {
            _httpServices.RemoveTrigger(triggerDefinition);
        }

        /// <summary>
        /// This method gets all the not yet added OPC tags of the selected subscription tab and creates them on the Server.
        /// </summary>
        public void AddOpcItems()
        {
            try
            {


                // With no selected tab there is nothing to add, so the method returns quietly.
                if (CurrentSelectedTabItem == null)
                    return;
                TabItemData tabData = CurrentSelectedTabItem.Content as TabItemData;

                Dictionary<string, List<OPCItem>> itemsToAdd = new Dictionary<string, List<OPCItem>>();
                if (tabData != null)
                {
                    foreach (var item in tabData.OpcItemsCollection)
                    {
                        // Tags already marked Isadded are skipped, so only new tags or those from
                        // a failed earlier attempt are sent.
                        if (item.Isadded == false)
                        {
                            item.SubscriptionName = tabData.SubscriptionName;
                            item.SubscriptionInterval = tabData.SubscriptionInterval;
                            // The tab's RedundantServer must be set. If it is null, this line
                            // throws and the outer catch ends the method before anything is sent.
                            item.RedundancyServerName = tabData.RedundantServer.Name;
                            // The tab's boolean tags and condition are stamped onto each new tag,
                            // and the same values go to the server with the group.
                            item.FirstBoolTag = tabData.FirstBoolTagItem;
                            item.SecondBoolTag = tabData.SecondBoolTagItem;
                            item.Condition = tabData.Condition;

                            // Groups item payloads by pair name. For example, three new tags
                            // stamped with pair "A" end up as one key "A" holding three OPCItems.
                            if (itemsToAdd.ContainsKey(item.RedundancyServerName))
                            {
                                itemsToAdd[item.RedundancyServerName].Add(item.OpcItem);
                            }
                            else
                            {
                                List<OPCItem> opcItems = new List<OPCItem>();
                                opcItems.Add(item.OpcItem);
                                itemsToAdd[item.RedundancyServerName] = opcItems;
                            }
                        }

                    }

                    // Each group is sent to its own redundancy pair. Only the tags of that pair are
                    // marked as added, and only once the server has accepted them, so after a
                    // failed call they are resent on the next attempt.
                    foreach (var key in itemsToAdd.Keys)
                    {

                        var opcitems = itemsToAdd[key];
                        // One synchronous server call per pair. The tab's name, interval, boolean
                        // tags and condition apply to the whole group.
                        var result = _httpServices.AddOPCItems(key, tabData.SubscriptionName, tabData.SubscriptionInterval, opcitems, tabData.FirstBoolTagItem, tabData.SecondBoolTagItem, tabData.Condition);

                        if (result)
                        {
                            foreach (var item in tabData.OpcItemsCollection.Where(i => i.RedundancyServerName == key))
                                item.Isadded = true;
                            MessageBox.Show(tabData.SubscriptionName + " has been created successfully",
                                "Jalvino OPC RabbitMQ Configuration");
                        }
                        else
                            MessageBox.Show(
                                tabData.SubscriptionName +
                                " failed to add/update. Please check OPC Server is running or use different susbcription name and try again.",
                                "Jalvino OPC RabbitMQ Configuration");

                    }

                }
            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// Polls the service every five seconds, forever, and turns the numeric status into text.
        /// Codes 1 to 7 match the ServiceControllerStatus values from Stopped through Paused; 0
        /// comes from a failed lookup and reads "Service not available".
        /// </summary>
        private void GetServiceStatus()
        {
            while (true)
            {
                int status;
                GetServiceStatus(out status);

                switch (status)
                {
                    case 0:
                        this.ServerStatus = "Service not available";
                        break;
                    case 1:
                        this.ServerStatus = "Service is Stopped";
                        break;
                    case 2:
                        this.ServerStatus = "Service is Start Pending";
                        break;
                    case 3:
                        this.ServerStatus = "Service is Stop Pending";
                        break;
                    case 4:
                        this.ServerStatus = "Service is Running...";
                        break;
                    case 5:
                        this.ServerStatus = "Service is Continue Pending";
                        break;
                    case 6:
                        this.ServerStatus = "Service is Pause Pending";
                        break;
                    case 7:
                        this.ServerStatus = "Service is Paused";
                        break;
                }
                // The five-second sleep sets the polling rate and also how soon a status set
                // elsewhere is overwritten.
                System.Threading.Thread.Sleep(5000);
            }

        }

        /// <summary>
        /// Reports false with status 0 when reading the service status throws, for example because
        /// the service is not installed. Otherwise it returns true with the status cast to its
        /// integer value, such as 4 for Running.
        /// </summary>
        public bool GetServiceStatus(out int status)
        {
            status = 0;
            ServiceController sc;
            // The service name is fixed here rather than passed in, unlike the names taken by the
            // start, stop and restart methods.
            sc = new ServiceController("Jalvino OPC Classic Client");
            try
            {
                if (sc != null)
                {
                    var temp = sc.Status;
                }
            }
            catch
            {
                return false;
            }
            status = (int)sc.Status;
            return true;
        }

        private string _serverStatus;
        private readonly object _tabItemLockObject = new object();

        public string ServerStatus
        {
            get { return _serverStatus; }
            set
            {
                _serverStatus = value;
                OnPropertyChanged("ServerStatus");
            }
        }



        /// <summary>
        /// Loads pair definitions from a chosen XML file, adds a ServerNode for each one to
        /// LstServers, and registers each pair with the server. Existing entries are not checked,
        /// so importing the same file twice lists each pair twice.
        /// </summary>
        public void ImportConfiguration()
        {
            OpenFileDialog saveFileDialog = new OpenFileDialog
            { Filter = "Text Files|*.xml" };
            var result = saveFileDialog.ShowDialog();
            if (result != true)
                return;
            var file = saveFileDialog.FileName;
            // Nothing here catches read or XML errors, so they reach the caller. A file with no
            // definitions adds nothing.
            ServerDefinitions definitions = DeserializeObject(file);
            foreach (ServerDefinition definition in definitions.LstServerDefinitions)
            {
                ServerNode serverNode = new ServerNode();
                serverNode.Name = definition.RedundancyPairName;
                serverNode.ConnectionMode = definition.ConnectionMode;
                serverNode.PrimaryServerName = definition.PrimaryServerName;
                serverNode.SecondaryServerName = definition.SecondaryServerName;
                LstServers.Add(serverNode);
                _httpServices.AddRedundantPair(definition.RedundancyPairName, definition.PrimaryServerName, definition.SecondaryServerName, definition.ConnectionMode);
            }

        }


        /// <summary>
        /// De-serializes object from the given file name.
        /// </summary>
        /// <param name="filename">XML file name.</param>
        /// <returns>Serverdefinitions</returns>    
        private ServerDefinitions DeserializeObject(string filename)
        {
            // FileMode.Open requires the file to exist. The stream is closed only after
            // deserialization succeeds.
            XmlSerializer ser = new XmlSerializer(typeof(ServerDefinitions));

            FileStream reader = new FileStream(filename, FileMode.Open); XmlReader xmlReader = XmlReader.Create(reader);

            ServerDefinitions sysConfiguration = (ServerDefinitions)ser.Deserialize(xmlReader);
            reader.Close();
            return sysConfiguration;
        }

        /// <summary>
        /// Asks the server to save, then shows the success message once the call returns, without
        /// checking any result.
        /// </summary>
        public void SaveConfiguration()
        {
            HttpServices.SaveConfiguration();
            MessageBox.Show("Jalvino Configuration has been saved successfully ", "Jalvino OPC RabbitMQ Configuration");
        }

        /// <summary>
        /// Each new tab is selected at once and gets a fresh TabItemData, whose constructor assigns
        /// the next counter-based subscription name.
        /// </summary>
        public void OnAddSubscriptionClick()
        {
            TabItem newTab = new TabItem();
            newTab.IsSelected = true;
            TabItemData tabItemData = new TabItemData();
            newTab.Content = tabItemData;
            TabItems.Add(newTab);
        }


        /// <summary>
        /// Deletes a tab's subscription on the server of the pair named by its first tag; an empty
        /// tab passes an empty server name. If the server reports failure, the user chooses whether
        /// the tab is removed from the window anyway.
        /// </summary>
        public void OnDeleteSubscription(TabItem tabItem)
        {
            string serverName = String.Empty;
            TabItemData item = tabItem.Content as TabItemData;
            if (item != null)
            {
                // The loop breaks after its first element, so only the first tag's pair name is
                // used.
                foreach (OPCTag opcItem in item.OpcItemsCollection)
                {
                    serverName = opcItem.RedundancyServerName;
                    break;
                }
                if (HttpServices.DeleteSubscription(serverName, item.SubscriptionName)) 
                {
                    TabItems.Remove(tabItem);
                }
                else
                {
                    if (MessageBox.Show("Failed to delete the subscription: " + item.SubscriptionName +
                        " Still would you like to remove this Tab from the user interface?", "Jalvino OPC RabbitMQ Configuration",
                        MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        TabItems.Remove(tabItem);
                    }
                }
            }
        }
    }

    /// <summary>
    /// One node of the browsed tag tree. It also carries the subscription settings that AddOpcItems
    /// stamps onto it before sending it to the server.
    /// </summary>
    public class OPCTag : BaseViewModel
    {
        private ObservableCollection<OPCTag> _children = new ObservableCollection<OPCTag>();
        private bool _isadded;

        /// <summary>
        /// New tags start unadded, with no property text, cleared date and column flags, and an
        /// empty child list.
        /// </summary>
        public OPCTag()
        {
            Property = null;

            Isstartdate = false;
            Issenddate = false;
            IsMatchColumn = false;

            Isadded = false;

            Children = new ObservableCollection<OPCTag>();
        }

        public string RedundancyServerName { get; set; }
        public string Name { get; set; }
        public string ItemPath { get; set; }
        public string Type { get; set; }

        public string Property { get; set; }
        /// <summary>
        /// Isadded raises change notification so the view can reflect it when AddOpcItems marks
        /// tags as accepted. Apart from Children and ImagePath, the other properties do not notify.
        /// </summary>
        public bool Isadded
        {
            get { return _isadded; }
            set
            {
                _isadded = value;
                OnPropertyChanged("Isadded");
            }
        }
        public bool Isstartdate { get; set; }
        public bool Issenddate { get; set; }
        public bool IsMatchColumn { get; set; }

        /// <summary>
        /// The raw item from the browse reply; AddOpcItems sends this object, not the OPCTag, to
        /// the server.
        /// </summary>
        public OPCItem OpcItem { get; set; }

        public string SubscriptionName { get; set; }
        public int SubscriptionInterval { get; set; }
        public string FirstBoolTag { get; set; }
        public string SecondBoolTag { get; set; }
        public bool Condition { get; set; }


        public ObservableCollection<OPCTag> Children
        {
            get { return _children; }
            set
            {
                _children = value;
                OnPropertyChanged("Children");
            }
        }

        private string _imagePath;
        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                _imagePath = value;
                OnPropertyChanged("ImagePath");
            }
        }


        /// <summary>
        /// Picks an icon URI from the type without regard to case. For example, "Folder" gives the
        /// folder icon and "Number" the tag icon, while any other type, such as "constant", gets
        /// the constant icon.
        /// </summary>
        public void Switchicon(string type)
        {
            if (type.ToLower() == "folder")
            {
                ImagePath = "pack://application:,,,/Images/Folder.bmp";
            }
            else if (type.ToLower() == "number" || type.ToLower() == "bool" || type.ToLower() == "time" || type.ToLower() == "string")
            {
                ImagePath = "pack://application:,,,/Images/Tag.bmp";
            }
            else
                ImagePath = "pack://application:,,,/Images/Constant.bmp";
        }
    }

    /// <summary>
    /// Settings of one subscription tab: its name, interval, target pair, collected tags and
    /// boolean tag condition. AddOpcItems copies them onto each new tag.
    /// </summary>
    public class TabItemData : BaseViewModel
    {
        /// <summary>
        /// Static and never decreased, so names keep climbing across all tabs. After two tabs are
        /// made and one is deleted, the next tab is still "Subscription 3".
        /// </summary>
        public static long _counter = 0;
        /// <summary>
        /// The default of 1000 is the lowest interval GetTagProperties accepts.
        /// </summary>
        private int _subscriptionInterval = 1000;
        private string _subscriptionName =string.Empty;
        private ServerNode _redundantServer;
        private ServerNode _currentSelectedRedundantPair = new ServerNode();
        private ObservableCollection<OPCTag> _opcItemsCollection;
        private int _itemsCount;
        private int _AddeditemsCount;
        private bool _isSubEnabled = true;
        private bool _isDelmenuItemEnabled;
        private string _FirstBoolTagItem = String.Empty;
        private string _SecondBoolTagItem = String.Empty;
        private bool _condition = true;

        public ServerNode CurrentSelectedRedundantPair
        {
            get { return _currentSelectedRedundantPair; }
            set
            {
                _currentSelectedRedundantPair = value;

                OnPropertyChanged("CurrentSelectedRedundantPair");
            }
        }

        /// <summary>
        /// Each construction advances the shared counter and names the tab from it, so the first
        /// tab in a process is "Subscription 1".
        /// </summary>
        public TabItemData()
        {
            _counter += 1;
            SubscriptionName = "Subscription " + _counter;
            _opcItemsCollection = new ObservableCollection<OPCTag>();

        }

        public bool IsAddedToDb { get; set; }

        public string SubscriptionName
        {
            get { return _subscriptionName; }
            set
            {
                _subscriptionName = value;
                OnPropertyChanged("SubscriptionName");
            }
        }
        public int SubscriptionInterval
        {
            get { return _subscriptionInterval; }
            set
            {
                _subscriptionInterval = value;
                OnPropertyChanged("SubscriptionInterval");
            }
        }

        public bool IsSubEnabled
        {
            get { return _isSubEnabled; }
            set
            {
                _isSubEnabled = value;
                OnPropertyChanged("IsSubEnabled");
            }
        }
        public bool IsDelmenuItemEnabled
        {
            get { return _isDelmenuItemEnabled; }
            set
            {
                _isDelmenuItemEnabled = value;
                OnPropertyChanged("IsDelmenuItemEnabled");
            }
        }
        public int AddedItemsCount
        {
            get { return _AddeditemsCount; }
            set
            {
                _AddeditemsCount = value;
                OnPropertyChanged("AddedItemsCount");
            }
        }

        public int ItemsCount
        {
            get { return _itemsCount; }
            set
            {
                _itemsCount = value;
                OnPropertyChanged("ItemsCount");
            }
        }
        public ServerNode RedundantServer
        {
            get { return _redundantServer; }
            set
            {
                _redundantServer = value;
                OnPropertyChanged("RedundantServer");
            }
        }

        /// <summary>
        /// GetTagProperties replaces this collection with a sorted copy, so views must bind to the
        /// property rather than hold the old instance.
        /// </summary>
        public ObservableCollection<OPCTag> OpcItemsCollection
        {
            get { return _opcItemsCollection; }
            set
            {
                _opcItemsCollection = value;
                OnPropertyChanged("OpcItemsCollection");
            }
        }

        public string FirstBoolTagItem
        {
            get
            {
                return _FirstBoolTagItem;
            }
            set
            {
                _FirstBoolTagItem = value;
                OnPropertyChanged("FirstBoolTagItem");
            }
        }
        public string SecondBoolTagItem
        {
            get
            {
                return _SecondBoolTagItem;
            }
            set
            {
                _SecondBoolTagItem = value;
                OnPropertyChanged("SecondBoolTagItem");
            }
        }
        public bool Condition
        {
            get
            {
                return _condition;
            }
            set
            {
                _condition = value;
                OnPropertyChanged("Condition");
            }
        }
    }


    /// <summary>
    /// Lists computers and their servers through the HttpConnection passed in. Browsing starts in
    /// the constructor and, being async void, finishes after the constructor has returned.
    /// </summary>
    public class SelectServerViewModel : BaseViewModel
    {
        private readonly HttpConnection _httpConection;

        public SelectServerViewModel(HttpConnection httpConnection)
        {
            _httpConection = httpConnection;
            BrowseComputers();
        }
        private string _selectedServer;

        public string SelectedServer
        {
            get
            {
                return _selectedServer;
            }
            set
            {
                _selectedServer = value;
                OnPropertyChanged("SelectedServer");
            }
        }

        private ObservableCollection<ComputerNode> _computersLst = new ObservableCollection<ComputerNode>();
        public ObservableCollection<ComputerNode> ComputersLst
        {
            get { return _computersLst; }
            set
            {
                _computersLst = value;
                OnPropertyChanged("ComputersLst");
            }
        }

        /// <summary>
        /// A reply with no servers leaves the computer's current list untouched; otherwise the list
        /// is cleared and refilled in reply order.
        /// </summary>
        public async void BrowseServers(ComputerNode computer)
        {
            try
            {
                List<string> serverPairList = await _httpConection.GetServers(computer.Name);
                if (serverPairList.Count == 0)
                    return;
                computer.LstServersNode.Clear();
                foreach (var address in serverPairList)
                {
                    computer.LstServersNode.Add(address);
                }
            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// A null reply keeps the existing list; otherwise the list is cleared and rebuilt with one
        /// ComputerNode per name returned.
        /// </summary>
        public async void BrowseComputers()
        {
            BrowseComputer computerList = await _httpConection.GetComputers();
            if (computerList != null)
            {
                ComputersLst.Clear();
                if (ComputersLst.Count == 0)
                {
                    foreach (string node in computerList.GetComputersResult)
                    {
                        ComputerNode computerNode = new ComputerNode();
                        computerNode.Name = node;
                        ComputersLst.Add(computerNode);
                    }
                }
            }

        }
    }
}
