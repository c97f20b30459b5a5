namespace RedundancyServerConfigurationTool
{
    /// <summary>
    /// Reply shape holding a single status flag.
    /// </summary>
    public class ServerStatus
    {
        public bool GetServerStatusResult { get; set; }
    }
}
