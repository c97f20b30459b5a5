// Stand-in for the OPC UA connector service (127.0.0.1:60015, /connector/opcua/) that the OPC UA data-source dialogs
// call, and for the OPC UA routes of the window's connector service (127.0.0.1:60005, /connector/opcua/, also spelled
// /connector/opc_ua/). The OPC UA servers it can connect to are the address spaces it holds ("opcua_address_spaces":
// {url, root: {nodeId, name, nodeType ("2" a variable), type, children}}); it browses the one last connected. Tag and
// alarm data sources go to the data-source records (dstype OPC-UA, dbname the server's url).
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class OpcUaRoutes : IRouteGroup
    {
        public const int PORT = 60015;
        const string OPCUA = "/connector/opcua/";

        /// <summary>The url of the server last connected.</summary>
        string connected;

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            service.Map("POST", OPCUA + "connect_server", request =>
            {
                bool known = Space(store, (string)request.Body["url"]) != null;
                if (known)
                    connected = (string)request.Body["url"];
                return new Response(new JObject { ["success"] = known, ["message"] = known ? "Connected" : "No OPC UA server at " + request.Body["url"] + "." });
            }, PORT);

            service.Map("GET", OPCUA + "get_root_node", request =>
            {
                JObject root = (JObject)Space(store, connected)?["root"];
                return new Response(root == null ? new JObject { ["success"] = false } : new JObject { ["success"] = true, ["root_node_id"] = root["nodeId"] });
            }, PORT);

            // The children of a node, by browse name: {nodeId, nodeType, type}.
            service.Map("POST", OPCUA + "get_child_nodes", request =>
            {
                JObject node = Node(store, (string)request.Body["nodeId"]);
                if (node == null)
                    return new Response(new JObject { ["success"] = false });
                JObject children = new JObject();
                foreach (JObject child in (node["children"] ?? new JArray()).OfType<JObject>())
                    children[(string)child["name"]] = new JObject { ["nodeId"] = child["nodeId"], ["nodeType"] = child["nodeType"], ["type"] = child["type"] ?? "none" };
                return new Response(new JObject { ["success"] = true, ["result"] = new JObject { ["children"] = children } });
            }, PORT);

            service.Map("POST", OPCUA + "get_node_type", request =>
            {
                JObject node = Node(store, (string)request.Body["nodeId"]);
                return new Response(node == null ? new JObject { ["success"] = false } : new JObject { ["success"] = true, ["node_type"] = node["type"] ?? "none" });
            }, PORT);

            service.Map("POST", OPCUA + "create_tags", request =>
            {
                foreach (JObject tag in request.Body["Tags"].OfType<JObject>())
                    store.Collection("opcua_tags").Add(new JObject { ["url"] = connected, ["name"] = tag["name"], ["type"] = tag["type"], ["nodeId"] = tag["nodeId"] });
                store.Save();
                return new Response(new JObject { ["success"] = true });
            }, PORT);

            // Tag data sources: a new one is refused when its collection is taken; an update replaces the one of
            // "collection". (The window's Delete is served with the other deletes.)
            service.Map("POST", OPCUA + "create_metadata", request => Saved(Metadatas.Save(store, TagDataSource(request.Body), true, null)), PORT);
            service.Map("PUT", OPCUA + "create_metadata", request =>
                Saved(Metadatas.Save(store, TagDataSource(request.Body), false, (string)request.Body["collection"])), PORT);

            // The alarm data source of a server (one per url).
            service.Map("POST", OPCUA + "get_alarm_list", request =>
            {
                JObject saved = Alarms(store, (string)request.Body["url"]);
                return new Response(saved == null ? new JObject { ["success"] = false } : new JObject { ["success"] = true, ["metadata"] = saved.DeepClone() });
            }, PORT);
            service.Map("POST", OPCUA + "create_alarm_metadata", request =>
                Alarms(store, (string)request.Body["url"]) != null ? Saved("EXIST") : Saved(Metadatas.Save(store, AlarmDataSource(request.Body), true, null)), PORT);
            service.Map("PUT", OPCUA + "create_alarm_metadata", request =>
            {
                JObject saved = Alarms(store, (string)request.Body["url"]);
                return Saved(saved == null ? "NOT FOUND" : Metadatas.Save(store, AlarmDataSource(request.Body), false, (string)saved["conf"]["collection"]));
            }, PORT);

            service.Map("POST", "/connector/opc_?ua/opcua-get-metadata/", request =>
                new Response(new JArray(Metadatas.All(store).OfType<JObject>().Where(d => (string)d["dstype"] == "OPC-UA"
                    && (string)DataSourceManagerRoutes.Conf(d)["collection"] == (string)request.Body["collection"]))), ConnectorRoutes.PORT);
        }

        static JObject Space(Store store, string url)
        {
            return store.Collection("opcua_address_spaces").OfType<JObject>().FirstOrDefault(s => url != null && (string)s["url"] == url);
        }

        JObject Node(Store store, string nodeId)
        {
            return Find((JObject)Space(store, connected)?["root"], nodeId);
        }

        static JObject Find(JObject node, string nodeId)
        {
            if (node == null || (string)node["nodeId"] == nodeId)
                return node;
            return (node["children"] ?? new JArray()).OfType<JObject>().Select(child => Find(child, nodeId)).FirstOrDefault(found => found != null);
        }

        /// <summary>
        /// A tag data source from the dialog's request: its collection is "type-opcua-table", its columns the tags
        /// (with their node ids) and the timestamp the service adds as the sort column; the server is read at ip:port.
        /// </summary>
        static JObject TagDataSource(JToken body)
        {
            string collection = body["type"] + "-opcua-" + body["table"];
            JArray columns = new JArray(body["tags"].Select(t => new JObject
            {
                ["name"] = t["name"], ["type"] = t["data_type"], ["property"] = t["property"], ["format"] = t["format"],
                ["opcua_conf"] = new JObject { ["node_id"] = t["node_id"] },
            }));
            columns.Add(Metadatas.Column(collection + "_TIMESTAMP", "time", "sort", "none"));
            JObject datasource = new JObject
            {
                ["dstype"] = "OPC-UA",
                ["type"] = body["type"],
                ["clientip"] = body["client_ip"],
                ["connectorname"] = body["ConnectorName"] ?? "",
                ["conf"] = new JObject
                {
                    ["table"] = body["table"], ["dbname"] = body["url"], ["path"] = body["path"], ["ip"] = body["ip"], ["port"] = body["port"],
                    ["collection"] = collection, ["columninfo"] = columns,
                },
                ["trigger_data"] = body["trigger_data"],
            };
            if (body["batch_end_condition"] != null)
                datasource["batch_end_condition"] = body["batch_end_condition"];
            return datasource;
        }

        static JObject AlarmDataSource(JToken body)
        {
            string collection = "Alarm-opcua-" + body["collection_name"];
            JArray columns = new JArray(body["tags"].Select(t => Metadatas.Column(t["name"], "text", null, null)));
            columns.Add(Metadatas.Column(collection + "_TIMESTAMP", "time", "sort", "none"));
            return new JObject
            {
                ["dstype"] = "OPC-UA",
                ["type"] = "Alarm",
                ["conf"] = new JObject { ["table"] = body["collection_name"], ["dbname"] = body["url"], ["path"] = body["url"], ["collection"] = collection, ["columninfo"] = columns },
                ["alarm_conf"] = body["tags"],
            };
        }

        static JObject Alarms(Store store, string url)
        {
            return Metadatas.All(store).OfType<JObject>().Where(d => (string)d["dstype"] == "OPC-UA" && (string)d["type"] == "Alarm" && (string)DataSourceManagerRoutes.Conf(d)["dbname"] == url).FirstOrDefault();
        }

        /// <summary>The connector services' answer to a save (Metadatas.Save): success, and the reason when it failed.</summary>
        public static Response Saved(string result)
        {
            bool success = result == "SUCCESS" || result == "UPDATED";
            return new Response(success ? new JObject { ["success"] = true } : new JObject { ["success"] = false, ["message"] = result });
        }
    }
}
