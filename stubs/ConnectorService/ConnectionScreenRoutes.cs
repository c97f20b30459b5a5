// Stand-in for the platform web app's connection API (TARGETURL connections/<name>/ and
// opc-ua/discover-servers/) as the connector screens of the connectors home call it: a connection
// is saved (POST, refused when the name is taken), read, updated (PUT) and deleted by its name, and
// OPC UA discovery lists the servers the store holds for the host and port asked about, else the one
// that listens there.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Sockets;

namespace ConnectorService
{
    public class ConnectionScreenRoutes : IRouteGroup
    {
        const string Connection = ConnectionRoutes.API + "connections/(?!connections-datasources/)(?<name>[^/]+)/";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            service.Map("POST", Connection, request =>
            {
                string name = request.Match.Groups["name"].Value;
                if (store.Find("connections", "name", name) != null)
                    return new Response(new JObject { ["success"] = false, ["message"] = "EXIST", ["reason"] = "A connection named " + name + " already exists." }, 400);
                store.Collection("connections").Add(Stored(request, name));
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "SUCCESS" });
            }, auth: true);

            service.Map("GET", Connection, request =>
            {
                JObject connection = store.Find("connections", "name", request.Match.Groups["name"].Value);
                return connection != null ? new Response(connection.DeepClone()) : NotFound(request);
            }, auth: true);

            service.Map("PUT", Connection, request =>
            {
                string name = request.Match.Groups["name"].Value;
                JObject connection = store.Find("connections", "name", name);
                if (connection == null)
                    return NotFound(request);
                connection.Replace(Stored(request, name));
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "UPDATED" });
            }, auth: true);

            // The connection goes, and with it the data sources saved for it.
            service.Map("DELETE", Connection, request =>
            {
                string name = request.Match.Groups["name"].Value;
                JObject connection = store.Find("connections", "name", name);
                if (connection == null)
                    return NotFound(request);
                connection.Remove();
                foreach (JObject metadata in store.Collection("metadata").OfType<JObject>().Where(m => (string)m["connection_name"] == name).ToList())
                    metadata.Remove();
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "DELETED" });
            }, auth: true);

            // The servers ({ip, port, name, url}) that the store holds for that host and port.
            service.Map("POST", ConnectionRoutes.API + "opc-ua/discover-servers/", request =>
            {
                JArray servers = new JArray(store.Collection("opcua_servers").OfType<JObject>()
                    .Where(s => (string)s["ip"] == (string)request.Body["ip"] && (int)s["port"] == (int)request.Body["port"])
                    .Select(s => new JObject { ["name"] = s["name"], ["url"] = s["url"] }));
                // Else a server that listens there (e.g. the sample OPC UA server) is found under its endpoint url.
                if (servers.Count == 0 && Listens((string)request.Body["ip"], (int)request.Body["port"]))
                    servers.Add(new JObject { ["name"] = "opc.tcp://" + request.Body["ip"] + ":" + request.Body["port"], ["url"] = "opc.tcp://" + request.Body["ip"] + ":" + request.Body["port"] });
                if (servers.Count == 0)
                    return new Response(new JObject { ["success"] = false, ["reason"] = "No OPC UA server found at " + request.Body["ip"] + ":" + request.Body["port"] }, 400);
                return new Response(new JObject { ["success"] = true, ["data"] = servers });
            }, auth: true);
        }

        /// <summary>What a screen sent, kept under the name of its url.</summary>
        static JObject Stored(Request request, string name)
        {
            JObject connection = (JObject)request.Body.DeepClone();
            connection["name"] = name;
            return connection;
        }

        static bool Listens(string host, int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                    return client.ConnectAsync(host, port).Wait(1000) && client.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        static Response NotFound(Request request)
        {
            return new Response(new JObject { ["success"] = false, ["reason"] = "No connection named " + request.Match.Groups["name"].Value + "." }, 404);
        }
    }
}
