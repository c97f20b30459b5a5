/*
 * Defines the request, result and configuration shapes used for OPC items, subscriptions and
 * redundant server pairs. Most classes are WCF data contracts, where only members marked
 * [DataMember] are serialized, so unmarked members stay on the local object. ServerDefinitions and
 * ServerDefinition also carry XmlSerializer attributes, so the same objects are saved to and
 * loaded from XML. In that XML, public members appear whether or not they are data members.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using MonitorNodeDefinition;

namespace DataContractDefinition
{
    /// <summary>
    /// triggerType and condition are sent as ints, but tagName, triggerTypeName and conditionName
    /// have no [DataMember] and are not sent. On the receiving side those three stay null unless
    /// filled there. thresholdValue is a string whatever the tag's type.
    /// </summary>
    [DataContract]
    public class TriggerDefinition
    {
        [DataMember]
        public string redundancypairName { get; set; }

        public string tagName{get;set;}

        [DataMember]
        public string tagId { get; set; }

        [DataMember]
        public int triggerType { get; set; }


        public string triggerTypeName { get; set; }

        [DataMember]
        public int condition { get; set; }

        public string conditionName { get; set; }

        [DataMember]
        public string thresholdValue { get; set; }
    }

    [DataContract]
    public class ConnectDefinition
    {
        [DataMember]
        public string redundancyServerName { get; set; }
    }


    [DataContract]
    public class HostDefinition
    {
        [DataMember]
        public string host { get; set; }
    }


    [DataContract]
    public class BrowseNode
    {
        [DataMember]
        public string redundancyPairName { get; set; }
        [DataMember]
        public string itemPath { get; set; }
        [DataMember]
        public int browseType { get; set; }
    }

    [DataContract]
    public class AddOPCItems
    {
        [DataMember]
        public string redundancyPairName { get; set; }
        [DataMember]
        public string SubscriptionName { get; set; }
        [DataMember]
        public int subscriptionInterval { get; set; }
        [DataMember]
        public List<OPCItem> Items { get; set; }
        [DataMember]
        public string FirstBoolTag { get; set; }
        [DataMember]
        public string SecondBoolTag { get; set; }
        [DataMember]
        public bool Condition { get; set; }
    }

    /// <summary>
    /// Unlike AddOPCItems, it carries the pair's server names and connection mode alongside the
    /// items.
    /// </summary>
    [DataContract]
    public class ImportOPCItems
    {
        [DataMember]
        public string redundancyPairName { get; set; }
        [DataMember]
        public string PrimaryServer { get; set; }
        [DataMember]
        public string SecondaryServer { get; set; }
        [DataMember]
        public string ConnectionMode { get; set; }
        [DataMember]
        public string SubscriptionName { get; set; }
        [DataMember]
        public int subscriptionInterval { get; set; }
        [DataMember]
        public List<OPCItem> Items { get; set; }
    }

    [DataContract]
    public class ChangeFailOverModeDefinition
    {
        [DataMember]
        public string failovermode { get; set; }
        [DataMember]
        public string redundantpairname { get; set; }
    }

    /// <summary>
    /// Has the same single member as RemoveRedundantPair but is a distinct contract type, so an
    /// operation accepts only the one it declares.
    /// </summary>
    [DataContract]
    public class RemoveRedandancypair
    {
        [DataMember]
        public string RedundantServerName { get; set; }
    }

    [DataContract]
    public class AddRedundantPair
    {
        [DataMember]
        public string RedundantServerName { get; set; }
        [DataMember]
        public string PrimaryServer { get; set; }
        [DataMember]
        public string SecondaryServer { get; set; }
        [DataMember]
        public string ConnectionMode { get; set; }
    }

    [DataContract]
    public class ServerNode
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public ObservableCollection<OPCItem> TreeNodeChildrens { get; set; }
    }

    [DataContract]
    public class RemoveRedundantPair
    {
        [DataMember]
        public string RedundantServerName { get; set; }
    }

    [DataContract]
    public class RemoveOPCItems
    {
        [DataMember]
        public string RedundantServerName { get; set; }
        [DataMember]
        public string SubscriptionName { get; set; }
        [DataMember]
        public List<OPCItem> Items { get; set; }
    }

    /// <summary>
    /// This class has no [DataContract], so DataContractSerializer ignores the [DataMember] marks
    /// and serializes its public read/write properties as a plain type.
    /// </summary>
    public class DeleteSubscription
    {
        [DataMember]
        public string RedundantServerName { get; set; }
        [DataMember]
        public string SubscriptionName { get; set; }
    }

    [DataContract]
    public class OPCItemResult
    {
        [DataMember]
        public ListOPCItems ConnectServerResult { get; set; }

    }

    [DataContract]
    public class ListOPCItems
    {
        [DataMember]
        public string RedundancyPairName { get; set; }
        [DataMember]
        public List<OPCItem> Items { get; set; }
    }

    [DataContract]
    public class ServerDefinition
    {
        [DataMember]
        public string RedundancyPairName { get; set; }
        [DataMember]
        public string PrimaryServerName { get; set; }
        [DataMember]
        public string SecondaryServerName { get; set; }
        [DataMember]
        public string ConnectionMode { get; set; }
        /// <summary>
        /// XmlArray and XmlArrayItem affect only XmlSerializer, which writes a Triggers element
        /// holding one Trigger element per definition.
        /// </summary>
        [DataMember]
        [XmlArray("Triggers")]
        [XmlArrayItem("Trigger")]
        public List<TriggerDefinition> TriggerDefinitions { get; set; }
        /// <summary>
        /// Initialised to an empty list, so new objects and XmlSerializer loads start with a list.
        /// DataContractSerializer does not run constructors, so after contract deserialization this
        /// is null when the member is absent.
        /// </summary>
        [DataMember]
        [XmlArray("LstMonitorNode")]
        [XmlArrayItem("MonitorNodeItem")]
        public List<MonitorNodeItem> LstMonitorNode = new List<MonitorNodeItem>();
    }

    [DataContract]
    public class MonitorNodeItem
    {
        [DataMember]
        public string Servername { get; set; }
        [DataMember]
        public string ItemName { get; set; }
        [DataMember]
        public string SubscriptionName { get; set; }
        [DataMember]
        public int SubscriptionInterval { get; set; }
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// These public fields have no [DataMember], so they are outside the data contract.
        /// XmlSerializer still writes them when a ServerDefinition is saved through
        /// ServerDefinitions.
        /// </summary>
        public string FirstBoolTag;
        public string SecondBoolTag;
        public bool condition;
    }

    [DataContract]
    public class OPCItem
    {
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string itemPath { get; set; }
        [DataMember]
        public string type { get; set; }
        /// <summary>
        /// From here down no member has [DataMember], so only name, itemPath and type cross the
        /// service boundary.
        /// </summary>
        public bool isadded { get; set; }
        public string subscriptionName { get; set; }
        public string FirstBoolTag { get; set; }
        public string SecondBoolTag { get; set; }
        public bool Condition { get; set; }

        public int DocumentEntryCount { get; set; }
        // Set by the Data-Source Manager's OPC DA dialog (BelmeTor's OPC_DA.cs) on its local item list.
        public string property { get; set; }
        public bool isMatchColumn { get; set; }
        public bool isenddate { get; set; }
        public bool isstartdate { get; set; }

        /// <summary>
        /// DataContractSerializer creates instances without calling this constructor, but isadded
        /// is not a data member and still starts false.
        /// </summary>
        public OPCItem()
        {
            isadded = false;
        }

    }

    [DataContract]
    public class GetComputersResult
    {
        [DataMember]
        public string Name { get; set; }
    }

    /// <summary>
    /// Like DeleteSubscription, this class lacks [DataContract], so its [DataMember] mark is
    /// ignored and the public property is serialized as a plain member.
    /// </summary>
    public class BrowseServer
    {
        [DataMember]
        public ObservableCollection<string> GetOPCServerResult { get; set; }
    }

    /// <summary>
    /// Because of XmlElement, each ServerDefinition is written as a repeated ServerDefinition
    /// element directly under the root, with no wrapping list element.
    /// </summary>
    [Serializable]
    public class ServerDefinitions
    {
        [XmlElement("ServerDefinition")]
        public List<ServerDefinition> LstServerDefinitions = new List<ServerDefinition>();
    }

    [DataContract]
    public class BrowseProperties
    {
        [DataMember]
        public string redundancyPairName { get; set; }
        /// <summary>
        /// itemPath is a list, so one request covers several items; BrowsePropertiesResult answers
        /// with one path-and-type OPCProperties entry per item.
        /// </summary>
        [DataMember]
        public List<string> itemPath { get; set; }
    }

    [DataContract]
    public class BrowsePropertiesResult
    {
        [DataMember]
        public string redundancyPairName { get; set; }
        [DataMember]
        public List<OPCProperties> Items { get; set; }
    }

    [DataContract]
    public class OPCProperties
    {
        [DataMember]
        public string itemPath { get; set; }
        [DataMember]
        public string type { get; set; }
    }
}
