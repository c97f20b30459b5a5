/*
 * Holds one observable string list; ObservableCollection notifies bound WPF views whenever items
 * are added or removed.
 */
using RedundancyServerConfigurationTool.ViewModel;
using System.Collections.ObjectModel;
using DataContractDefinition;

namespace RedundancyServerConfigurationTool
{
    public class BrowseServer
    {
        public ObservableCollection<string> GetOpcServerResult { get; set; }
    }
}
