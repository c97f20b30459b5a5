namespace PortManagementUtility
{
    /// <summary>
    /// Severity sent as the "level" number of each log record.
    /// </summary>
    public enum LogLevels
    {
        DEBUG = 10,
        INFO = 20,
        WARNING = 30,
        ERROR = 40,
        CRITICAL = 50
    }
}
