/*
 * Client for a local HTTP service that manages server pairs, subscriptions, OPC items and
 * triggers. Most public methods fill a request object, serialize it with
 * DataContractJsonSerializer into a MemoryStream, and POST the bytes with a new WebClient to an
 * address held in the shared Constants field. The reply is then read either with Convert.ToBoolean
 * or with Json.NET. GetComputers is the exception and issues a GET through HttpClient. Every
 * exception is caught and mapped to a fallback: false, null or nothing for void methods, so a
 * false or null result covers a refusal, an unreachable service and an unparsable reply alike.
 * UploadData is synchronous, so even the async methods do all their work on the calling thread
 * before returning a finished task.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using DataContractDefinition;
using System.Threading;


namespace RedundancyServerConfigurationTool
{
    /// <summary>
    /// Each call posts a JSON body to one endpoint from Constants and reads the reply as UTF-8
    /// text.
    /// </summary>
    public class HttpConnection
    {
        /// <summary>
        /// Replaced by a new HttpClient on every GetHttpResponse call; no other method uses it.
        /// </summary>
        private HttpClient _httpClient;

        /// <summary>
        /// Fetches the body with a GET; any failure is reported as an empty string instead of an
        /// exception.
        /// </summary>
        private async Task<string> GetHttpResponse(string uri)
        {
            try
            {
                _httpClient = new HttpClient();
                // GetStringAsync throws on a non-success status code, so an HTTP error also ends
                // in the empty string below.
                return await _httpClient.GetStringAsync(uri);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public async Task<BrowseComputer> GetComputers()
        {
            // The reply must be a JSON object with a GetComputersResult array; Json.NET ignores
            // unmatched properties, which leaves the list null. On a failed GET the empty string
            // is passed on, and DeserializeObject then yields null instead of an object.
            return JsonConvert.DeserializeObject<BrowseComputer>(await GetHttpResponse(constants.GET_COMPUTERS));
        }

        public async Task<List<string>> GetServers(string _host)
        {
            HostDefinition obj = new HostDefinition();
            obj.host = _host;
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                // WriteObject leaves the stream positioned at its end, but ToArray copies the
                // whole buffer regardless of position, so no rewind is needed before sending.
                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(HostDefinition));
                ser.WriteObject(stream, obj);
                try
                {
                    // Blocks until the reply arrives; a plain WebClient uses the default
                    // HttpWebRequest timeout of 100 seconds.
                    byte[] response = client.UploadData(constants.GET_SERVERS, "POST", stream.ToArray());
                    var reslt = Encoding.UTF8.GetString(response);
                    // The reply must be a JSON array of strings, e.g. ["A","B"]; an object or
                    // malformed text throws here and ends as null.
                    return JsonConvert.DeserializeObject<List<string>>(reslt);
                }
                catch (Exception)
                {

                }
                // Reached only when sending, decoding or parsing threw.
                return null;
            }
        }

        public bool ConnectServer(string serverName)
        {
            ConnectDefinition obj = new ConnectDefinition();
            obj.redundancyServerName = serverName;
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(ConnectDefinition));
                ser.WriteObject(stream, obj);
                try
                {
                    byte[] response = client.UploadData(constants.CONNECT_SERVER, "POST", stream.ToArray());
                    // Convert.ToBoolean parses the body as text: a reply of true or True gives
                    // true, and false gives false. Anything else, such as the quoted JSON string
                    // "true" or an empty body, throws FormatException and ends as false.
                    return Convert.ToBoolean(Encoding.UTF8.GetString(response));
                }
                catch (Exception)
                {

                }
                // Also the result when the service cannot be reached or the endpoint address is
                // null.
                return false;
            }
        }

        /// <summary>
        /// Uses MyWebClient instead of a plain WebClient, so a browse may run for up to ten minutes
        /// before timing out.
        /// </summary>
        public async Task<DataContractDefinition.ListOPCItems> GetBrowseTags(string SeverName, string ItemPath, int browseType)
        {
            BrowseNode obj = new BrowseNode();
            obj.redundancyPairName = SeverName;
            obj.itemPath = ItemPath;
            obj.browseType = browseType;
            using (MyWebClient client = new MyWebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(BrowseNode));
                ser.WriteObject(stream, obj);
                try
                {
                    byte[] response = client.UploadData(constants.BROWSE, "POST", stream.ToArray());
                    var reslt = Encoding.UTF8.GetString(response);
                    // Named in full because this namespace declares its own ListOPCItems type,
                    // which would otherwise be picked.
                    return JsonConvert.DeserializeObject<DataContractDefinition.ListOPCItems>(reslt);
                }
                catch (Exception)
                {

                }
                return null;
            }
        }



        /// <summary>
        /// WebClient exposes no timeout setting, so this subclass applies one to each request that
        /// WebClient creates.
        /// </summary>
        private class MyWebClient : WebClient
        {
            /// <summary>
            /// In milliseconds: 600000 ms is 10 minutes, used both for the response timeout and for
            /// the stream read/write timeout.
            /// </summary>
            public int Timeout = 600000;

            protected override WebRequest GetWebRequest(Uri uri)
            {
                WebRequest result = base.GetWebRequest(uri);
                // Timeout bounds the wait for the response; ReadWriteTimeout bounds stream reads
                // and writes, which would otherwise default to 5 minutes.
                result.Timeout = this.Timeout;
                ((HttpWebRequest)result).ReadWriteTimeout = this.Timeout;
                return result;
            }
        }


        /// <summary>
        /// Posts the caller's BrowseProperties exactly as given and, like GetBrowseTags, uses the
        /// ten-minute MyWebClient.
        /// </summary>
        public async Task<BrowsePropertiesResult> GetTagProperties(BrowseProperties browseProperties)
        {
            using (MyWebClient client = new MyWebClient() )
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(BrowseProperties));
                ser.WriteObject(stream, browseProperties);
                try
                {
                    // Sent to the Browse_Tags endpoint, not to BROWSE as GetBrowseTags is.
                    byte[] response = client.UploadData(constants.Browse_Tags, "POST", stream.ToArray());
                    var reslt = Encoding.UTF8.GetString(response);
                    return JsonConvert.DeserializeObject<BrowsePropertiesResult>(reslt);
                }
                catch (Exception)
                {

                }
                return null;
            }
            
        }

        /// <summary>
        /// Same body type and boolean reply handling as ConnectServer, sent to the disconnect
        /// endpoint instead.
        /// </summary>
        public bool DisConnectServer(string serverName)
        {
            ConnectDefinition obj = new ConnectDefinition();
            obj.redundancyServerName = serverName;
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(ConnectDefinition));
                ser.WriteObject(stream, obj);
                try
                {
                    byte[] response = client.UploadData(constants.DISCONNECTSERVER, "POST", stream.ToArray());
                    return Convert.ToBoolean(Encoding.UTF8.GetString(response));
                }
                catch (Exception)
                {

                }
                return false;
            }
        }

        /// <summary>
        /// Identifies the subscription by pair name plus subscription name; returns true only when
        /// the reply text parses as true.
        /// </summary>
        public bool DeleteSubscription(string serverName, string subscriptionName)
        {

            DeleteSubscription obj = new DeleteSubscription();
            obj.RedundantServerName = serverName;
            obj.SubscriptionName = subscriptionName;
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(DeleteSubscription));
                ser.WriteObject(stream, obj);
                try
                {
                    byte[] response = client.UploadData(constants.DELETESUBSCRIPTION, "POST", stream.ToArray());
                    return Convert.ToBoolean(Encoding.UTF8.GetString(response));
                }
                catch (Exception)
                {

                }
                return false;
            }
        }

        /// <summary>
        /// The outer try also covers building and serializing the request, while the inner one
        /// covers sending and parsing; either catch leads to the false below.
        /// </summary>
        public async Task<bool> ChangeFailOverMode(string mfailover , string mredundantpairname)
        {
            try
            {
                ChangeFailOverModeDefinition obj = new ChangeFailOverModeDefinition();
                obj.failovermode = mfailover;
                obj.redundantpairname = mredundantpairname;
                using (var client = new WebClient())
                {
                    client.Headers["Content-type"] = "application/json";

                    MemoryStream stream = new MemoryStream();
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(ChangeFailOverModeDefinition));
                    ser.WriteObject(stream, obj);
                    try
                    {
                        byte[] response = client.UploadData(constants.changeFailoverMode, "POST", stream.ToArray());
                        return Convert.ToBoolean(Encoding.UTF8.GetString(response));
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch(Exception )
            {

            }
            return false;
        }

        /// <summary>
        /// Same two-level try as ChangeFailOverMode; any failure in building, sending or parsing
        /// returns false.
        /// </summary>
        public bool RemoveRedundantPair(string redundantServerName)
        {
            try
            {
                RemoveRedundantPair obj = new RemoveRedundantPair();
                obj.RedundantServerName = redundantServerName;
                using (var client = new WebClient())
                {
                    client.Headers["Content-type"] = "application/json";

                    MemoryStream stream = new MemoryStream();
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(RemoveRedundantPair));
                    ser.WriteObject(stream, obj);
                    try
                    {
                        byte[] response = client.UploadData(constants.removeRedundantPair, "POST", stream.ToArray());
                        return Convert.ToBoolean(Encoding.UTF8.GetString(response));
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch(Exception)
            {

            }
            return false;
        }


        /// <summary>
        /// Sends the pair name, both server names and the connection mode in one body; returns true
        /// only when the reply text parses as true.
        /// </summary>
        public bool AddRedundantPair(string redundantpairname, string primaryServerName, string secondaryServerName, string connectionMode)
        {

            AddRedundantPair obj = new AddRedundantPair();
            obj.RedundantServerName = redundantpairname;
            obj.PrimaryServer = primaryServerName;
            obj.SecondaryServer = secondaryServerName;
            obj.ConnectionMode = connectionMode;
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(AddRedundantPair));
                ser.WriteObject(stream, obj);
                try
                {
                    byte[] response = client.UploadData(constants.addRedundantPair, "POST", stream.ToArray());
                    return Convert.ToBoolean(Encoding.UTF8.GetString(response));
                }
                catch (Exception)
                {

                }
                return false;
            }
        }

        /// <summary>
        /// Sends the pair name, subscription name, interval, item list, both bool tag names and the
        /// condition flag together in one body, with the same boolean reply handling as the other
        /// POSTs.
        /// </summary>
        public bool AddOPCItems(string redundancyservername, string subscriptionName, int interval, List<OPCItem> lstOpcItems,string firstBoolTag,string secondBoolTag,bool condition)
        {
            AddOPCItems obj = new AddOPCItems();
            obj.redundancyPairName = redundancyservername;
            obj.SubscriptionName = subscriptionName;
            obj.subscriptionInterval = interval;
            obj.Items = lstOpcItems;
            obj.FirstBoolTag = firstBoolTag;
            obj.SecondBoolTag = secondBoolTag;
            obj.Condition = condition;

            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(AddOPCItems));
                ser.WriteObject(stream, obj);
                try
                {
                    byte[] response = client.UploadData(constants.ADD_OPC_ITEMS, "POST", stream.ToArray());
                    return Convert.ToBoolean(Encoding.UTF8.GetString(response));
                }
                catch (Exception)
                {

                }
                return false;
            }
        }

        /// <summary>
        /// Void: the reply is never read and errors are swallowed, so the caller gets no sign of
        /// whether the items were removed.
        /// </summary>
        public void RemoveOPCItems(string servername, string subscriptionName, List<OPCItem> tags)
        {
            RemoveOPCItems obj = new RemoveOPCItems();
            obj.RedundantServerName = servername;
            obj.SubscriptionName = subscriptionName;
            obj.Items = tags;
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(RemoveOPCItems));
                ser.WriteObject(stream, obj);
                try
                {
                    byte[] response = client.UploadData(constants.REMOVE_OPC_ITEMS, "POST", stream.ToArray());
                }
                catch (Exception)
                {

                }
            }
        }


        /// <summary>
        /// Posts the whole TriggerDefinition as given; like RemoveOPCItems, it reports neither the
        /// reply nor any failure.
        /// </summary>
        public void Addtriggers(TriggerDefinition triggerDefinition)
        {
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(TriggerDefinition));
                ser.WriteObject(stream, triggerDefinition);
                try
                {
                    byte[] response = client.UploadData(constants.AddTriggers, "POST", stream.ToArray());
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Sends the same TriggerDefinition shape as Addtriggers, but to the remove endpoint, and
        /// likewise ignores the reply.
        /// </summary>
        public void RemoveTrigger(TriggerDefinition triggerDefinition)
        {
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";

                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(TriggerDefinition));
                ser.WriteObject(stream, triggerDefinition);
                try
                {
                    byte[] response = client.UploadData(constants.RemoveTriggers, "POST", stream.ToArray());
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Posts an empty JSON object (the service's webHttp host under Mono stops answering after a
        /// POST with no body); the reply is read but not used, so a failed save is silent.
        /// </summary>
        public void SaveConfiguration()
        {
            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";
                try
                {
                    byte[] response = client.UploadData(constants.SAVECONFIGURATION, "POST", Encoding.UTF8.GetBytes("{}"));
                    var result = Encoding.UTF8.GetString(response);
                    return;
                }
                catch (Exception)
                {

                }
                return ;
            }
        }
        /// <summary>
        /// Built with each HttpConnection, so endpoint addresses are read from appSettings at that
        /// point. A missing key leaves its field null, which makes every call to that endpoint
        /// throw inside its try and return the fallback value.
        /// </summary>
        Constants constants = new Constants();
    }
}
