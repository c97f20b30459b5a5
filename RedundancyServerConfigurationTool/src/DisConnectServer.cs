/*
 * Carries one boolean, DisConnectServerResult, which is false until set.
 */
namespace RedundancyServerConfigurationTool
{
    public class DisConnectServer
    {
        public bool DisConnectServerResult { get; set; }
    }
}
