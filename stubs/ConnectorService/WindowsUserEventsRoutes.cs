// Stand-in for the Windows user events route of the Data-Source Manager window's connector service
// (127.0.0.1:60005 /connector/windows_user_events/create-metadata/): a data source of the Windows user events,
// added (POST) or changed by its id (PUT). Its delete is the web app's (DataSourceDeleteRoutes).
using Newtonsoft.Json.Linq;

namespace ConnectorService
{
    public class WindowsUserEventsRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            foreach (string method in new[] { "POST", "PUT" })
                service.Map(method, "/connector/windows_user_events/create-metadata/", request =>
                {
                    JToken body = request.Body;
                    JObject record = new JObject
                    {
                        ["dstype"] = body["dstype"], ["type"] = body["type"], ["frequency"] = body["frequency"], ["start_ep"] = body["start_ep"],
                        ["conf"] = new JObject { ["collection"] = body["type"] + "-" + body["table"], ["dbname"] = body["dstype"], ["table"] = body["table"] },
                    };
                    string old = request.Method == "PUT" ? (string)Metadatas.FindById(store, (string)body["id"])?["conf"]?["collection"] : null;
                    return new Response(new JValue(Metadatas.Save(store, record, request.Method == "POST", old)));
                }, ConnectorRoutes.PORT);
        }
    }
}
