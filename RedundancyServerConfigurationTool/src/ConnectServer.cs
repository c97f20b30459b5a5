/*
 * Carries one boolean, ConnectServerResult, which is false until set.
 */
namespace RedundancyServerConfigurationTool
{
    public class ConnectServer
    {
        public bool ConnectServerResult { get; set; }
    }
}
