// Stand-in for the zenon routes of the Data-Source Manager window's connector service (127.0.0.1:60005,
// /connector/zenon/): the Zenon connectors (one per zenon project) that ZenonProject saves, and the
// Zenon data sources (metadata) that ZenonVariables saves and reads back. With a MongoDB address
// (--mongo), a saved data source is also written to analyse_db.metadatas, where ZenonConnector reads it.
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class ZenonRoutes : IRouteGroup
    {
        const string ZENON = "/connector/zenon/";

        /// <summary>The MongoDB (mongodb://127.0.0.1:PORT) the data sources also go to; null for none.</summary>
        public static string MongoUrl;

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            // NEW: a connector for the project, unless it has one (EXIST); UPDATE: the connector of that index.
            service.Map("POST", ZENON + "save-connector/", request =>
            {
                JToken body = request.Body;
                JArray connectors = store.Collection("connectors");
                JObject connector;
                if ((string)body["OperationType"] == "UPDATE")
                    connector = connectors.OfType<JObject>().FirstOrDefault(c => (string)c["index"] == (string)body["index"]);
                else if (connectors.OfType<JObject>().Any(c => (string)c["type"] == "Zenon" && (string)c["name"] == (string)body["zenonprojectname"]))
                    return new Response(new JValue("EXIST"));
                else
                {
                    connector = new JObject { ["index"] = connectors.Select(c => (int?)c["index"] ?? 0).DefaultIfEmpty(0).Max() + 1, ["type"] = "Zenon", ["connectorname"] = body["ConnectorName"] };
                    connectors.Add(connector);
                }
                if (connector == null)
                    return new Response(new JValue("NOT FOUND"), 404);
                connector["name"] = body["zenonprojectname"];
                connector["details"] = new JObject { ["zenonprojectname"] = body["zenonprojectname"] };
                store.Save();
                return new Response(new JValue((string)body["OperationType"] == "UPDATE" ? "UPDATED" : "SUCCESS"));
            }, ConnectorRoutes.PORT);

            // A data source of a project's archive, alarms, event list or online variables, found by its
            // collection: NEW adds it unless the collection is taken (EXIST), UPDATE replaces the one of old_collection.
            service.Map("POST", ZENON + "create-metadata/", request =>
            {
                JToken body = request.Body;
                JArray datasources = store.Collection("datasources");
                bool update = (string)body["OperationType"] == "UPDATE";
                JObject datasource = Find(datasources, (string)(update ? body["old_collection"] : body["collection"]));
                if (!update && datasource != null)
                    return new Response(new JValue("EXIST"));
                if (datasource == null)
                {
                    datasource = new JObject { ["id"] = (datasources.Select(d => int.TryParse((string)d["id"], out int id) ? id : 0).DefaultIfEmpty(0).Max() + 1).ToString(), ["dstype"] = "Zenon" };
                    datasources.Add(datasource);
                }
                string oldCollection = (string)datasource["conf"]?["collection"] ?? (string)body["collection"];
                datasource["type"] = body["metadata_type"];
                datasource["clientip"] = body["client_ip"];
                datasource["frequency"] = body["frequency"];
                if (body["evacuation"] != null)
                    datasource["evacuation"] = body["evacuation"];
                datasource["conf"] = new JObject
                {
                    ["collection"] = body["collection"],
                    ["dbname"] = body["database"],
                    ["table"] = body["table"],
                    ["db_table"] = body["db_table"],
                    ["path"] = body["server_path"],
                    ["columninfo"] = body["column_details"],
                };
                if (body["equimentmodelname"] != null)
                    datasource["conf"]["equimentmodelname"] = body["equimentmodelname"];
                store.Save();
                if (MongoUrl != null)
                {
                    BsonDocument metadata = BsonDocument.Parse(datasource.ToString());
                    new MongoClient(MongoUrl).GetDatabase("analyse_db").GetCollection<BsonDocument>("metadatas")
                        .ReplaceOne(Builders<BsonDocument>.Filter.Eq("dstype", "Zenon") & Builders<BsonDocument>.Filter.Eq("conf.collection", oldCollection), metadata, new ReplaceOptions { IsUpsert = true });
                }
                return new Response(new JValue(update ? "UPDATED" : "SUCCESS"));
            }, ConnectorRoutes.PORT);

            // The data source of the collection asked about, with its conf and settings.
            service.Map("POST", ZENON + "get-metadata/", request =>
            {
                JObject datasource = Find(store.Collection("datasources"), (string)request.Body["collection"]);
                return new Response(datasource == null ? new JArray() : new JArray(datasource.DeepClone()));
            }, ConnectorRoutes.PORT);
        }

        static JObject Find(JArray datasources, string collection)
        {
            return datasources.OfType<JObject>().FirstOrDefault(d => (string)d["dstype"] == "Zenon" && d["conf"] is JObject conf && (string)conf["collection"] == collection);
        }
    }
}
