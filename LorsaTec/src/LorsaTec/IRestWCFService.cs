using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using DataContractDefinition;

namespace LorsaTec
{
    /// <summary>
    /// The REST API of the service (webHttp): JSON bodies and replies, bare; GetComputers wraps its list as
    /// {"GetComputersResult":[...]}, and the bool replies are the plain text true or false.
    /// </summary>
    [ServiceContract]
    public interface IRestWCFService
    {
        [OperationContract]
        [WebGet(UriTemplate = "GetComputers/", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedResponse)]
        List<string> GetComputers();

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "GetOPCServer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<string> GetOPCServer(HostDefinition hostDefinition);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ConnectServer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool ConnectServer(ConnectDefinition connectDefinition);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Browse", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListOPCItems Browse(BrowseNode browseNode);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Browse_Tags", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        BrowsePropertiesResult Browse_Tags(BrowseProperties browseNode);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "AddOPCItems", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool AddItems(AddOPCItems opcitems);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "RemoveItems", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool RemoveItems(RemoveOPCItems opcitems);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "DeleteSubscription", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool DeleteSubscription(DeleteSubscription deleteSubscription);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "DisconnectServer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool DisconnectServer(ConnectDefinition connectDefinition);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "SaveConfiguration", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool SaveConfiguration();

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "AddRedundantPair", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool AddRedundantPair(AddRedundantPair addredundantpair);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "RemoveRedundantPair", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool RemoveRedundantPair(RemoveRedandancypair removeRedandancypair);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ChangeFailOverMode", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool ChangeFailOverMode(ChangeFailOverModeDefinition changeFailOverModeDefinition);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "AddTriggers", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool AddTriggers(TriggerDefinition triggerDefinition);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "RemoveTriggers", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool RemoveTriggers(TriggerDefinition triggerDefinition);

        /// <summary>Read by a redundancy peer (its ApplicationRedundancyCheck_URL): true while this one pushes data.</summary>
        [OperationContract]
        [WebGet(UriTemplate = "GetApplicationStatus", ResponseFormat = WebMessageFormat.Json)]
        bool GetApplicationStatus();
    }
}
