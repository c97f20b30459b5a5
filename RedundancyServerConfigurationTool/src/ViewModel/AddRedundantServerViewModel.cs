/*
 * Provides the data for the redundant-pair window: a fixed list of connection modes, the computers
 * reported by the HttpConnection, the servers found on a chosen computer, and the names picked as
 * primary and secondary server. The constructor fills the mode list and starts the computer
 * lookup. The view later calls BrowseServers for a selected ComputerNode and sets the two server
 * names directly. Both lookups are async void, so callers cannot await them, and their results
 * arrive after the call returns.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Microsoft.Win32;

namespace RedundancyServerConfigurationTool.ViewModel {
    public class AddRedundantServerViewModel : BaseViewModel {

        HttpConnection _httpConnection;

        /// <summary>
        /// Starts collapsed; the view sets it to Visible only when a right-click lands outside
        /// every tree item.
        /// </summary>
        Visibility _AddComputerMenuItemVisibility = System.Windows.Visibility.Collapsed;
        public Visibility AddComputerMenuItemVisibility {
            get { return _AddComputerMenuItemVisibility; }
            set { _AddComputerMenuItemVisibility = value; OnPropertyChanged(nameof(AddComputerMenuItemVisibility)); }
        }
        ObservableCollection<ComputerNode> _computersLst = new ObservableCollection<ComputerNode>();
        public ObservableCollection<ComputerNode> ComputersLst {
            get { return _computersLst; }
            set { _computersLst = value; OnPropertyChanged(nameof(ComputersLst)); }
        }

        ObservableCollection<string> _connectionModeLst = new ObservableCollection<string>();
        public ObservableCollection<string> ConnectionModeLst {
            get { return _connectionModeLst; }
            set { _connectionModeLst = value; OnPropertyChanged(nameof(ConnectionModeLst)); }
        }

        string _PrimaryServerName = string.Empty;
        public string PrimaryServerName {
            get { return _PrimaryServerName; }
            set {
                _PrimaryServerName = value; OnPropertyChanged(nameof(PrimaryServerName));
            }
        }

        string _SecondaryServerName = string.Empty;
        public string SecondaryServerName {
            get { return _SecondaryServerName; }
            set {
                _SecondaryServerName = value; OnPropertyChanged(nameof(SecondaryServerName));
            }
        }


        public AddRedundantServerViewModel(HttpConnection httpConnection) {
            _httpConnection = httpConnection;
            string[] constr = new string[]{"HOT","COLD","WARM"};
            foreach(string s in constr) {              
                ConnectionModeLst.Add(s);
            } 
            // Not awaited, so the constructor returns while the request is pending, and the tree
            // fills when GetComputers completes.
            BrowseComputers();
        }
        public async void BrowseComputers() {
            // A null result leaves the current list as it is; otherwise the list is emptied and
            // rebuilt with one ComputerNode per returned name.
            BrowseComputer computers = await _httpConnection.GetComputers();
            if (computers != null) {
                ComputersLst.Clear();
                if (ComputersLst.Count == 0)
                {
                    foreach (var computer in computers.GetComputersResult)
                    {
                        ComputerNode cn = new ComputerNode();
                        cn.Name = computer;
                        ComputersLst.Add(cn);//Binding list of computers to tree view
                    }
                }
            }
        }



        /// <summary>
        /// Discover Servers in the selected systems
        /// </summary>
        /// <param name="computer"></param>
        public async void BrowseServers(ComputerNode computer)
        {
          
            try
            {
                // A null computer, a failing request or a null list all throw inside the try, and
                // the catch below ends the call without a message.
                List<string> servers = await _httpConnection.GetServers(computer.Name);
                // An empty result shows a hint and keeps the node's previous server list instead
                // of clearing it.
                if (servers.Count == 0)
                {
                    MessageBox.Show("No Servers found in " + computer.Name + ". Kindly check Core components Redistributable 3.0 is installed", "Jalvino OPC RabbitMQ Configuration");
                    return;
                }
                // Cleared before refilling so that browsing the same computer again does not
                // duplicate its children.
                computer.LstServersNode.Clear();
                foreach (var server in servers)
                {
                    computer.LstServersNode.Add(server);//Binding servers to tree view
                }
            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
