namespace RabbitMessageQueueService
{
    /// <summary>
    /// The server handle of the legacy MongoDB driver, kept as a field that is only ever cleared here; the
    /// MongoClient of the current driver does the work.
    /// </summary>
    public class MongoServer
    {
    }
}
