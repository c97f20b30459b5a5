// Stands in for the OPC UA stack's node identifiers (Opc.Ua.NodeId, ExpandedNodeId, NamespaceTable,
// QualifiedName, LocalizedText): string and numeric ids with namespace index, text form "ns=2;s=a.b" / "i=85".
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    public class NodeId
    {
        public NodeId(string value, ushort namespaceIndex) { Identifier = value; NamespaceIndex = namespaceIndex; }
        public NodeId(uint value, ushort namespaceIndex) { Identifier = value; NamespaceIndex = namespaceIndex; }

        public object Identifier { get; private set; }
        public ushort NamespaceIndex { get; private set; }

        public static ExpandedNodeId ToExpandedNodeId(NodeId nodeId, NamespaceTable namespaceTable)
        {
            return new ExpandedNodeId(nodeId, namespaceTable.GetString(nodeId.NamespaceIndex));
        }

        /// <summary>Reads the text form written by ToString.</summary>
        public static NodeId Parse(string text)
        {
            ushort ns = 0;
            if (text.StartsWith("ns="))
            {
                int semi = text.IndexOf(';');
                ns = ushort.Parse(text.Substring(3, semi - 3));
                text = text.Substring(semi + 1);
            }
            if (text.StartsWith("i=")) return new NodeId(uint.Parse(text.Substring(2)), ns);
            if (text.StartsWith("s=")) return new NodeId(text.Substring(2), ns);
            throw new FormatException("node id wants [ns=N;]i=NUMBER or [ns=N;]s=TEXT");
        }

        public override bool Equals(object obj)
        {
            var other = obj as NodeId;
            return other != null && other.NamespaceIndex == NamespaceIndex && Equals(other.Identifier, Identifier);
        }

        public override int GetHashCode() { return Identifier.GetHashCode() ^ NamespaceIndex; }

        public override string ToString()
        {
            return (NamespaceIndex != 0 ? "ns=" + NamespaceIndex + ";" : "") + (Identifier is uint ? "i=" : "s=") + Identifier;
        }
    }

    public class ExpandedNodeId
    {
        public ExpandedNodeId(NodeId nodeId, string namespaceUri) { NodeId = nodeId; NamespaceUri = namespaceUri; }
        public NodeId NodeId { get; private set; }
        public string NamespaceUri { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as ExpandedNodeId;
            return other != null && Equals(other.NodeId, NodeId);
        }

        public override int GetHashCode() { return NodeId.GetHashCode(); }
    }

    public class NamespaceTable
    {
        private readonly List<string> m_uris = new List<string>();

        public NamespaceTable(params string[] uris) { m_uris.AddRange(uris); }

        public ushort GetIndexOrAppend(string uri)
        {
            lock (m_uris)
            {
                int index = m_uris.IndexOf(uri);
                if (index < 0) { m_uris.Add(uri); index = m_uris.Count - 1; }
                return (ushort)index;
            }
        }

        public string GetString(ushort index)
        {
            lock (m_uris) return index < m_uris.Count ? m_uris[index] : null;
        }
    }

    public class QualifiedName
    {
        public QualifiedName(string name, ushort namespaceIndex) { Name = name; NamespaceIndex = namespaceIndex; }
        public string Name { get; private set; }
        public ushort NamespaceIndex { get; private set; }
        public override string ToString() { return (NamespaceIndex != 0 ? NamespaceIndex + ":" : "") + Name; }
    }

    public class LocalizedText
    {
        public LocalizedText(string text) { Text = text; }
        public string Text { get; private set; }
        public override string ToString() { return Text; }
    }
}
