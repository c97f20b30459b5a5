// Stand-in for the connector service of the Data-Source Manager window (the BelmeTor form, 127.0.0.1:60005,
// /connector/): removing a connector with its data sources, deleting a data source, the connectors of a type
// (data-source type picker), the backup (evacuation) setting, the data backup keys per collection and their
// time keys, restoring a dump of the store, and the purge of the stored data. All from what the Store holds.
using Newtonsoft.Json.Linq;
using System.IO;
using System.Linq;

namespace ConnectorService
{
    public class DataSourceManagerRoutes : IRouteGroup
    {
        const string S = "/connector/";

        /// <summary>The data sources of a connector: those whose dbname is its name, of its type.</summary>
        public static JObject[] DataSourcesOf(Store store, JObject connector)
        {
            return store.Collection("datasources").OfType<JObject>().Where(d => (string)d["dstype"] == (string)connector["type"]
                && (string)Conf(d)["dbname"] == (string)connector["name"]).ToArray();
        }

        /// <summary>A data source's conf, stored as an object or as its JSON text.</summary>
        public static JObject Conf(JObject datasource)
        {
            return datasource["conf"] as JObject ?? (datasource["conf"] == null ? new JObject() : JObject.Parse((string)datasource["conf"]));
        }

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            int port = ConnectorRoutes.PORT;

            // Body {"index": n}: the connector and its data sources go; the answer counts what was removed.
            service.Map("DELETE", S + "delete-connector/", request =>
            {
                JObject connector = store.Collection("connectors").OfType<JObject>().FirstOrDefault(c => (string)c["index"] == (string)request.Body["index"]);
                if (connector == null)
                    return new Response(new JValue("0"));
                JObject[] datasources = DataSourcesOf(store, connector);
                foreach (JObject datasource in datasources)
                    datasource.Remove();
                connector.Remove();
                store.Save();
                return new Response(new JValue((datasources.Length + 1).ToString()));
            }, port);

            // Body: the selected row (id, collection, dstype, ...); the data source of that id goes.
            service.Map("DELETE", S + "delete-datasource/", request =>
            {
                JObject datasource = store.Find("datasources", "id", (string)request.Body["id"]);
                datasource?.Remove();
                store.Save();
                bool removed = datasource != null;
                return new Response(new JValue(removed ? "1" : "0"));
            }, port);

            service.Map("POST", S + "connectorlist-connectorwise/", request =>
                new Response(new JArray(store.Collection("connectors").OfType<JObject>().Where(c => (string)c["type"] == (string)request.Body["connectorName"]).Select(c => c.DeepClone()))), port);

            // The backup (evacuation) setting: one, replaced by every save; a reset ("on-demand": "reset") clears it.
            service.Map("GET", S + "get-evacuation-metadata/", request =>
            {
                JObject setting = store.Collection("evacuation").OfType<JObject>().FirstOrDefault();
                return new Response(new JObject { ["evacuation"] = setting?.DeepClone() ?? new JObject() });
            }, port);

            service.Map("POST", S + "create-evacuation-metadata/", request =>
            {
                JArray setting = store.Collection("evacuation");
                setting.Clear();
                if ((string)request.Body["on-demand"] != "reset")
                    setting.Add(request.Body.DeepClone());
                store.Save();
                return new Response(new JObject { ["message"] = "UPDATED" });
            }, port);

            // The time keys of a collection: the names of its data source's datetime columns.
            service.Map("POST", S + "timekey/", request =>
            {
                JObject datasource = store.Collection("datasources").OfType<JObject>().FirstOrDefault(d => (string)Conf(d)["collection"] == (string)request.Body["collection"]);
                JArray columns = datasource == null ? new JArray() : Conf(datasource)["column_details"] as JArray ?? new JArray();
                return new Response(new JArray(columns.OfType<JObject>().Where(c => (string)c["type"] == "datetime").Select(c => c["name"])));
            }, port);

            // A data backup key per collection: NEW adds it unless the collection has one, UPDATE replaces it.
            // The key is kept as "<time key>_backup".
            service.Map("POST", S + "add-backupkey/", request =>
            {
                JObject body = (JObject)request.Body.DeepClone();
                JObject saved = store.Find("backupkeys", "collection", (string)body["collection"]);
                bool update = (string)body["operationtype"] == "UPDATE";
                if (update != (saved != null))
                    return new Response(new JObject { ["nModified"] = 0 });
                body["timekey"] = body["timekey"] + "_backup";
                if (update)
                    saved.Replace(body);
                else
                    store.Collection("backupkeys").Add(body);
                store.Save();
                return new Response(new JObject { ["nModified"] = 1 });
            }, port);

            service.Map("GET", S + "get-backupkeys/", request => new Response(store.Collection("backupkeys").DeepClone()), port);

            // Body {"path": file}: a dump of the store (a JSON object of collections) is added to it;
            // a document already in its collection is not added twice.
            service.Map("POST", S + "restore-backup/", request =>
            {
                string path = (string)request.Body["path"];
                if (!File.Exists(path))
                    return new Response(new JObject { ["success"] = false, ["reason"] = "No backup file " + path + "." });
                int restored = 0;
                foreach (JProperty collection in JObject.Parse(File.ReadAllText(path)).Properties().Where(p => p.Value is JArray))
                    foreach (JToken document in (JArray)collection.Value)
                        if (!store.Collection(collection.Name).Any(d => JToken.DeepEquals(d, document)))
                        {
                            store.Collection(collection.Name).Add(document.DeepClone());
                            restored++;
                        }
                store.Save();
                return new Response(new JObject { ["success"] = true, ["restored"] = restored });
            }, port);

            // The data the connectors logged ("data": documents with their collection), of the given
            // collections, or of all when none is given, is purged.
            service.Map("POST", S + "purge-database/", request =>
            {
                JArray collections = request.Body["collections"] as JArray;
                JToken[] purged = store.Collection("data").Where(d => collections == null || collections.Any(c => (string)c == (string)d["collection"])).ToArray();
                foreach (JToken document in purged)
                    document.Remove();
                store.Save();
                return new Response(new JObject { ["success"] = true, ["deleted"] = purged.Length });
            }, port);
        }
    }
}
