namespace MongoDatabaseService
{
    /// <summary>
    /// Connection state of the legacy server handle MongoServer.
    /// </summary>
    public enum MongoServerState
    {
        Disconnected,
        Connected,
    }
}
