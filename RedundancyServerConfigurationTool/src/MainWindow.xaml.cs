/*
 * Code-behind for the main configuration window. It connects WPF events from a tree of redundant
 * server pairs and their OPC tags, a tab control of subscriptions and two data grids to one
 * MainViewModel, which is also the window's DataContext. A pair is created through a modal
 * AddRedundantServer dialog. When that dialog closes, its Closing handler checks the name,
 * registers the pair through the view model's HttpServices and adds a ServerNode to LstServers.
 * Tags browsed under a connected pair are dragged from the tree onto a subscription grid, which
 * copies them into the selected tab's TabItemData. Add_Click then passes them to the view model,
 * and the Delete key groups the added ones by pair and subscription before asking the view model
 * to remove them. Most handlers read RedundancyPair_trv.SelectedItem or the view model's
 * CurrentSelectedTabItem, so what they do depends on the selection at the moment of the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RedundancyServerConfigurationTool.ViewModel;
using RedundancyServerConfigurationTool.Views;
using System.Windows.Input;
using System.ServiceProcess;
using System.Configuration;
using System.ComponentModel;
using DataContractDefinition;
using Newtonsoft.Json;
using System.Net.Http;

namespace RedundancyServerConfigurationTool
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// One view model shared by every handler in the window; because it is also the
        /// DataContext, the XAML bindings and these handlers see the same LstServers, TabItems and
        /// menu visibility values.
        /// </summary>
        private MainViewModel _viewModel;
        private int _counter;

        #region Constructor

        public MainWindow()
        {
            InitializeComponent();
            _viewModel = new MainViewModel();
            // DataContext is set after InitializeComponent, so the bindings declared in XAML
            // resolve against this view model once the window is built.
            this.DataContext = _viewModel;
            // The first subscription step is deferred to Loaded, so it runs after the visual tree
            // and the tab control exist rather than inside the constructor.
            this.Loaded += MainWindow_Loaded;
        }

        /// <summary>
        /// Runs the same view model step as the add-subscription button, so the window starts in
        /// the state one click of that button would give.
        /// </summary>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            _viewModel.OnAddSubscriptionClick();
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// The dialog only collects input; the pair is validated and registered in Rserver_Closing,
        /// which runs when the dialog is closing and can keep it open by cancelling.
        /// </summary>
        private void AddServer_Click(object sender, RoutedEventArgs e)
        {
            AddRedundantServer addRedundantSession = new AddRedundantServer(_viewModel.HttpServices);
            // The Closing handler must be attached before ShowDialog, because ShowDialog blocks
            // until the dialog has closed.
            addRedundantSession.Closing += Rserver_Closing;
            addRedundantSession.ShowDialog();
        }

        /// <summary>
        /// To add serverItems in ListServer using AddRedundantServerView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void Rserver_Closing(object sender, CancelEventArgs e)
        {

            // With a blank or whitespace pair name nothing is checked or added, and the dialog
            // closes normally.
            if (!string.IsNullOrWhiteSpace((sender as AddRedundantServer).RedundantPairName))
            {
                // Names are compared with ==, so the check is case-sensitive: "Line1" and "line1"
                // count as different pairs. On a match, e.Cancel keeps the dialog open so the user
                // can choose another name.
                var server = _viewModel.LstServers.Where(i => i.Name == (sender as AddRedundantServer).RedundantPairName).FirstOrDefault();
                if (server != null)
                {
                    MessageBox.Show("Channel name is already exists. Please use different name", "Jalvino OPC RabbitMQ Configuration");
                    e.Cancel = true;
                    return;
                }
                // The node is built from the dialog's values before the service call, but it is
                // added to LstServers only after AddRedundantPair returns true.
                var currentServer = new ServerNode();

                currentServer.Name = (sender as AddRedundantServer).RedundantPairName;
                currentServer.ConnectionMode = (sender as AddRedundantServer).ConnectionMode; 
                currentServer.PrimaryServerName = (sender as AddRedundantServer).ViewModel.PrimaryServerName;
                currentServer.SecondaryServerName = (sender as AddRedundantServer).ViewModel.SecondaryServerName;

                // The service is asked first; on false LstServers stays unchanged and the close is
                // cancelled, so the user can retry from the same dialog.
                if (_viewModel.HttpServices.AddRedundantPair(currentServer.Name, currentServer.PrimaryServerName, currentServer.SecondaryServerName, currentServer.ConnectionMode))
                {
                    _viewModel.LstServers.Add(currentServer);
                }
                else
                {
                    MessageBox.Show("Failed to add or create the Channel. Please check whether service is running. Otherwise use different name and try again", "Jalvino OPC RabbitMQ Configuration");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// To remove serverItems from ListServer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveRedundantPair_Click(object sender, RoutedEventArgs e)
        {
            // Only a selected ServerNode is removed; a selected tag or an empty selection does
            // nothing.
            if (RedundancyPair_trv.SelectedItem != null && RedundancyPair_trv.SelectedItem is ServerNode)
            {
                ServerNode node = RedundancyPair_trv.SelectedItem as ServerNode;
                // The node leaves LstServers only when the view model reports the removal
                // succeeded, so the tree keeps a pair the service still holds.
                if (_viewModel.RemoveRedundantServer(node.Name))
                {
                    _viewModel.LstServers.Remove(node);
                    // After a removal the server menu items are made visible again, the same state
                    // SelectedItemChanged shows for a pair that is not connected.
                    _viewModel.MenuItemsForServer = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// To Exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            // Close raises the window's Closing event, so any Closing handler still runs after
            // this confirmation and can cancel the close.
            if (MessageBox.Show("Are you sure. Do you want to close this window?", 
                "Jalvino OPC RabbitMQ Configuration", System.Windows.MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// To browse Tags from Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Browse(object sender, MouseButtonEventArgs e)
        {
            // A selected ServerNode is browsed from its root tags, and only when it is connected;
            // a selected OPCTag is browsed one level below that tag. Any exception ends the
            // handler without a message.
            try
            {
                if (RedundancyPair_trv.SelectedItem is ServerNode)
                {
                    ServerNode serverNode = RedundancyPair_trv.SelectedItem as ServerNode;
                    if (serverNode != null)
                    {
                        // A disconnected pair shows a message and returns before any browse call
                        // reaches the view model.
                        if (!serverNode.IsConnected)
                        {
                            MessageBox.Show("OPC Server not connected. Please connect the server and try again to Browse the Tags",
                                "Jalvino OPC RabbitMQ Configuration");
                            return;
                        }

                        if (RedundancyPair_trv.SelectedItem is ServerNode)
                        {
                            ServerNode serverInfo = RedundancyPair_trv.SelectedItem as ServerNode;
                            if (serverInfo != null)
                            {
                                // Root-level browse for the selected pair; the tags it produces
                                // become the tree items that the OPCTag branches below and the
                                // drag-drop code work with.
                                _viewModel.BrowseRootTags(serverInfo, 1);
                            }

                        }
                        else if (RedundancyPair_trv.SelectedItem is OPCTag) //if an OPC Item is selected, browse next level
                        {
                            OPCTag tag = RedundancyPair_trv.SelectedItem as OPCTag;
                            _viewModel.BrowseTags(tag, 1);
                        }
                    }
                }
                else if (RedundancyPair_trv.SelectedItem is OPCTag) //if an OPC Item is selected, browse next level
                {
                    // A tag selection skips the connection check that the ServerNode branch makes.
                    OPCTag tag = RedundancyPair_trv.SelectedItem as OPCTag;
                    _viewModel.BrowseTags(tag, 1);
                }
            }
            catch (Exception ex)
            {

            }
        }

      

        /// <summary>
        /// The as-cast gives null for a tag or an empty selection, so only a selected pair is
        /// connected; an exception from Connect is caught with no message.
        /// </summary>
        private void ConnectServer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ServerNode serverNode = RedundancyPair_trv.SelectedItem as ServerNode;
                if (serverNode != null)
                {
                    _viewModel.Connect(serverNode);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same view model call as the one made on Loaded, so each click adds another subscription
        /// in the same way the first one was made.
        /// </summary>
        private void OnAddSubscriptionClick(object sender, RoutedEventArgs e)
        {
            _viewModel.OnAddSubscriptionClick();
        }

        /// <summary>
        /// Needs a selected tab whose content is TabItemData with SubscriptionInterval of at least
        /// 1000. For example, 500 shows the interval message and 1000 passes. A null tab or content
        /// shows the missing-subscription message, and both cases return before anything is added.
        /// </summary>
        private void Add_Click(object sender, RoutedEventArgs e)
        {
            var subscription = _viewModel.CurrentSelectedTabItem?.Content as TabItemData;
            if (subscription != null && subscription.SubscriptionInterval >= 1000)
            {
                // The delete menu item for the subscription is disabled before its items are
                // handed to the view model.
                subscription.IsDelmenuItemEnabled = false;
            }
            else
            {
                if (subscription == null)
                {
                    MessageBox.Show("Atleast one Subscription Tab must be created", "Jalvino OPC RabbitMQ Configuration");
                    return;
                }
                else
                {
                    MessageBox.Show("Invalid subscription interval. It should be greater than or equal to 1000 !", "Jalvino OPC RabbitMQ Configuration");
                    return;
                }
            }

            // AddOpcItems gets no arguments, so it works from the view model's own state.
            // AddedItemsCount is then recounted from the Isadded flags, so the tab shows whichever
            // items that call marked as added.
            _viewModel.AddOpcItems();
            subscription.AddedItemsCount = subscription.OpcItemsCollection.Where(i => i.Isadded).ToList().Count;

        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event that bubbles up from selectors inside tab
            // content, such as the condition ComboBox. Checking e.Source keeps those from
            // replacing the current tab.
            if (e.Source is TabControl)
            {
                var tc = e.Source as TabControl;
                if (tc != null)
                {
                    // The as-cast yields null when the selected item is not a TabItem container,
                    // and CurrentSelectedTabItem then becomes null, which Add_Click reports as a
                    // missing subscription.
                    var tabitem = tc.SelectedItem as TabItem;
                    _viewModel.CurrentSelectedTabItem = tabitem;
                }
            }
        }

        private void OnDeleteSubClick(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Do you want delete this subscription now?", "Jalvino OPC RabbitMQ Configuration",
                MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // ContainerFromElement finds the TabItem that holds the clicked button, so the tab
                // whose delete button was pressed is removed even if another tab is selected.
                var tabItem = (TabItem)TabControl.ContainerFromElement((Button)sender);

                _viewModel.OnDeleteSubscription(tabItem);
            }
        }

        private void OPCItemsGrid_Drop(object sender, DragEventArgs e)
        {
            #region check for suitable conditions

            // The tab is read from the TabControl at drop time instead of relying on the value
            // kept by TabControl_SelectionChanged.
            _viewModel.CurrentSelectedTabItem = TabControl.SelectedItem as TabItem;

            if (_viewModel.CurrentSelectedTabItem != null)
            {
                var subInfo = _viewModel.CurrentSelectedTabItem.Content as TabItemData;
                if (subInfo != null)
                {
                    // IsSubEnabled follows the interval: it is false once the interval is 1000 or
                    // more and true below that. This update happens even when nothing is dropped.
                    if (subInfo.SubscriptionInterval >= 1000)
                    {
                        subInfo.IsSubEnabled = false;
                    }
                    else
                    {
                        subInfo.IsSubEnabled = true;
                    }

                    // With no tree selection the drop ends here, after IsSubEnabled has been
                    // updated.
                    if (RedundancyPair_trv.SelectedItem == null) return;

                    var currentSub = _viewModel.CurrentSelectedTabItem.Content as TabItemData;
                    currentSub.IsDelmenuItemEnabled = true;

                    // The name check runs only when there is more than one tab. It rejects a drop
                    // into an empty tab whose name matches a tab that already has items. For
                    // example, tabs "A" with 3 items and a new "A" with 0: a drop into the new one
                    // shows the message. The current tab never matches itself, because its count
                    // of 0 fails the non-empty test.
                    foreach (TabItem item in _viewModel.TabItems)
                    {
                        if (_viewModel.TabItems.Count > 1)
                        {
                            var compareSub = item.Content as TabItemData;
                            if (currentSub != null && compareSub != null && currentSub.OpcItemsCollection.Count == 0 && compareSub.SubscriptionName == currentSub.SubscriptionName && compareSub.OpcItemsCollection.Count != 0)
                            {

                                MessageBox.Show(currentSub.SubscriptionName + "already exists with same name.", "Jalvino OPC RabbitMQ Configuration");

                                subInfo.IsSubEnabled = true;
                                return;
                            }
                        }
                    }


                    //add opcitem
                    var opcitems = (RedundancyPair_trv.SelectedItem) as OPCTag;
                    // The drag payload is not read; the dropped tag is taken from the tree's
                    // current selection.
                    if (opcitems != null)
                    {
                        // Dropped tags keep the pair they were browsed from, which need not be
                        // the pair last selected in the tree.
                        subInfo.RedundantServer = _viewModel.LstServers.Where(i => i.Name == opcitems.RedundancyServerName).FirstOrDefault();
                        // The whole drop is skipped when the tab already holds an item with the
                        // same Name, children included. For example, a second tag named "Temp"
                        // from another path adds nothing.
                        if (subInfo.OpcItemsCollection.Where(i => i.Name == opcitems.Name).FirstOrDefault() == null)
                        {
                            // ToLower makes the folder test case-insensitive: a folder is never
                            // added itself, but its children still are.
                            if (opcitems.Type.ToLower() != "folder" && !subInfo.OpcItemsCollection.Contains(opcitems))
                            {
                                // A new OPCTag is added rather than the tree node, so the grid
                                // item carries this tab's subscription name and interval and
                                // starts with Isadded false until Add_Click sends it.
                                var opcItem = new OPCTag();
                                opcItem.RedundancyServerName = opcitems.RedundancyServerName;
                                opcItem.Name = opcitems.Name;
                                opcItem.ItemPath = opcitems.ItemPath;
                                opcItem.OpcItem = opcitems.OpcItem;
                                opcItem.SubscriptionName = subInfo.SubscriptionName;
                                opcItem.SubscriptionInterval = subInfo.SubscriptionInterval;
                                opcItem.Type = opcitems.Type;
                                opcItem.Isadded = false;
                                subInfo.OpcItemsCollection.Add(opcItem);


                            }

                            // The children are added as copies, so each tab keeps its own
                            // subscription name and interval. Only one level of children is
                            // walked, so deeper folders add nothing.
                            foreach (var item in opcitems.Children)
                            {
                                // Children are skipped when an item with the same ItemPath and
                                // pair name is already in the tab, so dropping the same folder
                                // twice adds its children once.
                                if (!subInfo.OpcItemsCollection.Any(i => i.ItemPath == item.ItemPath && i.RedundancyServerName == subInfo.RedundantServer.Name))
                                {
                                    var opcItem = new OPCTag();
                                    opcItem.Name = item.Name;
                                    opcItem.ItemPath = item.ItemPath;
                                    opcItem.OpcItem = item.OpcItem;
                                    opcItem.Type = item.Type;
                                    opcItem.Isadded = false;
                                    opcItem.RedundancyServerName = subInfo.RedundantServer.Name;
                                    opcItem.SubscriptionName = subInfo.SubscriptionName;
                                    opcItem.SubscriptionInterval = subInfo.SubscriptionInterval;
                                    subInfo.OpcItemsCollection.Add(opcItem);
                                }
                            }

                            // Both counts are refreshed. Dropped items start with Isadded false,
                            // so the drop raises ItemsCount but leaves AddedItemsCount as it was.
                            subInfo.ItemsCount = subInfo.OpcItemsCollection.Count;
                            subInfo.AddedItemsCount = subInfo.OpcItemsCollection.Where(i => i.Isadded).ToList().Count;
                        }
                    }
                }

                #endregion check for suitable conditions

            }
        }

        private void OnTreeViewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A drag starts on any mouse move with the left button held over the tree.
                // SelectedValue is the payload, though OPCItemsGrid_Drop reads the tree selection
                // directly.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    DragDrop.DoDragDrop(RedundancyPair_trv, RedundancyPair_trv.SelectedValue, DragDropEffects.Move);
                }
            }
            catch(Exception ex)
            {
                // Only an exception whose message is exactly "BadConnectionClosed" gets the
                // not-responding error; any other exception from the drag is ignored.
                if (ex.Message == "BadConnectionClosed")
                {
                    MessageBox.Show("Server is not Responding...", "Jalvino OPC RabbitMQ Configuration", 
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void DisConnectServer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (RedundancyPair_trv.SelectedItem is ServerNode)
                {
                    ServerNode serverNode = RedundancyPair_trv.SelectedItem as ServerNode;
                    // Both the node and its name are passed; on success the menus switch back to
                    // the connect state, the reverse of what SelectedItemChanged shows for a
                    // connected pair.
                    if (_viewModel.Disconnect(serverNode, serverNode.Name))
                    {
                        MessageBox.Show("OPC Server Disconnected", "Jalvino OPC RabbitMQ Configuration");
                        _viewModel.MenuItemsForServer = Visibility.Visible;
                        _viewModel.MenuItemsForDisconnectServer = Visibility.Collapsed;
                    }
                    else
                    {
                        MessageBox.Show("Failed to disconnect OPC Server", "Jalvino OPC RabbitMQ Configuration");
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void RedundancyPair_trv_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Keeps CurrentSelectedRedundantPair and the two menu visibilities in step with the
            // tree; selecting a tag changes none of them.
            if (RedundancyPair_trv.SelectedItem is ServerNode)
            {
                ServerNode serverNode = RedundancyPair_trv.SelectedItem as ServerNode;
                _viewModel.CurrentSelectedRedundantPair = serverNode;
                if (serverNode != null)
                {
                    // A connected pair shows the disconnect menu and hides the server menu; a
                    // disconnected pair shows the opposite.
                    if (serverNode.IsConnected)
                    {
                        _viewModel.MenuItemsForServer = Visibility.Collapsed;
                        _viewModel.MenuItemsForDisconnectServer = Visibility.Visible;
                    }
                    else
                    {
                        _viewModel.MenuItemsForServer = Visibility.Visible;
                        _viewModel.MenuItemsForDisconnectServer = Visibility.Collapsed;
                    }
                }
                // The trigger list is replaced by the selected pair's own TriggerDefinitions, so
                // the trigger grid shows that pair's triggers.
                _viewModel.TriggerDefinitions = serverNode.TriggerDefinitions;
            }
        }

        /// <summary>
        /// Start, stop and restart all pass the same Windows service name to the view model, so the
        /// three strings must stay identical to reach one service.
        /// </summary>
        private void StartService_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.StartService("Jalvino OPC Classic Client");
        }

        private void StopService_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.StopService("Jalvino OPC Classic Client");
        }

        private void RestartService_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RestartService("Jalvino OPC Classic Client");
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only Yes lets the window close; any other answer sets e.Cancel and keeps it open.
            if (MessageBox.Show("Are you sure, Do you want close an application window now?",
                "Jalvino OPC RabbitMQ Configuration", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                e.Cancel = false;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// The node's mode is set before the view model call, and nothing here restores it
        /// afterward, so the tree shows "HOT" whatever ChangeFailOverMode does.
        /// </summary>
        private void ChangeConnectionMode_HOT_Click(object sender, RoutedEventArgs e)
        {
            if (RedundancyPair_trv.SelectedItem is ServerNode)
            {
                ServerNode node = RedundancyPair_trv.SelectedItem as ServerNode;
                node.ConnectionMode = "HOT";
                _viewModel.ChangeFailOverMode(node.ConnectionMode, node.Name);
            }
        }

        /// <summary>
        /// Same pattern as the HOT handler: the mode is set locally first, then the pair name and
        /// "WARM" go to the view model.
        /// </summary>
        private void ChangeConnectionMode_WARM_Click(object sender, RoutedEventArgs e)
        {
            if (RedundancyPair_trv.SelectedItem is ServerNode)
            {
                ServerNode node = RedundancyPair_trv.SelectedItem as ServerNode;
                node.ConnectionMode = "WARM";
                _viewModel.ChangeFailOverMode(node.ConnectionMode, node.Name);
            }
        }

        /// <summary>
        /// Same pattern with "COLD": the local mode is set first, then the view model is told.
        /// </summary>
        private void ChangeConnectionMode_COLD_Click(object sender, RoutedEventArgs e)
        {
            if (RedundancyPair_trv.SelectedItem is ServerNode)
            {
                ServerNode node = RedundancyPair_trv.SelectedItem as ServerNode;
                node.ConnectionMode = "COLD";
                _viewModel.ChangeFailOverMode(node.ConnectionMode, node.Name);
            }
        }

        private void OPCItemsGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                DataGrid dataGrid = sender as DataGrid;

                // Maps pair name to subscription name to items, so RemoveOpcItems is called once
                // per pair and subscription. For example, two added items from pair P,
                // subscription S and one from pair Q, subscription S give two calls: (P, S, 2
                // items) and (Q, S, 1 item).
                Dictionary<string, Dictionary<string, List<OPCItem>>> redunaantServerWiseItems = new Dictionary<string, Dictionary<string, List<OPCItem>>>();
                // The selected tab's content is read here, before the selection count is checked.
                var subInfo = (TabControl.SelectedItem as TabItem).Content as TabItemData;
                List<OPCTag> deletedOpcTags = new List<OPCTag>();
                if (subInfo != null)
                {
                    // With nothing selected in the grid the handler returns before asking for
                    // confirmation.
                    if (dataGrid.SelectedItems.Count <= 0)
                        return;

                    if (MessageBox.Show("Are you sure, do you want to delete the selected items", "OPC RabbitMQ", MessageBoxButton.YesNo)
                        == MessageBoxResult.Yes)
                    {
                        foreach (var selectedItems in dataGrid.SelectedItems)
                        {
                            // Every selected tag is queued for local removal, but only those with
                            // Isadded set are also grouped for the view model. Items that were
                            // never added exist only in the grid.
                            deletedOpcTags.Add(selectedItems as OPCTag);
                            if ((selectedItems as OPCTag).Isadded)
                            {
                                // The three branches build the same OPCItem from the tag's path,
                                // name, type, bool tags and condition; they differ only in whether
                                // the pair entry and the subscription list already exist.
                                if (redunaantServerWiseItems.ContainsKey((selectedItems as OPCTag).RedundancyServerName))
                                {
                                    var subitms = redunaantServerWiseItems[(selectedItems as OPCTag).RedundancyServerName];
                                    if (subitms.ContainsKey((selectedItems as OPCTag).SubscriptionName))
                                    {
                                        var itemslst = subitms[(selectedItems as OPCTag).SubscriptionName];
                                        OPCItem item = new OPCItem();
                                        item.itemPath = (selectedItems as OPCTag).ItemPath;
                                        item.name = (selectedItems as OPCTag).Name;
                                        item.type = (selectedItems as OPCTag).Type;
                                        item.FirstBoolTag = (selectedItems as OPCTag).FirstBoolTag;
                                        item.SecondBoolTag = (selectedItems as OPCTag).SecondBoolTag;
                                        item.Condition = (selectedItems as OPCTag).Condition;
                                        itemslst.Add(item);
                                    }
                                    else
                                    {
                                        List<OPCItem> itemslst = new List<OPCItem>();
                                        OPCItem item = new OPCItem();
                                        item.itemPath = (selectedItems as OPCTag).ItemPath;
                                        item.name = (selectedItems as OPCTag).Name;
                                        item.type = (selectedItems as OPCTag).Type;
                                        item.FirstBoolTag = (selectedItems as OPCTag).FirstBoolTag;
                                        item.SecondBoolTag = (selectedItems as OPCTag).SecondBoolTag;
                                        item.Condition = (selectedItems as OPCTag).Condition;
                                        itemslst.Add(item);
                                        subitms[(selectedItems as OPCTag).SubscriptionName] = itemslst;
                                       
                                    }
                                }
                                else
                                {
                                    Dictionary<string, List<OPCItem>> subitms = new Dictionary<string, List<OPCItem>>();
                                    List<OPCItem> itemslst = new List<OPCItem>();
                                    OPCItem item = new OPCItem();
                                    item.itemPath = (selectedItems as OPCTag).ItemPath;
                                    item.name = (selectedItems as OPCTag).Name;
                                    item.type = (selectedItems as OPCTag).Type;
                                    item.FirstBoolTag = (selectedItems as OPCTag).FirstBoolTag;
                                    item.SecondBoolTag = (selectedItems as OPCTag).SecondBoolTag;
                                    item.Condition = (selectedItems as OPCTag).Condition;
                                    itemslst.Add(item);
                                    subitms[(selectedItems as OPCTag).SubscriptionName] = itemslst;
                                    redunaantServerWiseItems[(selectedItems as OPCTag).RedundancyServerName] = subitms;
                                }
                            }
                        }


                        // Grouped removals go to the view model before the grid is changed, one
                        // call per pair and subscription pair of keys.
                        foreach (var reduServkey in redunaantServerWiseItems.Keys)
                        {
                            var items = redunaantServerWiseItems[reduServkey];
                            foreach (var subName in items.Keys)
                            {
                                _viewModel.RemoveOpcItems(reduServkey, subName, items[subName]);
                            }
                        }
                        // The local removal does not depend on the view model calls, so every
                        // selected row leaves the grid once the user confirms.
                        foreach (var item in deletedOpcTags)
                        {
                            subInfo.OpcItemsCollection.Remove(item);
                        }
                        // Both counts are recounted from the remaining items, so AddedItemsCount
                        // drops only by the removed items that had Isadded set.
                        subInfo.ItemsCount = subInfo.OpcItemsCollection.Count;
                        subInfo.AddedItemsCount = subInfo.OpcItemsCollection.Where(i => i.Isadded).ToList().Count;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the selected tree tag's ItemPath in the current tab's FirstBoolTagItem; nothing
        /// happens if a pair is selected or no tab is current.
        /// </summary>
        private void SetAsFirstBoolTag(object sender, RoutedEventArgs e)
        {
            if (RedundancyPair_trv.SelectedItem is OPCTag)
            {
                OPCTag tag = RedundancyPair_trv.SelectedItem as OPCTag;
                if (_viewModel.CurrentSelectedTabItem != null)
                {
                    (_viewModel.CurrentSelectedTabItem.Content as TabItemData).FirstBoolTagItem = tag.ItemPath;
                }
            }
        }

        /// <summary>
        /// Same as SetAsFirstBoolTag, but fills SecondBoolTagItem.
        /// </summary>
        private void SetAsSecondBoolTag(object sender, RoutedEventArgs e)
        {
            if (RedundancyPair_trv.SelectedItem is OPCTag)
            {
                OPCTag tag = RedundancyPair_trv.SelectedItem as OPCTag;
                if (_viewModel.CurrentSelectedTabItem != null)
                {
                    (_viewModel.CurrentSelectedTabItem.Content as TabItemData).SecondBoolTagItem = tag.ItemPath;
                }
            }
        }

        private void Image_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void Save_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Saving is triggered on mouse down and needs no selection; the view model works from
            // its own state.
            _viewModel.SaveConfiguration();
        }

        private void ConditionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_viewModel.CurrentSelectedTabItem != null)
            {
                var tabData = _viewModel.CurrentSelectedTabItem.Content as TabItemData;
                if (tabData != null)
                {
                    // Index 0 sets Condition to true; any other index, including -1 when nothing
                    // is selected, sets it to false.
                    tabData.Condition = (sender as ComboBox).SelectedIndex == 0 ? true : false;
                }
            }
        }

        private void TriggerdataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Delete && TriggerDataGrid.SelectedItems != null)
            {
                // Each selected TriggerDefinition is passed to the view model one at a time for
                // removal.
                foreach (TriggerDefinition triggerDef in TriggerDataGrid.SelectedItems)
                {
                    _viewModel.RemoveTrigger(triggerDef);
                }
            }
        }

        private void TriggerTag_Click(object sender, RoutedEventArgs e)
        {
            if (RedundancyPair_trv.SelectedItem is OPCTag)
            {
                OPCTag tag = RedundancyPair_trv.SelectedItem as OPCTag;
                // The dialog gets the tag's name and path; its result is read in
                // TriggerView_Closing when the dialog closes.
                TriggerView triggerView = new TriggerView(tag.Name, tag.ItemPath);
                triggerView.Closing += TriggerView_Closing;
                triggerView.ShowDialog();
            }
        }

        private void TriggerView_Closing(object sender, CancelEventArgs e)
        {
            TriggerView triggerView = sender as TriggerView;
            // Triggers are added only when the dialog reports IsApplied and a tag is still
            // selected in the tree, which is read again at close time.
            if(triggerView.IsApplied && (RedundancyPair_trv.SelectedItem is OPCTag))
            {
                OPCTag tag = RedundancyPair_trv.SelectedItem as OPCTag;
                // The type and condition go over as the combo boxes' selected indexes and the
                // threshold as raw text; no parsing or range check happens here.
                _viewModel.AddTriggers(tag.RedundancyServerName, tag.Name, tag.ItemPath, triggerView.TriggerTypeBox.SelectedIndex, triggerView.TriggerConditionBox.SelectedIndex, triggerView.ThresholdTxtBox.Text);
            }
        }

        private void UpdateDT_Click(object sender, RoutedEventArgs e)
        {
            // Refreshes tag properties through the view model with no arguments, so it uses the
            // view model's current selection state.
            _viewModel.GetTagProperties();
        }

        #endregion Events
    }
}
