/*
 * Pairs a redundancy pair name with its OPC items; Items stays null until set.
 */
using DataContractDefinition;
using System.Collections.Generic;

namespace RedundancyServerConfigurationTool
{
    public class ListOPCItems
    {
        public string RedundancyPairName { get; set; }
        public List<OPCItem> Items { get; set; }
    }
}
