// Stand-in for the connector services as the Data-Source Manager window's connector dialogs call them
// (http://127.0.0.1:<port>/connector/<kind>/..., on 60005 and the per-type ports): a connector is saved
// (test-...-connection, opcda-/opcua-/modbus-connection, save-connector), read back (get-connector) and its
// data sources counted (connector-count, opcda-/opcua-tag-count), and OPC UA servers discovered. Connectors are kept in "connectors"
// ({index, name, type, connectorname, details}), which the window lists. A connector of a file (TIA RDB, CSV,
// Excel) only connects when its file exists.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ConnectorService
{
    public class ConnectorSettingsRoutes : IRouteGroup
    {
        /// <summary>The connector type each service keeps (OPC DA's comes with the request).</summary>
        static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            ["sql"] = "SQL", ["wincc"] = "WINCC-SQL", ["tia"] = "TIA-SQL", ["pcs7"] = "PCS7-SQL", ["abb"] = "ABB-SQL",
            ["tia-sqlite"] = "TIA-RDB", ["csv"] = "CSV", ["excel"] = "EXCEL", ["oracle"] = "ORACLE", ["mysql"] = "MYSQL",
            ["vtscada"] = "VTSCADA", ["vtscada_rest"] = "VTSCADA_REST", ["mqtt"] = "MQTT", ["mongodb_mqtt"] = "MONGODB-MQTT",
            ["mongodb-sql"] = "MONGODB-SQL", ["ethernet_ip"] = "ETHERNET-IP", ["micrologix"] = "ETHERNET-IP",
            ["s7-tcp"] = "S7-TCP", ["event_connector"] = "MS-Events", ["modbus"] = "Modbus", ["modbus_custom"] = "Modbus",
            ["modbus_abb"] = "ABB-Modbus", ["melsec"] = "Melsec FX", ["opc_ua"] = "OPC-UA", ["opcua"] = "OPC-UA",
            ["scadavantage"] = "SCADAvantage",
        };

        /// <summary>The detail that names a connector in the window's list, by the first one sent.</summary>
        static readonly string[] NameKeys = { "projectname", "modbusprojectname", "gateway_name", "database" };

        static readonly string[] FileKinds = { "tia-sqlite", "csv", "excel" };

        /// <summary>What the dialogs send beside the connector's details.</summary>
        static readonly string[] Control = { "ConnectorName", "ConnectorType", "OperationType", "index", "type", "name" };

        const string Kind = "/connector/(?!zenon/)(?<kind>[^/]+)/";

        static string TypeOf(Request request)
        {
            string kind = request.Match.Groups["kind"].Value;
            return kind == "opc_da" || kind == "opcda" ? (string)request.Body["type"] ?? "OPC-DA" : Types.TryGetValue(kind, out string type) ? type : kind;
        }

        static JObject ByIndex(Store store, Request request)
        {
            return store.Collection("connectors").OfType<JObject>().FirstOrDefault(c => (string)c["index"] == (string)request.Body["index"]);
        }

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            foreach (string action in new[] { "connector-count", "opcda-tag-count", "opcua-tag-count" })
                service.Map("POST", Kind + action + "/", request =>
                {
                    JObject connector = ByIndex(store, request);
                    return new Response(new JValue((connector == null ? 0 : DataSourceManagerRoutes.DataSourcesOf(store, connector).Length).ToString()));
                });

            service.Map("POST", Kind + "get-connector/", request =>
            {
                JObject connector = ByIndex(store, request);
                return new Response(connector == null ? new JArray() : new JArray(connector["details"].DeepClone()));
            });

            // OPC UA discovery (the OPC UA service, 60015): the servers the store holds ("opcua_servers":
            // {ip, port, name, url}) at the host and port of the url asked about, by their ip, port and path.
            service.Map("POST", "/connector/opcua/find_servers", request =>
            {
                Uri url = new Uri((string)request.Body["url"]);
                JArray servers = new JArray(store.Collection("opcua_servers").OfType<JObject>()
                    .Where(s => (string)s["ip"] == url.Host && (int)s["port"] == url.Port)
                    .Select(s => new JObject { ["ip"] = s["ip"], ["port"] = s["port"], ["path"] = s["name"] }));
                return new Response(new JObject { ["success"] = servers.Count > 0, ["servers"] = servers });
            }, OpcUaRoutes.PORT);

            foreach (string method in new[] { "POST", "PUT" })
                service.Map(method, Kind + "(?<action>test-[a-z]+-connection|opcda-connection|opcua-connection|modbus-connection|save-connector)/", request =>
                {
                    int index = Save(store, request);
                    return new Response(request.Match.Groups["action"].Value == "save-connector" ? (JToken)new JObject { ["success"] = true, ["index"] = index } : new JValue(index));
                });
        }

        /// <summary>
        /// NEW adds the connector with the next index unless one of its type has its name (0); UPDATE
        /// replaces the details of the connector of that index. A file that does not exist connects to
        /// nothing (-1). Answers the connector's index.
        /// </summary>
        static int Save(Store store, Request request)
        {
            JObject body = (JObject)request.Body;
            string type = TypeOf(request);
            string name = NameKeys.Select(k => (string)body[k]).FirstOrDefault(v => !string.IsNullOrEmpty(v));
            if (FileKinds.Contains(request.Match.Groups["kind"].Value) && !File.Exists((string)body["server_path"]))
                return -1;
            JArray connectors = store.Collection("connectors");
            JObject connector = (string)body["OperationType"] == "UPDATE" ? ByIndex(store, request) : null;
            if ((string)body["OperationType"] == "UPDATE" && connector == null)
                return -1;
            if (connectors.OfType<JObject>().Any(c => c != connector && (string)c["type"] == type && (string)c["name"] == name))
                return 0;
            if (connector == null)
            {
                connector = new JObject { ["index"] = connectors.Select(c => (int?)c["index"] ?? 0).DefaultIfEmpty(0).Max() + 1, ["type"] = type, ["connectorname"] = body["ConnectorName"] };
                connectors.Add(connector);
            }
            JObject details = new JObject(body.Properties().Where(p => !Control.Contains(p.Name) && !p.Name.StartsWith("old_")).Select(p => new JProperty(p.Name, p.Value)));
            // An update renames the connector's data sources with it.
            foreach (JObject datasource in DataSourceManagerRoutes.DataSourcesOf(store, connector))
            {
                JObject conf = DataSourceManagerRoutes.Conf(datasource);
                conf["dbname"] = name;
                datasource["conf"] = datasource["conf"] is JObject ? (JToken)conf : conf.ToString(Newtonsoft.Json.Formatting.None);
            }
            connector["name"] = name;
            connector["details"] = details;
            store.Save();
            return (int)connector["index"];
        }
    }
}
