// Stand-in for the S7-TCP connector service (127.0.0.1:60023, /connector/s7-tcp/create_metadata) and the S7-TCP routes of
// the Data-Source Manager window's connector service (127.0.0.1:60005, /connector/s7-tcp/): the tag list of each S7
// project ("s7_tags": name, data_type, address, database, tag_address, rack, slot, port, size, property, format) and the
// S7-TCP data sources (metadata) made from its tags.
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ConnectorService
{
    public class S7TcpRoutes : IRouteGroup
    {
        public const int PORT = 60023;
        const string S7 = "/connector/s7-tcp/";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            int window = ConnectorRoutes.PORT;

            service.Map("POST", S7 + "get_tag_info/", request =>
            {
                List<JObject> tags = Tags(store, request.Body);
                return new Response(tags.Count == 0 ? new JArray() : new JArray(new JObject
                {
                    ["projectname"] = request.Body["projectname"],
                    ["tags"] = new JArray(tags.Select(t => { JObject tag = (JObject)t.DeepClone(); tag.Remove("projectname"); return tag; })),
                }));
            }, window);

            // Adds or replaces the tags by name (an edit renames the tag old_tagname); the answer is a bare bool.
            service.Map("POST", S7 + "tag_info/", request =>
            {
                foreach (JObject tag in request.Body["tags"].OfType<JObject>())
                {
                    string name = (string)(request.Body["old_tagname"] ?? tag["name"]);
                    Tags(store, request.Body).Where(t => (string)t["name"] == name).ToList().ForEach(t => t.Remove());
                    JObject saved = (JObject)tag.DeepClone();
                    saved["projectname"] = request.Body["projectname"];
                    store.Collection("s7_tags").Add(saved);
                }
                store.Save();
                return new Response(true);
            }, window);

            service.Map("DELETE", S7 + "delete-tag/", request =>
            {
                HashSet<string> names = new HashSet<string>(request.Body["tags"].Select(t => (string)t["name"]));
                List<JObject> removed = Tags(store, request.Body).Where(t => names.Contains((string)t["name"])).ToList();
                removed.ForEach(t => t.Remove());
                store.Save();
                return new Response(removed.Count > 0 ? new JObject { ["success"] = true } : new JObject { ["success"] = false, ["err"] = "No such tag." });
            }, window);

            service.Map("POST", S7 + "get-metadata/", request => new Response(new JArray(ById(store, request.Body))), window);

            // A new data source is refused when its collection is taken; an update replaces the one of the id. (The
            // window's Delete is served with the other deletes.)
            service.Map("POST", S7 + "create_metadata", request => OpcUaRoutes.Saved(Metadatas.Save(store, DataSource(request.Body), true, null)), PORT);
            service.Map("PUT", S7 + "create_metadata", request =>
            {
                JObject saved = ById(store, request.Body).FirstOrDefault();
                return OpcUaRoutes.Saved(saved == null ? "NOT FOUND" : Metadatas.Save(store, DataSource(request.Body), false, (string)saved["conf"]["collection"]));
            }, PORT);
        }

        static List<JObject> Tags(Store store, JToken body)
        {
            return store.Collection("s7_tags").OfType<JObject>().Where(t => (string)t["projectname"] == (string)body["projectname"]).ToList();
        }

        static IEnumerable<JObject> ById(Store store, JToken body)
        {
            return Metadatas.All(store).OfType<JObject>().Where(d => (string)d["dstype"] == "S7-TCP" && (string)d["id"] == (string)body["id"]);
        }

        /// <summary>
        /// A data source from the dialog's request: its collection is "type-s7-table", its columns the tags and the
        /// timestamp the service adds as the sort column.
        /// </summary>
        static JObject DataSource(JToken body)
        {
            string collection = body["type"] + "-s7-" + body["table"];
            JArray columns = (JArray)body["tags"].DeepClone();
            columns.Add(Metadatas.Column(collection + "_TIMESTAMP", "time", "sort", "none"));
            return new JObject
            {
                ["dstype"] = "S7-TCP",
                ["type"] = body["type"],
                ["clientip"] = body["client_ip"],
                ["frequency"] = body["frequency"],
                ["connectorname"] = body["ConnectorName"] ?? "",
                ["conf"] = new JObject { ["table"] = body["table"], ["dbname"] = body["database"], ["path"] = body["path"], ["collection"] = collection, ["columninfo"] = columns },
                ["trigger_data"] = body["trigger_data"],
            };
        }
    }
}
