// Stand-in for the local connector service of the Data-Source Manager window (the BelmeTor form): 127.0.0.1:60005,
// paths under /connector/. It answers its status and lists the connectors and data sources it holds.
using Newtonsoft.Json.Linq;

namespace ConnectorService
{
    public class ConnectorRoutes : IRouteGroup
    {
        public const int PORT = 60005;

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            // The window reads the body as a JSON string holding a bool.
            service.Map("GET", "/connector/test-connection/", request => new Response(new JValue("True")), PORT);

            service.Map("GET", "/connector/get-connectors/", request => new Response(store.Collection("connectors").DeepClone()), PORT);

            service.Map("GET", "/connector/get-datasources/", request => new Response(store.Collection("datasources").DeepClone()), PORT);

            service.Map("GET", "/connector/get-datasource-list/", request => new Response(store.Collection("datasources").DeepClone()), PORT);
        }
    }
}
