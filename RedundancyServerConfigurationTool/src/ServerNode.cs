/*
 * Bindable entry for one server setup: a name, primary and secondary server names, a connection
 * mode, its OPC tags and its trigger definitions. Children, TriggerDefinitions and IsConnected
 * raise PropertyChanged through BaseViewModel whenever they are assigned. The four string
 * properties do not notify, so a view shows changes to them only after it rebinds.
 */
using RedundancyServerConfigurationTool.ViewModel;
using System.Collections.ObjectModel;
using DataContractDefinition;

namespace RedundancyServerConfigurationTool
{
    public class ServerNode : BaseViewModel
    {
        public string Name { get; set; }
        public string PrimaryServerName { get; set; }
        public string SecondaryServerName { get; set; }
        public string ConnectionMode { get; set; }
        private ObservableCollection<OPCTag> _children;
        public ObservableCollection<OPCTag> Children
        {
            get
            {
                return _children;
            }
            set
            {
                _children = value;
                OnPropertyChanged("Children");
            }
        }

        private ObservableCollection<TriggerDefinition> _TriggerDefinitions;
        public ObservableCollection<TriggerDefinition> TriggerDefinitions
        {
            get
            {
                return _TriggerDefinitions;
            }
            set
            {
                _TriggerDefinitions = value;
                OnPropertyChanged("TriggerDefinitions");
            }
        }

        private bool _isConnected;
        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                _isConnected = value;
                OnPropertyChanged("IsConnected");
            }
        }

        /// <summary>
        /// Starts both collections empty rather than null, so bindings and Add calls work before
        /// any data arrives; these assignments already raise PropertyChanged.
        /// </summary>
        public ServerNode()
        {
            Children = new ObservableCollection<OPCTag>();
            TriggerDefinitions = new ObservableCollection<TriggerDefinition>();
        }
    }
}
