using MongoDBDriver;
using nLogger;
using OPC.UA.SOServer;
using Opc.Ua;
using Opc.Ua.Server;
using SampleUAServer;
using System.Collections.Generic;
using System.Timers;

namespace SOOPCServer
{
    /// <summary>
    /// Alarm manager whose read handler always returns an empty DataValue and whose alarm callback
    /// does nothing.
    /// </summary>
    public class AlarmEventManager : SystemEventManager
    {
        private SampleDataAccessNodeManager _SampleDataAccessNodeManager = null;

        private object lock_AlarmConfig = new object();

        private Dictionary<string, bool> ConfigureAlarmStatus = new Dictionary<string, bool>();
        public bool IsRunning = true;
        #region Constructors

        /// <summary>
        /// Initializes the instance with its default attributes.
        /// </summary>
        public AlarmEventManager(IServerInternal server,
            ApplicationConfiguration configuration, SampleDataAccessNodeManager sampleDataAccessNodeManager)
            : base(server, configuration)
        {
            _SampleDataAccessNodeManager = sampleDataAccessNodeManager;
            // The handlers are wired in the constructor so the base class has them before it
            // builds its address space.
            OnReadDataValue = DataValueReadEventHandler;
            alarmRaisedEventHandler = OnAlarmStateChanged;
        }

        /// <summary>
        /// The function called when the alarm is triggered. Not in use.
        /// </summary>
        /// <param name="isActive">The new state of the alarm.</param>
        public void OnAlarmStateChanged(bool isActive)
        {

        }

        DataValue DataValueReadEventHandler(string sourceId)
        {
            // An empty DataValue is returned for every source id, so alarm reads never carry a
            // database value.
            return new DataValue();
        }

        /// <summary>
        /// Creates the managed system objects.
        /// </summary>
        /// <param name="externalReferences">References to the parent objects.</param>
        public override void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
        {
            base.CreateAddressSpace(externalReferences);

        }

        #endregion

        /// <summary>
        /// This only clears IsRunning; anything that should stop has to check that flag.
        /// </summary>
        public void DisConnectAll()
        {
            IsRunning = false;
        }

    }
}
