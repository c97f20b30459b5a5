// Stands in for Opc.ItemIdentifier of the OPC .NET API: the name (and optional path) of an item on a server.
namespace Opc
{
    public class ItemIdentifier
    {
        public ItemIdentifier()
        {
        }

        public ItemIdentifier(string itemName)
        {
            ItemName = itemName;
        }

        public string ItemName { get; set; }
        public string ItemPath { get; set; }
    }
}
