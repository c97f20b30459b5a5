namespace MongoDatabaseService
{
    /// <summary>
    /// The server handle of the legacy MongoDB driver: its connection state, and a disconnect that ends it. The
    /// service keeps it as a field beside the MongoClient of the current driver, which does the work.
    /// </summary>
    public class MongoServer
    {
        public MongoServerState State { get; private set; }

        public void Disconnect()
        {
            State = MongoServerState.Disconnected;
        }
    }
}
