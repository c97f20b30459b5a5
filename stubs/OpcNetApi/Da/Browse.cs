// Stands in for Opc.Da.BrowseFilters, BrowsePosition, BrowseElement, ItemProperty and PropertyID of the OPC .NET
// API: what a client asks for when it browses a DA server's address space, and what it gets back.
using System;

namespace Opc.Da
{
    public class BrowseFilters
    {
        public PropertyID[] PropertyIDs { get; set; }
        public bool ReturnPropertyValues { get; set; }
    }

    public class BrowsePosition
    {
    }

    public class BrowseElement
    {
        public string Name { get; set; }
        public string ItemName { get; set; }
        public string ItemPath { get; set; }
        public bool IsItem { get; set; }
        public bool HasChildren { get; set; }
        public ItemProperty[] Properties { get; set; }
    }

    public class ItemProperty
    {
        public PropertyID ID { get; set; }
        public object Value { get; set; }
        public Type DataType { get; set; }
        public string ItemName { get; set; }
    }

    public struct PropertyID
    {
        private readonly string m_name;
        private readonly int m_code;
        private readonly string m_namespace;

        public PropertyID(string name, int code, string ns)
        {
            m_name = name;
            m_code = code;
            m_namespace = ns;
        }

        public int Code { get { return m_code; } }
    }
}
