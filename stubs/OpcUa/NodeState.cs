// Stands in for the OPC UA stack's node model (Opc.Ua.NodeState, BaseInstanceState, FolderState, BaseDataVariableState,
// IReference, ISystemContext, NodeValueEventHandler): nodes holding their children, and variables whose value read
// goes through their OnReadValue handler.
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    public interface ISystemContext
    {
    }

    public interface IReference
    {
        NodeId ReferenceTypeId { get; }
        bool IsInverse { get; }
        ExpandedNodeId TargetId { get; }
    }

    public delegate ServiceResult NodeValueEventHandler(ISystemContext context, NodeState node, NumericRange indexRange,
        QualifiedName dataEncoding, ref object value, ref StatusCode statusCode, ref DateTime timestamp);

    public abstract class NodeState
    {
        private readonly List<BaseInstanceState> m_children = new List<BaseInstanceState>();
        private readonly List<Reference> m_references = new List<Reference>();

        private class Reference : IReference
        {
            public NodeId ReferenceTypeId { get; set; }
            public bool IsInverse { get; set; }
            public ExpandedNodeId TargetId { get; set; }
        }

        protected NodeState(NodeState parent) { Parent = parent; }

        public NodeState Parent { get; internal set; }
        public NodeId NodeId { get; set; }
        public QualifiedName BrowseName { get; set; }
        public LocalizedText DisplayName { get; set; }

        /// <summary>Adds a child, reached from this node by a HasComponent reference.</summary>
        public void AddChild(BaseInstanceState child)
        {
            lock (m_children)
            {
                child.Parent = this;
                m_children.Add(child);
                m_references.Add(new Reference { ReferenceTypeId = ReferenceTypeIds.HasComponent, TargetId = new ExpandedNodeId(child.NodeId, null) });
            }
        }

        public void RemoveChild(BaseInstanceState child)
        {
            lock (m_children) m_children.Remove(child);
        }

        public bool RemoveReference(NodeId referenceTypeId, bool isInverse, ExpandedNodeId targetId)
        {
            lock (m_children)
                return m_references.RemoveAll(r => r.ReferenceTypeId.Equals(referenceTypeId) && r.IsInverse == isInverse && r.TargetId.Equals(targetId)) > 0;
        }

        public virtual void GetChildren(ISystemContext context, IList<BaseInstanceState> children)
        {
            lock (m_children) foreach (var child in m_children) children.Add(child);
        }

        /// <summary>The forward references a browse of this node returns.</summary>
        public IList<IReference> GetReferences()
        {
            lock (m_children) return m_references.FindAll(r => !r.IsInverse).ConvertAll(r => (IReference)r);
        }
    }

    public abstract class BaseInstanceState : NodeState
    {
        protected BaseInstanceState(NodeState parent) : base(parent) { }

        public NodeId TypeDefinitionId { get; set; }
        public NodeId ReferenceTypeId { get; set; }

        public abstract NodeId GetDefaultTypeDefinitionId(ISystemContext context);
    }

    public class FolderState : BaseInstanceState
    {
        public FolderState(NodeState parent) : base(parent) { }

        public override NodeId GetDefaultTypeDefinitionId(ISystemContext context) { return ObjectTypeIds.FolderType; }
    }

    public class BaseDataVariableState : BaseInstanceState
    {
        public BaseDataVariableState(NodeState parent) : base(parent) { }

        public object Value { get; set; }
        public NodeId DataType { get; set; }
        public int ValueRank { get; set; }
        public byte AccessLevel { get; set; }
        public double MinimumSamplingInterval { get; set; }
        public LocalizedText Description { get; set; }
        public NodeValueEventHandler OnReadValue { get; set; }

        public override NodeId GetDefaultTypeDefinitionId(ISystemContext context) { return ObjectTypeIds.BaseDataVariableType; }

        /// <summary>Reads the value attribute: the stored value, or what OnReadValue makes of it.</summary>
        public DataValue ReadValue(ISystemContext context)
        {
            object value = Value;
            StatusCode statusCode = StatusCodes.Good;
            DateTime timestamp = DateTime.UtcNow;
            if (OnReadValue != null)
            {
                ServiceResult result = OnReadValue(context, this, NumericRange.Empty, null, ref value, ref statusCode, ref timestamp);
                if (result != null && StatusCode.IsBad(result.StatusCode))
                    return new DataValue { StatusCode = result.StatusCode, SourceTimestamp = timestamp };
            }
            return new DataValue { Value = value, StatusCode = statusCode, SourceTimestamp = timestamp };
        }
    }
}
