// Stand-in for the grouping connector service of the Data-Source Manager window (127.0.0.1:60010
// /connector/grouping/): the columns of the data sources a grouping data source puts together (read from the data
// sources the store holds), and the grouping data sources themselves. Their delete is in DataSourceDeleteRoutes.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class GroupingRoutes : IRouteGroup
    {
        const string GROUPING = "/connector/grouping/";
        const int PORT = 60010;

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            // The data source of the collection chosen (db_table), with its columns.
            service.Map("POST", GROUPING + "get-column-details/", request =>
            {
                JObject record = Metadatas.Find(store, (string)request.Body["db_table"]);
                return new Response(record == null ? new JArray() : new JArray(record.DeepClone()));
            }, PORT);

            service.Map("POST", GROUPING + "get-metadata/", request =>
            {
                JObject record = Metadatas.Find(store, (string)request.Body["collection"] ?? "");
                return new Response(record == null ? new JArray() : new JArray(record.DeepClone()));
            }, PORT);

            // The columns keep where they come from (datasource_id, collection_name), their filters and group maps.
            service.Map("POST", GROUPING + "create-metadata/", request =>
            {
                JToken body = request.Body;
                JObject record = new JObject
                {
                    ["dstype"] = body["dstype"], ["type"] = body["metadata_type"], ["clientip"] = body["client_ip"], ["data_in_interval"] = body["data_in_interval"],
                    ["frequency"] = body["frequency"], ["tolerence"] = body["tolerence"], ["interval"] = body["interval"], ["startdatetime"] = body["startdatetime"],
                    ["evacuation"] = body["evacuation"],
                    ["conf"] = new JObject
                    {
                        ["collection"] = body["collection"], ["dbname"] = body["database"], ["table"] = body["table"], ["db_table"] = body["db_table"],
                        ["path"] = body["server_path"], ["columninfo"] = body["column_details"],
                    },
                };
                return new Response(new JValue(Metadatas.Save(store, record, (string)body["OperationType"] != "UPDATE", (string)body["old_collection"])));
            }, PORT);
        }
    }
}
