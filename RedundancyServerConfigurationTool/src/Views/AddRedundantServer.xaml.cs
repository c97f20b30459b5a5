/*
 * Window for defining a redundant server pair. Through its view model it lets the user browse
 * computers and their servers in a tree, pick primary and secondary servers, and add computers
 * through the AddComputer dialog. On a valid OK it exposes RedundantPairName and ConnectionMode to
 * the caller, while the Cancel and Close buttons set RedundantPairName to null to signal that
 * nothing was accepted.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RedundancyServerConfigurationTool.ViewModel;
using System.Windows.Media;

namespace RedundancyServerConfigurationTool.Views {
    public partial class AddRedundantServer : Window {

        /// <summary>
        /// Null until OK passes validation, and reset to null by Cancel or Close.
        /// </summary>
        public string RedundantPairName;
        public string ConnectionMode;

        public AddRedundantServerViewModel ViewModel { get; set; }

        private HttpConnection _httpConnection { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public AddRedundantServer(HttpConnection httpConnection)

        {
            ViewModel = new AddRedundantServerViewModel(httpConnection);
            _httpConnection = httpConnection;
            InitializeComponent();
            this.DataContext = ViewModel;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e) {
            RedundantPairName = null;
            Close();
        }

        private void OK_Click(object sender, RoutedEventArgs e) {
            // Requires a name, a primary server and a failover mode; the secondary server is
            // optional.
            if (NameText.Text != string.Empty && PrimaryServer.Text != string.Empty && FailOver.SelectedItem != null) {
                // Compared case-insensitively, so "Srv.A" and "srv.a" count as the same server; an
                // empty secondary skips this check.
                if (!string.IsNullOrWhiteSpace(ServerUrlText.Text) && PrimaryServer.Text.ToLower() == ServerUrlText.Text.ToLower()) {
                    MessageBox.Show("Primary and Secondary OPC Server are same. Either one server should be selected from different computer.", "Jalvino OPC RabbitMQ Configuration");
                    return;
                }
                RedundantPairName = NameText.Text;
                ConnectionMode = FailOver.SelectedItem.ToString();

                Close();
            }else
            MessageBox.Show("Please configure mandatory details.", "Jalvino OPC RabbitMQ Configuration");
        }

        /// <summary>
        /// A right-click on a tree item focuses it and marks the event handled; a right-click
        /// anywhere else reveals the add-computer menu item.
        /// </summary>
        private void OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e) {
            var tvi = VisualUpwardSearch(e.OriginalSource as DependencyObject);
            if (tvi != null) {
                tvi.Focus();
                e.Handled = true;
                ViewModel.AddComputerMenuItemVisibility = Visibility.Collapsed;
            }else {
                ViewModel.AddComputerMenuItemVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Walks up the visual parents from the clicked element until it finds a TreeViewItem, and
        /// returns null once it passes the root.
        /// </summary>
        static TreeViewItem VisualUpwardSearch(DependencyObject source) {
            while (source != null && !(source is TreeViewItem))
                source = VisualTreeHelper.GetParent(source);
            return source as TreeViewItem;
        }

        private void Close_Click(object sender, RoutedEventArgs e) {
            RedundantPairName = null;
            Close();
        }

        private void AddComputerButton_Click(object sender, RoutedEventArgs e) {
            AddComputer addComputer = new AddComputer();
            addComputer.Closing += Addcomputer_Closing;
            addComputer.Owner = this;
            addComputer.ShowDialog();
        }

        /// <summary>
        /// Runs however the dialog closes, whether by Apply, Cancel or Close; only an applied name
        /// changes the list.
        /// </summary>
        private void Addcomputer_Closing(object sender, CancelEventArgs e) {
            AddComputer addcomputer = sender as AddComputer;
            if (addcomputer != null && addcomputer.IsApplied) {
                ComputerNode node = new ComputerNode();
                node.Name = addcomputer.Computername;
                // Matching is exact and case-sensitive. A duplicate is removed and replaced by a
                // new node, so the entered computer always ends up first.
                var existingnode = ViewModel.ComputersLst.Where(i => i.Name == addcomputer.Computername).FirstOrDefault();
                if (existingnode == null) ViewModel.ComputersLst.Insert(0, node);
                else {
                    ViewModel.ComputersLst.Remove(existingnode);
                    ViewModel.ComputersLst.Insert(0, node);
                }
            }
        }

        /// <summary>
        /// Only computer nodes start a server lookup; a server entry selected here returns early.
        /// </summary>
        private void BrowseServers_Click(object sender, MouseButtonEventArgs e) {
            ComputerNode node = Computerlst.SelectedItem as ComputerNode;
            if (node == null) {
                return;
            }
            ViewModel.BrowseServers(node);
        }

        /// <summary>
        /// Server entries are plain strings in the tree, so only a string selection can become the
        /// primary name.
        /// </summary>
        private void SetPrimary_Click(object sender, RoutedEventArgs e) {
            if (Computerlst.SelectedItem != null && Computerlst.SelectedItem is string)
                ViewModel.PrimaryServerName = Computerlst.SelectedItem as string;
        }

        /// <summary>
        /// The same rule applies to the secondary server name.
        /// </summary>
        private void SetSecondary_Click(object sender, RoutedEventArgs e) {
            if (Computerlst.SelectedItem != null && Computerlst.SelectedItem is string)
                ViewModel.SecondaryServerName = Computerlst.SelectedItem as string;
        }
    }
}
