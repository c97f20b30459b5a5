// Stands in for the OPC.UA.SOServer server library that SampleUAServer builds on: OPCServer (loads the server configuration),
// ApplicationInstance (starts a server), UAOPCServer (a server whose master node manager the subclass creates),
// DataAccessNodeManager (a node manager keeping its nodes in a table by node id) and SystemEventManager.
using System;
using System.Collections.Generic;
using System.IO;
using Opc.Ua;
using Opc.Ua.Server;

namespace OPC.UA.SOServer
{
    public class OPCServer
    {
        /// <summary>The server configuration file, read from the program's folder.</summary>
        public const string ConfigurationFile = "SampleUAServer.Config.xml";

        public ApplicationInstance ApplicationInstance { get; private set; }

        /// <summary>Loads the configuration; false (and nothing to start) when it is missing or unreadable.</summary>
        public bool InitializeInstance()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile);
            try
            {
                ApplicationInstance = new ApplicationInstance(ApplicationConfiguration.Load(path));
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("OPC UA server configuration " + path + " could not be loaded: " + ex.Message);
                return false;
            }
        }
    }

    public class ApplicationInstance
    {
        public ApplicationInstance(ApplicationConfiguration configuration) { ApplicationConfiguration = configuration; }

        public ApplicationConfiguration ApplicationConfiguration { get; private set; }

        /// <summary>Builds the server's address space and opens its endpoint (the configuration's BaseAddress).</summary>
        public void Start(UAOPCServer server)
        {
            server.Start(ApplicationConfiguration);
        }
    }

    internal class ServerInternal : IServerInternal
    {
        public ServerInternal(string applicationUri)
        {
            NamespaceUris = new NamespaceTable("http://opcfoundation.org/UA/", applicationUri);
        }

        public NamespaceTable NamespaceUris { get; private set; }
        public DiagnosticsNodeManager DiagnosticsNodeManager { get; } = new DiagnosticsNodeManager();
        public ServerSystemContext DefaultSystemContext { get; } = new ServerSystemContext(null);
    }

    public class UAOPCServer
    {
        private LineEndpoint m_endpoint;

        public DataAccessNodeManager DataAccessNodeManager { get; set; }

        public MasterNodeManager NodeManager { get; private set; }

        /// <summary>The address clients reach the server on, once started.</summary>
        public Uri EndpointUrl { get { return m_endpoint != null ? m_endpoint.Url : null; } }

        protected virtual MasterNodeManager CreateMasterNodeManager(IServerInternal server, ApplicationConfiguration configuration)
        {
            return new MasterNodeManager(server, configuration, null);
        }

        internal void Start(ApplicationConfiguration configuration)
        {
            NodeManager = CreateMasterNodeManager(new ServerInternal(configuration.ApplicationUri), configuration);
            NodeManager.Startup();
            if (!string.IsNullOrWhiteSpace(configuration.BaseAddress))
            {
                m_endpoint = new LineEndpoint(NodeManager, new Uri(configuration.BaseAddress));
                m_endpoint.Start();
                Console.WriteLine("OPC UA server " + configuration.ApplicationName + " listening on " + m_endpoint.Url);
            }
        }

        public virtual void OnServerStopping()
        {
            if (m_endpoint != null) m_endpoint.Stop();
        }
    }

    public class DataAccessNodeManager : INodeManager, IDisposable
    {
        private readonly Dictionary<NodeId, NodeState> m_predefinedNodes = new Dictionary<NodeId, NodeState>();
        private IEnumerable<string> m_namespaceUris;

        public DataAccessNodeManager(IServerInternal server)
        {
            Server = server;
            SystemContext = server.DefaultSystemContext;
        }

        public IServerInternal Server { get; set; }

        public ServerSystemContext SystemContext { get; set; }

        /// <summary>The namespaces of this manager's nodes; each is added to the server's namespace table.</summary>
        public IEnumerable<string> NamespaceUris
        {
            get { return m_namespaceUris; }
            set
            {
                m_namespaceUris = value;
                foreach (string uri in value) Server.NamespaceUris.GetIndexOrAppend(uri);
            }
        }

        public virtual void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
        {
        }

        public NodeState FindPredefinedNode(NodeId nodeId, Type expectedType)
        {
            NodeState node;
            lock (m_predefinedNodes)
                return m_predefinedNodes.TryGetValue(nodeId, out node) && expectedType.IsInstanceOfType(node) ? node : null;
        }

        /// <summary>Registers the node and its children so that they are found by node id.</summary>
        protected void AddPredefinedNode(ISystemContext context, NodeState node)
        {
            lock (m_predefinedNodes) m_predefinedNodes[node.NodeId] = node;
            var children = new List<BaseInstanceState>();
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children) AddPredefinedNode(context, child);
        }

        /// <summary>Makes a variable node "path" under parent (the caller adds it to parent).</summary>
        protected BaseDataVariableState CreateVariableState(NodeState parent, string path, string name, string description,
            NodeId referenceTypeId, byte accessLevel, int userAccessLevel, int valueRank, double minimumSamplingInterval,
            NodeId dataType, object value, ushort namespaceIndex)
        {
            var variable = new BaseDataVariableState(parent)
            {
                NodeId = new NodeId(path, namespaceIndex),
                BrowseName = new QualifiedName(name, namespaceIndex),
                DisplayName = new LocalizedText(name),
                Description = new LocalizedText(description),
                ReferenceTypeId = referenceTypeId,
                AccessLevel = accessLevel,
                ValueRank = valueRank,
                MinimumSamplingInterval = minimumSamplingInterval,
                DataType = dataType,
                Value = value,
            };
            variable.TypeDefinitionId = variable.GetDefaultTypeDefinitionId(SystemContext);
            return variable;
        }

        public virtual void Dispose()
        {
            lock (m_predefinedNodes) m_predefinedNodes.Clear();
        }
    }

    public class SystemEventManager : INodeManager
    {
        /// <summary>Gives the current value of an alarm source.</summary>
        protected Func<string, DataValue> OnReadDataValue;

        /// <summary>Called when an alarm becomes active or inactive.</summary>
        protected Action<bool> alarmRaisedEventHandler;

        public SystemEventManager(IServerInternal server, ApplicationConfiguration configuration)
        {
            Server = server;
        }

        public IServerInternal Server { get; private set; }

        public virtual void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
        {
        }

        public NodeState FindPredefinedNode(NodeId nodeId, Type expectedType)
        {
            return null;
        }
    }
}
