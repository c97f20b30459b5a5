/*
 * Target type that GetComputers deserializes its JSON reply into: one string list.
 */
using System.Collections.ObjectModel;

namespace RedundancyServerConfigurationTool
{
    public class BrowseComputer
    {
        public ObservableCollection<string> GetComputersResult { get; set; }
    }
}
