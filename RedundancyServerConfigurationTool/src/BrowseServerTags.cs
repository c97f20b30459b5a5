/*
 * Carries one ListOPCItems value in its settable BrowseResult property.
 */
using DataContractDefinition;
namespace RedundancyServerConfigurationTool
{
    public class BrowseServerTags
    {
        public ListOPCItems BrowseResult { get; set; }
    }
}
