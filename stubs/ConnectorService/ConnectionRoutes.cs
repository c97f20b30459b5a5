// Stand-in for the platform web app's connector API (TARGETURL = <web app>/api/ana/connector/):
// the connections with their data sources, and the namespaces, as the connectors home loads them.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class ConnectionRoutes : IRouteGroup
    {
        public const string API = "/api/ana/connector/";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            // Each connection lists the data sources (metadata) saved for it by connection_name.
            service.Map("GET", API + "connections/connections-datasources/", request =>
            {
                JArray metadata = store.Collection("metadata");
                JArray connections = new JArray();
                foreach (JObject connection in store.Collection("connections").OfType<JObject>())
                {
                    JObject item = (JObject)connection.DeepClone();
                    item["metadata"] = new JArray(metadata.OfType<JObject>()
                        .Where(m => (string)m["connection_name"] == (string)connection["name"])
                        .Select(m => m.DeepClone()));
                    connections.Add(item);
                }
                return new Response(new JObject { ["connections"] = connections, ["datasources"] = metadata.DeepClone() });
            }, auth: true);

            service.Map("GET", API + "namespace/", request =>
                new Response(new JObject { ["data"] = store.Collection("namespaces").DeepClone() }), auth: true);
        }
    }
}
