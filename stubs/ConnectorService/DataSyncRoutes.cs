// Stand-in for the platform's data-sync API (TARGETURL data_sync/...): the gateway connections,
// their sync configuration and the data sources offered for syncing (the platform's data sources,
// by collection), as the data-sync screen loads them.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class DataSyncRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            service.Map("GET", ConnectionRoutes.API + "data_sync/get_datasources/", request =>
                new Response(new JObject
                {
                    ["success"] = true,
                    ["data"] = new JObject
                    {
                        ["connections"] = store.Collection("data_sync_connections").DeepClone(),
                        ["config"] = store.Collection("data_sync_config").DeepClone(),
                        ["datasources"] = new JArray(store.Collection("metadata").OfType<JObject>().Select(m => new JObject { ["coll_name"] = m["collection"], ["connection_name"] = m["connection_name"] })),
                    },
                }), auth: true);
        }
    }
}
