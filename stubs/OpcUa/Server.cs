// Stands in for the OPC UA server SDK (Opc.Ua.Server: IServerInternal, ServerSystemContext, OperationContext,
// INodeManager, DiagnosticsNodeManager, MasterNodeManager): the server's namespace table and Objects folder, and a
// master node manager that lets each node manager build its address space and routes browse and read to the node.
using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua.Server
{
    public interface IServerInternal
    {
        NamespaceTable NamespaceUris { get; }
        DiagnosticsNodeManager DiagnosticsNodeManager { get; }
        ServerSystemContext DefaultSystemContext { get; }
    }

    public class OperationContext
    {
        public OperationContext(RequestType requestType) { RequestType = requestType; }
        public RequestType RequestType { get; private set; }
    }

    public class ServerSystemContext : ISystemContext
    {
        public ServerSystemContext(OperationContext operationContext) { OperationContext = operationContext; }
        public OperationContext OperationContext { get; private set; }
    }

    public interface INodeManager
    {
        void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences);
        NodeState FindPredefinedNode(NodeId nodeId, Type expectedType);
    }

    /// <summary>Holds the nodes of namespace 0 that other node managers hang their nodes under.</summary>
    public class DiagnosticsNodeManager : INodeManager
    {
        private readonly FolderState m_objects = new FolderState(null)
        {
            NodeId = ObjectIds.ObjectsFolder,
            BrowseName = new QualifiedName("Objects", 0),
            DisplayName = new LocalizedText("Objects"),
            TypeDefinitionId = ObjectTypeIds.FolderType,
        };

        public void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences) { }

        public NodeState FindPredefinedNode(NodeId nodeId, Type expectedType)
        {
            return m_objects.NodeId.Equals(nodeId) && expectedType.IsInstanceOfType(m_objects) ? m_objects : null;
        }
    }

    public class MasterNodeManager
    {
        private readonly List<INodeManager> m_nodeManagers = new List<INodeManager>();

        public MasterNodeManager(IServerInternal server, ApplicationConfiguration configuration, string dynamicNamespaceUri,
            params INodeManager[] additionalManagers)
        {
            m_nodeManagers.Add(server.DiagnosticsNodeManager);
            m_nodeManagers.AddRange(additionalManagers);
        }

        public void Startup()
        {
            var externalReferences = new Dictionary<NodeId, IList<IReference>>();
            foreach (INodeManager nodeManager in m_nodeManagers)
                nodeManager.CreateAddressSpace(externalReferences);
        }

        public NodeState FindNode(NodeId nodeId)
        {
            foreach (INodeManager nodeManager in m_nodeManagers)
            {
                NodeState node = nodeManager.FindPredefinedNode(nodeId, typeof(NodeState));
                if (node != null) return node;
            }
            return null;
        }

        /// <summary>The nodes the given node references forward; null for an unknown node.</summary>
        public IList<NodeState> Browse(NodeId nodeId)
        {
            NodeState node = FindNode(nodeId);
            if (node == null) return null;
            var targets = new List<NodeState>();
            var children = new List<BaseInstanceState>();
            node.GetChildren(null, children);
            foreach (IReference reference in node.GetReferences())
            {
                NodeState target = children.Find(c => c.NodeId.Equals(reference.TargetId.NodeId)) ?? FindNode(reference.TargetId.NodeId);
                if (target != null) targets.Add(target);
            }
            return targets;
        }

        /// <summary>Reads the value attribute of a node, as a client's Read request does.</summary>
        public DataValue Read(NodeId nodeId)
        {
            NodeState node = FindNode(nodeId);
            if (node == null) return new DataValue { StatusCode = StatusCodes.BadNodeIdUnknown };
            var variable = node as BaseDataVariableState;
            if (variable == null) return new DataValue { StatusCode = StatusCodes.BadAttributeIdInvalid };
            return variable.ReadValue(new ServerSystemContext(new OperationContext(RequestType.Read)));
        }
    }
}
