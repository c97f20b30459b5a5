// Stands in for Opc.ResultID of the OPC .NET API: the result code of one operation on one item.
namespace Opc
{
    public struct ResultID
    {
        public static readonly ResultID S_OK = new ResultID("S_OK");
        internal static readonly ResultID E_UNKNOWN_ITEM_NAME = new ResultID("E_UNKNOWN_ITEM_NAME");

        private readonly string m_name;

        internal ResultID(string name)
        {
            m_name = name;
        }

        public static bool operator ==(ResultID a, ResultID b) { return a.m_name == b.m_name; }
        public static bool operator !=(ResultID a, ResultID b) { return a.m_name != b.m_name; }
        public override bool Equals(object obj) { return obj is ResultID && ((ResultID)obj).m_name == m_name; }
        public override int GetHashCode() { return m_name == null ? 0 : m_name.GetHashCode(); }
        public override string ToString() { return m_name; }
    }
}
