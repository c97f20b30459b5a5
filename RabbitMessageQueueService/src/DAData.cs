using System.Collections.Generic;

namespace RabbitMessageQueueService
{
    /// <summary>
    /// One published data message: the collection it belongs to and its field dictionary, like EventData.
    /// </summary>
    public class DAData
    {
        public string collection { get; set; }
        public Dictionary<string, object> data = new Dictionary<string, object>();
    }
}
