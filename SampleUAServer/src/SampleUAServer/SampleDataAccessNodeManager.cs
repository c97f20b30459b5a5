/*
 * Builds an OPC UA address space from MongoDB metadata and keeps it in step with later collection
 * updates. When the server asks for the address space, it connects to MongoDB with settings from
 * app configuration, waits until the connection reports it is initialized, then creates one folder
 * under the Objects folder per server definition, each holding read-only variables for its items,
 * and starts UpdateData on a background task. Each update event for a collection removes variables
 * whose names are no longer keys of the data and adds variables for new keys, under a lock. Reads
 * of any variable fetch the current value and timestamp from the MongoDB service at read time.
 */
using MongoDBDriver;
using nLogger;
using OPC.UA.SOServer;
using Opc.Ua;
using Opc.Ua.Server;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SampleUAServer
{
    public class SampleDataAccessNodeManager : DataAccessNodeManager, IDisposable
    {

        /// <summary>
        /// Created in CreateAddressSpace and null before it, so variable reads and update events
        /// depend on the address space being built first.
        /// </summary>
        MongDBService mongDBService;
        /// <summary>
        /// Index of this manager's namespace URI in the server's namespace table; every folder and
        /// variable NodeId created here uses it.
        /// </summary>
        private ushort m_namespaceIndex;
        /// <summary>
        /// Server internal interface
        /// </summary>
        IServerInternal _ServerInternal = null;
        /// <summary>
        /// Serializes handling of collection update events so two events cannot add or remove
        /// children of a folder at the same time.
        /// </summary>
        private object _lock = new object();
        public SampleDataAccessNodeManager(IServerInternal server)
            : base(server)
        {
            _ServerInternal = server;
            List<string> namespaceUris = new List<string>();
            namespaceUris.Add("http://opcfoundation.org/UA//MongDBOPCUAInstance");
            NamespaceUris = namespaceUris;
            // GetIndexOrAppend adds the URI to the server's table if it is not there yet, so the
            // index is valid from here on.
            m_namespaceIndex = Server.NamespaceUris.GetIndexOrAppend(namespaceUris[0]);

          
        }
        public override void CreateAddressSpace(IDictionary<NodeId, IList<IReference>> externalReferences)
        {
            base.CreateAddressSpace(externalReferences);
            // The update handler is attached before the service is initialized and before the
            // background update task is started.
            mongDBService = new MongDBService();
            mongDBService.UpdateCollectionChanged += MongDBService_UpdateCollectionChanged;
            string databaseName = ConfigurationManager.AppSettings["MongoDBName"];
            string mongoUserName = ConfigurationManager.AppSettings["MongoUserName"];
            string mongoPassword = ConfigurationManager.AppSettings["MongoPassword"];
            string mongoDBIP = ConfigurationManager.AppSettings["MongoDBIP"];
            mongDBService.Initialize(databaseName, mongoUserName,mongoPassword,  mongoDBIP);
            // Blocks address space creation, polling every two seconds, until the service reports
            // it is initialized; there is no timeout.
            while (!mongDBService.IsInitialize)
            {
                Thread.Sleep(2000);
            }
            Log.Info("MongoDB is initialized successfully");

            List<ServerDefinition> lstserverDefinitions = null;
            string loadAllCollections = ConfigurationManager.AppSettings["LoadAllCollections"];
            string timeStampkey = ConfigurationManager.AppSettings["timestampkey"];

            // Only the text "false", in any case, loads definitions from stored metadata; any
            // other value builds them from the configured collection list.
            if (loadAllCollections.ToLower() == "false")
            {
                Console.WriteLine("loading configuration from metadata");
                lstserverDefinitions = mongDBService.GetmetaData();
            }
            else
            {
                // Collection names are separated by semicolons, so "a;b" gives the list ["a",
                // "b"].
                List<string> collectionNames = ConfigurationManager.AppSettings["collectionNames"].Split(';').ToList();
                // Convert.ToBoolean returns false for a missing setting and throws FormatException
                // for text other than "true" or "false".
                bool includeColNameinTS = Convert.ToBoolean(ConfigurationManager.AppSettings["includeColNameinTS"]);

                lstserverDefinitions = mongDBService.GetMetaDataTest(collectionNames, timeStampkey, includeColNameinTS);
            }

            // The standard Objects folder, looked up through the diagnostics node manager, becomes
            // the parent of every folder created below.
            var objectsState = Server.DiagnosticsNodeManager.FindPredefinedNode(ObjectIds.ObjectsFolder, typeof(NodeState));
            
            foreach(ServerDefinition serverDefinition in lstserverDefinitions)
            {
                FolderState folder = new FolderState(objectsState);
                // The folder's string identifier is the trimmed subscription name; the update
                // handler rebuilds the same NodeId from a trimmed collection name to find this
                // folder again.
                folder.NodeId = new NodeId(serverDefinition.SubscriptionName.Trim(), m_namespaceIndex);
                folder.BrowseName = new QualifiedName(serverDefinition.SubscriptionName.Trim(), m_namespaceIndex);
                folder.DisplayName = new LocalizedText(serverDefinition.SubscriptionName.Trim());
                folder.TypeDefinitionId = folder.GetDefaultTypeDefinitionId(SystemContext);

                foreach (MonitorNodeItem mitem in serverDefinition.LstMonitorNode)
                {
                    // The MongoDB document id field is never exposed as a variable.
                    if(mitem.ItemName == "_id")
                    {
                        continue;
                    }

                    // Items with a missing or blank type are treated as strings.
                    string dType = "string";
                    if (!string.IsNullOrWhiteSpace(mitem.Type))
                    {
                        dType = mitem.Type;
                    }
                    //variable for independent point
                    var dataItemNode = CreateVariableState(folder, serverDefinition.SubscriptionName.Trim() + "." + mitem.ItemName, mitem.ItemName, "",
                        ReferenceTypeIds.HasComponent, AccessLevels.CurrentRead, 1, -2, 1000, GetDataType(dType), null, m_namespaceIndex);
                    // Reads of this variable are answered by DataNodeValueEventHandler rather than
                    // from a stored value.
                    dataItemNode.OnReadValue = DataNodeValueEventHandler;
                    folder.AddChild(dataItemNode);
                }
                objectsState.AddChild(folder);
                // Registering the folder as a predefined node is what lets FindPredefinedNode in
                // the update handler locate it later.
                AddPredefinedNode(Server.DefaultSystemContext, folder);
            }

            // UpdateData runs on its own task so CreateAddressSpace can return; its events arrive
            // in MongDBService_UpdateCollectionChanged.
            Task mUpdateMongoDBValues = new Task(()=> mongDBService.UpdateData());
            mUpdateMongoDBValues.Start();
        }

        /// <summary>
        /// Makes a collection's folder match the keys of the latest data. Example: children a and b
        /// with keys _id, b, c gives a removed, b kept and c added as a Double variable.
        /// </summary>
        private void MongDBService_UpdateCollectionChanged(string collection, Dictionary<string, object> data)
        {
            if(string.IsNullOrWhiteSpace(collection))
            {
                return;
            }
            lock (_lock)
            {
                NodeId collectionNodeId = new NodeId(collection.Trim(), m_namespaceIndex);
                // Null when no folder was created for this collection at startup; such events
                // change nothing.
                var collectionNodestate = FindPredefinedNode(collectionNodeId, typeof(NodeState));
                if(collectionNodestate != null)
                {
                    List<BaseInstanceState> childNodes = new List<BaseInstanceState>();
                    
                    collectionNodestate.GetChildren(Server.DefaultSystemContext, childNodes);
                    if(childNodes != null)
                    {
                        List<BaseInstanceState> removableChildNodes = new List<BaseInstanceState>();
                        foreach(BaseInstanceState baseInstance in childNodes)
                        {
                            // Children are matched to keys by display name text, compared
                            // case-sensitively.
                            if(!data.Keys.Contains(baseInstance.DisplayName.Text))
                            {
                                removableChildNodes.Add(baseInstance); 
                            }
                        }
                        if(removableChildNodes.Count > 0)
                        {
                            foreach(BaseInstanceState rstate in removableChildNodes)
                            {
                                // A failure while removing one child is ignored and removal
                                // continues with the next one.
                                try
                                {
                                    collectionNodestate.RemoveChild(rstate);
                                    // The HasComponent reference is removed as well as the child,
                                    // so browsing the folder no longer returns the removed node.
                                    collectionNodestate.RemoveReference(ReferenceTypeIds.HasComponent, false,
                                    NodeId.ToExpandedNodeId(rstate.NodeId, Server.NamespaceUris));
                                }
                                catch(Exception)
                                {

                                }

                            }
                            
                        }
                        removableChildNodes.Clear();
                        removableChildNodes = null;
                    }
                    
                    foreach (string mitem in data.Keys)
                    {
                        if (mitem == "_id")
                        {
                            continue;
                        }
                        // childNodes still holds the children removed above, but they cannot match
                        // here because they were removed for lacking a key.
                        BaseInstanceState nitem = childNodes.Where(i => i.DisplayName.Text == mitem).FirstOrDefault();
                        if(nitem == null)
                        {
                            var value = data[mitem];
                            var nvalue = value.GetType();
                            // New variables are always created as Double, whatever the runtime
                            // type of the value.
                            string dType = "number";
                            var dataItemNode = CreateVariableState(collectionNodestate, collection.Trim() + "." + mitem, mitem, "",
                           ReferenceTypeIds.HasComponent, AccessLevels.CurrentRead, 1, -2, 1000, GetDataType(dType), null, m_namespaceIndex);
                            dataItemNode.OnReadValue = DataNodeValueEventHandler;
                            collectionNodestate.AddChild(dataItemNode);
                            // The new variable is registered as a predefined node so later lookups
                            // by NodeId can find it.
                            AddPredefinedNode(Server.DefaultSystemContext, dataItemNode);
                        }

                    }

                    childNodes.Clear();
                    childNodes = null;
                }
                
                

                collectionNodeId = null;
                collectionNodestate = null;
            }

                    
        }
        /// <summary>
        /// Maps a metadata type name to a UA data type, ignoring case; for example "Number" becomes
        /// Double, and any unlisted name becomes String.
        /// </summary>
        private NodeId GetDataType(string dtype)
        {
            switch (dtype.ToLower())
            {
                case "number":
                    {

                        return DataTypeIds.Double;

                    }
                case "bool":
                    {
                        return DataTypeIds.Boolean;
                    }
                case "string":
                    {
                        return DataTypeIds.String;
                    }
                case "datetime":
                    {
                        return DataTypeIds.DateTime;
                    }
                default:
                    {
                        return DataTypeIds.String;
                    }

            }
        }
        /// <summary>
        /// Maps a numeric code string to a UA data type; null, whitespace and unlisted codes all
        /// give String.
        /// </summary>
        private NodeId GetUADataTypeIds(string dataType)
        {
            if(string.IsNullOrWhiteSpace(dataType))
            {
                return DataTypeIds.String;
            }

            switch(dataType.ToLower())
            {
                case "1":
                    {
                        return DataTypeIds.Boolean;
                    }
                case "2":
                    {
                        return DataTypeIds.SByte;
                    }
                case "3":
                    {
                        return DataTypeIds.Byte;
                    }
                case "4":
                    {
                        return DataTypeIds.Int16;
                    }
                case "5":
                    {
                        return DataTypeIds.UInt16;
                    }
                case "6":
                    {
                        return DataTypeIds.Int32;
                    }
                case "7":
                    {
                        return DataTypeIds.UInt32;
                    }
                case "8":
                    {
                        return DataTypeIds.Int64;
                    }
                case "9":
                    {
                        return DataTypeIds.UInt64;
                    }
                case "10":
                    {
                        return DataTypeIds.Float;
                    }
                case "11":
                    {
                        return DataTypeIds.Double;
                    }
                case "13":
                    {
                        return DataTypeIds.DateTime;
                    }
                default:
                    {
                        return DataTypeIds.String;
                    }
            }
        }
        /// <summary>
        /// Maps a .NET type name to a UA data type by exact, case-sensitive match; an array name
        /// such as "System.Double[]" gives its element type, "System.Decimal" gives Double, and
        /// "System.Object" or any unlisted name gives String.
        /// </summary>
        private NodeId GetDataTypeIds(string dataType)
        {
            switch (dataType)
            {
                case "System.Int16":
                    {
                        return DataTypeIds.Int16;
                    }
                case "System.Int16[]":
                    {
                        return DataTypeIds.Int16;
                    }
                case "system.Int32":
                    {
                        return DataTypeIds.Int32;
                    }
                case "system.Int32[]":
                    {
                        return DataTypeIds.Int32;
                    }
                case "system.Int64":
                    {
                        return DataTypeIds.Int64;
                    }
                case "system.Int64[]":
                    {
                        return DataTypeIds.Int64;
                    }
                case "System.UInt16":
                    {
                        return DataTypeIds.UInt16;
                    }
                case "System.UInt16[]":
                    {
                        return DataTypeIds.UInt16;
                    }

                case "System.UInt32":
                    {
                        return DataTypeIds.UInt32;
                    }
                case "System.UInt32[]":
                    {
                        return DataTypeIds.UInt32;
                    }
                case "System.UInt64":
                    {
                        return DataTypeIds.UInt64;
                    }
                case "System.UInt64[]":
                    {
                        return DataTypeIds.UInt64;
                    }


                case "System.Double":
                    {
                        return DataTypeIds.Double;
                    }
                case "System.Double[]":
                    {
                        return DataTypeIds.Double;
                    }
                case "System.Single":
                    {
                        return DataTypeIds.Float;
                    }
                case "System.Single[]":
                    {
                        return DataTypeIds.Float;
                    }
                case "System.Boolean":
                    {
                        return DataTypeIds.Boolean;
                    }
                case "System.Boolean[]":
                    {
                        return DataTypeIds.Boolean;
                    }
                case "System.Decimal":
                    {
                        return DataTypeIds.Double;
                    }
                case "System.Decimal[]":
                    {
                        return DataTypeIds.Double;
                    }
                case "System.Byte":
                    {
                        return DataTypeIds.Byte;
                    }
                case "System.Byte[]":
                    {
                        return DataTypeIds.Byte;
                    }
                case "System.SByte":
                    {
                        return DataTypeIds.SByte;
                    }
                case "System.SByte[]":
                    {
                        return DataTypeIds.SByte;
                    }
                case "System.String":
                    {
                        return DataTypeIds.String;
                    }
                case "System.String[]":
                    {
                        return DataTypeIds.String;
                    }
                case "System.Datetime":
                    {
                        return DataTypeIds.DateTime;
                    }
                case "System.Datetime[]":
                    {
                        return DataTypeIds.DateTime;
                    }

                case "System.Date":
                    {
                        return DataTypeIds.DateTime;
                    }
                case "System.Date[]":
                    {
                        return DataTypeIds.DateTime;
                    }
                case "System.Object":
                    {
                        return DataTypeIds.String;
                    }
                case "System.Object[]":
                    {
                        return DataTypeIds.String;
                    }

                default:
                    {
                        return DataTypeIds.String;
                    }
            }
        }
        /// <summary>
        /// Answers every read of a data variable by asking the MongoDB service for the value stored
        /// under the node's identifier; the index range and data encoding are not applied.
        /// </summary>
        private ServiceResult DataNodeValueEventHandler(
            ISystemContext context,
            NodeState node,
            NumericRange indexRange,
            QualifiedName dataEncoding,
            ref object value,
            ref StatusCode statusCode,
            ref DateTime timestamp)
        {
            ServerSystemContext ssc = context as ServerSystemContext;

            bool isReadEventSubscription = ssc != null && ssc.OperationContext != null &&
            ssc.OperationContext.RequestType == RequestType.Read;
            // Value and timestamp are out parameters here, so whatever the SDK passed in is
            // replaced by what the service returns.
            mongDBService.ReadValue(node.NodeId.Identifier.ToString(), out value, out timestamp);
            // The status is set to Good and Good is returned after every call to ReadValue.
            statusCode = StatusCodes.Good;
            return ServiceResult.Good;

        }
    }
}
