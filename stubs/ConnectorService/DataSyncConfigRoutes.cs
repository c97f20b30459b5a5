// Stand-in for the platform's data-sync API (TARGETURL data_sync/...) as the data-sync screens
// change it: a gateway connection (its IP) is saved or renamed, the data sources to sync from a
// gateway are saved with their interval, a data source or a gateway is deleted; and for a data-sync
// gateway's own web app (port 9197 of the gateway, here this stand-in) its test_connection.
// Connections are kept as IP strings in "data_sync_connections", the sync configuration as
// {ip_address, coll_name, interval, interval_type, last_polled} in "data_sync_config".
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class DataSyncConfigRoutes : IRouteGroup
    {
        const string DataSync = ConnectionRoutes.API + "data_sync/";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            JArray connections = store.Collection("data_sync_connections");
            JArray config = store.Collection("data_sync_config");

            service.Map("POST", DataSync + "(?<ip>[^/]+)/save_connection/", request =>
            {
                string ip = request.Match.Groups["ip"].Value;
                if (connections.Any(c => (string)c == ip))
                    return Refuse("A gateway with IP " + ip + " is already configured.", 400);
                connections.Add(ip);
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "SUCCESS" });
            }, auth: true);

            // An update renames the gateway from old_ip_address, and its configuration moves with it.
            service.Map("PUT", DataSync + "(?<ip>[^/]+)/save_connection/", request =>
            {
                string ip = request.Match.Groups["ip"].Value, old = (string)request.Body["old_ip_address"] ?? ip;
                JToken connection = connections.FirstOrDefault(c => (string)c == old);
                if (connection == null)
                    return Refuse("No gateway with IP " + old + ".", 404);
                if (ip != old && connections.Any(c => (string)c == ip))
                    return Refuse("A gateway with IP " + ip + " is already configured.", 400);
                connection.Replace(ip);
                foreach (JObject item in config.OfType<JObject>().Where(i => (string)i["ip_address"] == old))
                    item["ip_address"] = ip;
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "UPDATED" });
            }, auth: true);

            // Rows as the data-sync screens send them (col_name, ip_address, Interval, interval_type):
            // each replaces the configuration of that data source on that gateway, keeping its last poll.
            service.Map("POST", DataSync + "save_config/", request =>
            {
                JArray rows = request.Body["data"] as JArray;
                if (rows == null || rows.Count == 0)
                    return Refuse("No data source to save.", 400);
                foreach (JObject row in rows.OfType<JObject>())
                {
                    string ip = (string)row["ip_address"], collection = (string)row["col_name"];
                    if (string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(collection) || !int.TryParse((string)row["Interval"], out int interval) || interval <= 0)
                        return Refuse("Each data source needs a gateway IP, a collection and an interval above 0.", 400);
                    JObject item = config.OfType<JObject>().FirstOrDefault(i => (string)i["ip_address"] == ip && (string)i["coll_name"] == collection);
                    if (item == null)
                        config.Add(item = new JObject { ["ip_address"] = ip, ["coll_name"] = collection, ["last_polled"] = 0 });
                    item["interval"] = interval;
                    item["interval_type"] = (string)row["interval_type"] ?? "";
                }
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "SUCCESS" });
            }, auth: true);

            // type "datasource" deletes one data source of a gateway, "connection" the gateway and
            // what is configured for it.
            service.Map("DELETE", DataSync + "delete-config/", request =>
            {
                string ip = (string)request.Body["ip_address"];
                if ((string)request.Body["type"] == "datasource")
                {
                    JObject item = config.OfType<JObject>().FirstOrDefault(i => (string)i["ip_address"] == ip && (string)i["coll_name"] == (string)request.Body["coll_name"]);
                    if (item == null)
                        return Refuse("No data source " + request.Body["coll_name"] + " on gateway " + ip + ".", 404);
                    item.Remove();
                }
                else
                {
                    JToken connection = connections.FirstOrDefault(c => (string)c == ip);
                    if (connection == null)
                        return Refuse("No gateway with IP " + ip + ".", 404);
                    connection.Remove();
                    foreach (JObject item in config.OfType<JObject>().Where(i => (string)i["ip_address"] == ip).ToList())
                        item.Remove();
                }
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "DELETED" });
            }, auth: true);

            // The gateway's web app answers when it is reached at all.
            service.Map("POST", DataSync + "test_connection/", request =>
                new Response(new JObject { ["success"] = true, ["message"] = "SUCCESS", ["ip_address"] = request.Body["ip_address"] }));
        }

        static Response Refuse(string reason, int status)
        {
            return new Response(new JObject { ["success"] = false, ["reason"] = reason }, status);
        }
    }
}
