using MongoDBDriver;
using OPC.UA.SOServer;
using Opc.Ua;
using Opc.Ua.Server;
using System.Collections.Generic;
using System.Linq;

namespace SampleUAServer
{
    /// <summary>
    /// Server that adds the database node manager to the SDK's standard node managers.
    /// </summary>
    public class OPCSampleStandardServer : UAOPCServer
    {
        private SampleDataAccessNodeManager _SampleDataAccessNodeManager = null;
        private SOOPCServer.AlarmEventManager _SystemAlarmEventManager = null;
        public OPCSampleStandardServer() : base()
        {
        }

        /// <summary>
        /// Creates the node managers for the server.
        /// </summary>
        /// <remarks>
        /// This method allows the sub-class create any additional node managers which it uses. The SDK
        /// always creates a CoreNodeManager which handles the built-in nodes defined by the specification.
        /// Any additional NodeManagers are expected to handle application specific nodes.
        /// </remarks>
        protected override MasterNodeManager CreateMasterNodeManager(IServerInternal server,
            ApplicationConfiguration configuration)
        {
            // create the custom node managers.
            var nodeManagers = new List<INodeManager>();

            _SampleDataAccessNodeManager = new SampleUAServer.SampleDataAccessNodeManager(server);
            // The manager is assigned to the base DataAccessNodeManager property as well as to the
            // list, so the base server and the master manager use the same instance.
            DataAccessNodeManager = _SampleDataAccessNodeManager;
            nodeManagers.Add(_SampleDataAccessNodeManager);

            // create master node manager.
            return new MasterNodeManager(server, configuration, null,
                nodeManagers.ToArray());
        }

        #region Protected Members

        public override void OnServerStopping()
        {
            base.OnServerStopping();
        }

        #endregion
    }
}
