// Stands in for Opc.Da.Item, Opc.Da.ItemResult, Opc.Da.ItemValueResult and Opc.Da.Quality of the OPC .NET API:
// an item of a subscription, the result of adding it, and a value read from the server with its quality.
using System;

namespace Opc.Da
{
    public class Item : ItemIdentifier
    {
    }

    public class ItemResult : Item
    {
        public ResultID ResultID { get; set; }
    }

    public class ItemValueResult : ItemIdentifier
    {
        public object Value { get; set; }
        public Quality Quality { get; set; }
        public object ClientHandle { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public struct Quality
    {
        /// <summary>OPC quality "good, non-specific".</summary>
        public static readonly Quality Good = new Quality(0xC0);
        /// <summary>OPC quality "bad, non-specific".</summary>
        public static readonly Quality Bad = new Quality(0x00);

        private readonly short m_code;

        public Quality(short code)
        {
            m_code = code;
        }

        public short GetCode()
        {
            return m_code;
        }
    }
}
