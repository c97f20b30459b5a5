// Stands in for Opc.Specification of the OPC .NET API: an OPC specification, identified by its COM category id.
namespace Opc
{
    public struct Specification
    {
        public static readonly Specification COM_AE_10 = new Specification("58E13251-AC87-11d1-84D5-00608CB8A7E9");
        public static readonly Specification COM_BATCH_10 = new Specification("A8080DA0-E23E-11D2-AFA7-00C04F539421");
        public static readonly Specification COM_BATCH_20 = new Specification("843DE67B-B0C9-11d4-A0B7-000102A980B1");
        public static readonly Specification COM_DA_10 = new Specification("63D5F430-CFE4-11d1-B2C8-0060083BA1FB");
        public static readonly Specification COM_DA_20 = new Specification("63D5F432-CFE4-11d1-B2C8-0060083BA1FB");
        public static readonly Specification COM_DA_30 = new Specification("CC603642-66D7-48f1-B69A-B625E73652D7");
        public static readonly Specification COM_DX_10 = new Specification("A0C85BB8-4161-4fd6-8655-BB584601C9E0");
        public static readonly Specification COM_HDA_10 = new Specification("7DE5B060-E089-11d2-A5E6-000086339399");
        public static readonly Specification XML_DA_10 = new Specification("3098EDA4-A006-48b2-A27F-247453959408");

        private readonly string m_id;

        private Specification(string id)
        {
            m_id = id;
        }

        public string ID { get { return m_id; } }

        public static bool operator ==(Specification a, Specification b) { return string.Equals(a.m_id, b.m_id, System.StringComparison.OrdinalIgnoreCase); }
        public static bool operator !=(Specification a, Specification b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Specification && this == (Specification)obj; }
        public override int GetHashCode() { return m_id == null ? 0 : m_id.ToUpperInvariant().GetHashCode(); }
    }
}
