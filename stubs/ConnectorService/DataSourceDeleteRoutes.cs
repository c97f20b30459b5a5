// Stand-in for the routes of the connector services that delete a data source (metadata) of their type, as
// the Data-Source Manager window's Delete sends them: by table name (OPC UA, MQTT, EtherNet/IP, MicroLogix,
// MongoDB-MQTT), by id (S7-TCP, events, grouping, the web app's Windows user events), and
// the delete_data of a data source's logged data ("data": documents with their collection).
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace ConnectorService
{
    public class DataSourceDeleteRoutes : IRouteGroup
    {
        /// <summary>Removes the data sources of the type that match; answers how many went.</summary>
        static int Delete(Store store, string dstype, Func<JObject, bool> match)
        {
            JObject[] found = store.Collection("datasources").OfType<JObject>().Where(d => (string)d["dstype"] == dstype && match(d)).ToArray();
            foreach (JObject datasource in found)
                datasource.Remove();
            store.Save();
            return found.Length;
        }

        static Func<JObject, bool> ByTable(JToken tables)
        {
            return d =>
            {
                JObject conf = DataSourceManagerRoutes.Conf(d);
                string table = (string)(conf["db_table"] ?? conf["table"]);
                return tables is JArray list ? list.Any(t => (string)t == table) : (string)tables == table;
            };
        }

        static Func<JObject, bool> ById(JToken id)
        {
            return d => (string)d["id"] == (string)id;
        }

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            foreach (var route in new[]
            {
                new { Port = OpcUaRoutes.PORT, Path = "opcua/create_metadata", Type = "OPC-UA" },
                new { Port = OpcUaRoutes.PORT, Path = "opcua/create_alarm_metadata", Type = "OPC-UA" },
                new { Port = 60014, Path = "mqtt/create_metadata", Type = "MQTT" },
                new { Port = 60021, Path = "ethernet_ip/create_metadata", Type = "ETHERNET-IP" },
                new { Port = 60030, Path = "micrologix/create_metadata", Type = "MICROLOGIX" },
            })
                service.Map("DELETE", "/connector/" + route.Path, request =>
                    new Response(new JObject { ["success"] = Delete(store, route.Type, ByTable(request.Body["collections"])) > 0 }), route.Port);

            service.Map("DELETE", "/connector/mongodb_mqtt/delete_export_datasource/", request =>
                new Response(new JObject { ["success"] = Delete(store, "MONGODB-MQTT", ByTable(request.Body["collection"])) > 0 }), 60027);

            service.Map("DELETE", "/connector/s7-tcp/create_metadata", request =>
                new Response(new JObject { ["success"] = Delete(store, "S7-TCP", ById(request.Body["id"])) > 0 }), S7TcpRoutes.PORT);

            service.Map("DELETE", "/connector/event_connector/create_metadata", request =>
            {
                bool deleted = Delete(store, "MS-Events", ById(request.Body["id"])) > 0;
                return new Response(new JObject { ["s"] = deleted, ["m"] = deleted ? "Deleted" : "No data source " + request.Body["id"] + "." });
            }, 60028);

            service.Map("POST", "/connector/grouping/delete-metadata/", request =>
                new Response(new JObject { ["status"] = Delete(store, "GROUPING", ById(request.Body["id"])) > 0 ? "Metadata deleted successfully" : "Metadata not found" }), 60010);

            service.Map("DELETE", "/api/ana/connector/metadata/(?<id>[^/]+)/", request =>
                Delete(store, "windows_user_events", ById(request.Match.Groups["id"].Value)) > 0
                    ? new Response(new JObject { ["success"] = true })
                    : new Response(new JObject { ["success"] = false, ["reason"] = "No data source " + request.Match.Groups["id"].Value + "." }, 404), 9197);

            service.Map("POST", "/connector/[^/]+/delete_data/", request =>
            {
                JToken[] data = store.Collection("data").Where(d => (string)d["collection"] == (string)request.Body["collection"]).ToArray();
                foreach (JToken document in data)
                    document.Remove();
                store.Save();
                return new Response(new JValue(data.Length.ToString()));
            });
        }
    }
}
