// Stand-in for the OPC DA routes of the Data-Source Manager window's connector service (127.0.0.1:60005,
// /connector/opc_da/, also spelled /connector/opcda/): the OPC DA data sources (metadata) that the OPC DA dialog saves
// and reads back, kept as the OPC Classic client reads them (conf: cname, path, spath, rmode, triggers, columninfo;
// tags: firsttag, secontag, condition), and the tags imported by hand or from a CSV file ("opc_da_tags", per project
// and OPC server).
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ConnectorService
{
    public class OpcDaRoutes : IRouteGroup
    {
        const string OPCDA = "/connector/opc_?da/";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            int port = ConnectorRoutes.PORT;

            // NEW: EXIST when the collection is taken; UPDATE: replaces the data source of old_collection.
            service.Map("POST", OPCDA + "opcda-create-metadata/", request =>
            {
                JObject body = (JObject)request.Body;
                JObject datasource = new JObject
                {
                    ["dstype"] = body["dstype"],
                    ["type"] = body["metadatatype"],
                    ["frequency"] = body["frequency"],
                    ["connectorname"] = body["ConnectorName"] ?? "",
                    ["conf"] = new JObject
                    {
                        ["table"] = body["table"],
                        ["dbname"] = body["projectname"],
                        ["path"] = body["opc_servername"],
                        ["collection"] = body["collection"],
                        ["cname"] = body["projectname"],
                        ["spath"] = body["opc_servername_sec"] ?? "",
                        ["rmode"] = ((string)body["failover"] ?? "hot").ToLower(),
                        ["triggers"] = body["triggers"] ?? new JArray(),
                        ["columninfo"] = new JArray(body["column_details"].OfType<JObject>().Select(Column)),
                    },
                };
                if ((string)body["firsttag"] != "" || (string)body["secontag"] != "")
                    datasource["tags"] = new JObject { ["firsttag"] = body["firsttag"], ["secontag"] = body["secontag"], ["condition"] = body["condition"] };
                if (body["evacuation"] != null)
                    datasource["evacuation"] = body["evacuation"];
                return new Response(Metadatas.Save(store, datasource, (string)body["OperationType"] != "UPDATE", (string)body["old_collection"]));
            }, port);

            service.Map("POST", OPCDA + "get-metadata/", request =>
                new Response(new JArray(Metadatas.All(store).OfType<JObject>().Where(d => ((string)d["dstype"] ?? "").StartsWith("OPC-DA")
                    && (string)DataSourceManagerRoutes.Conf(d)["collection"] == (string)request.Body["collection"]))), port);

            // The imported tags of the project's OPC server, as one entry.
            service.Map("POST", OPCDA + "get_tag_info/", request =>
            {
                List<JObject> tags = Tags(store, request.Body);
                return new Response(tags.Count == 0 ? new JArray() : new JArray(new JObject
                {
                    ["projectname"] = request.Body["projectname"],
                    ["opc_servername"] = request.Body["opc_servername"],
                    ["tags"] = new JArray(tags.Select(t => new JObject { ["itemName"] = t["itemName"], ["type"] = t["type"] })),
                }));
            }, port);

            // Adds the tags (an update renames the tag old_tagname); the answer is a bare bool.
            service.Map("POST", OPCDA + "tag_info/", request =>
            {
                foreach (JObject tag in request.Body["tags"].OfType<JObject>())
                {
                    string name = (string)((string)request.Body["op"] == "update" ? request.Body["old_tagname"] : tag["itemName"]);
                    JObject saved = Tags(store, request.Body).FirstOrDefault(t => (string)t["itemName"] == name);
                    if (saved == null)
                        store.Collection("opc_da_tags").Add(saved = new JObject { ["projectname"] = request.Body["projectname"], ["opc_servername"] = request.Body["opc_servername"] });
                    saved["itemName"] = tag["itemName"];
                    saved["type"] = tag["type"];
                }
                store.Save();
                return new Response(true);
            }, port);

            // How many of the project's data sources hold the tag as a column.
            service.Map("POST", OPCDA + "checking-tag/", request => new Response(new JObject
            {
                ["success"] = true,
                ["count"] = Holding(store, request.Body).Count(),
            }), port);

            // Deletes the tag, and its column from the project's data sources.
            service.Map("DELETE", OPCDA + "delete-tag/", request =>
            {
                string name = (string)request.Body["itemName"];
                List<JObject> removed = Tags(store, request.Body).Where(t => (string)t["itemName"] == name).ToList();
                if (removed.Count == 0)
                    return new Response(new JObject { ["success"] = false, ["err"] = "No tag " + name + "." });
                removed.ForEach(t => t.Remove());
                foreach (JObject datasource in Holding(store, request.Body))
                {
                    JObject conf = DataSourceManagerRoutes.Conf(datasource);
                    conf["columninfo"].Where(c => (string)c["itemName"] == name || (string)c["name"] == name).ToList().ForEach(c => c.Remove());
                    if (!(datasource["conf"] is JObject))
                        datasource["conf"] = conf;
                }
                store.Save();
                return new Response(new JObject { ["success"] = true });
            }, port);
        }

        /// <summary>A column as kept: the matching flags default to false.</summary>
        static JObject Column(JObject column)
        {
            JObject kept = (JObject)column.DeepClone();
            foreach (string flag in new[] { "isMatchColumn", "isenddate", "isstartdate" })
                if (kept[flag] == null)
                    kept[flag] = false;
            return kept;
        }

        static List<JObject> Tags(Store store, JToken body)
        {
            return store.Collection("opc_da_tags").OfType<JObject>()
                .Where(t => (string)t["projectname"] == (string)body["projectname"] && (string)t["opc_servername"] == (string)body["opc_servername"]).ToList();
        }

        static IEnumerable<JObject> Holding(Store store, JToken body)
        {
            string name = (string)body["itemName"];
            return Metadatas.All(store).OfType<JObject>().Where(d => ((string)d["dstype"] ?? "").StartsWith("OPC-DA") && (string)DataSourceManagerRoutes.Conf(d)["dbname"] == (string)body["projectname"]
                && DataSourceManagerRoutes.Conf(d)["columninfo"].Any(c => (string)c["itemName"] == name || (string)c["name"] == name)).ToList();
        }
    }
}
