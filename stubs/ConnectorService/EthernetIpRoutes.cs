// Stand-in for the EtherNet/IP connector services of the Data-Source Manager window: the CompactLogix/ControlLogix
// collector (127.0.0.1:60021 /connector/ethernet_ip/: browse_plc, create_metadata), the MicroLogix collector
// (127.0.0.1:60030 /connector/micrologix/create_metadata) and the connector service's EtherNet/IP routes (60005
// /connector/ethernet_ip/: get-metadata, the MicroLogix tags imported per project). A PLC's tags are data held for
// its address ("ethernet_ip_plc_tags": {ipaddress, tags[{name, datatype, size}]}); the deletes are in
// DataSourceDeleteRoutes.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class EthernetIpRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            service.Map("POST", "/connector/ethernet_ip/browse_plc", request =>
            {
                JObject plc = store.Find("ethernet_ip_plc_tags", "ipaddress", (string)request.Body["ipaddress"]);
                return new Response(plc == null
                    ? new JObject { ["success"] = false, ["result"] = "No PLC at " + request.Body["ipaddress"] + "." }
                    : new JObject { ["success"] = true, ["result"] = plc["tags"].DeepClone() });
            }, 60021);

            foreach (var collector in new[] { new { Port = 60021, Path = "/connector/ethernet_ip/create_metadata" }, new { Port = 60030, Path = "/connector/micrologix/create_metadata" } })
                foreach (string method in new[] { "POST", "PUT" })
                    service.Map(method, collector.Path, request =>
                    {
                        string status = Metadatas.Save(store, Collected(request.Body), request.Method == "POST", (string)request.Body["collection"]);
                        return new Response(new JObject { ["success"] = status == "SUCCESS" || status == "UPDATED", ["message"] = status });
                    }, collector.Port);

            service.Map("POST", "/connector/ethernet_ip/get-metadata/", request =>
            {
                JObject record = Metadatas.Find(store, (string)request.Body["collection"] ?? "");
                return new Response(record == null ? new JArray() : new JArray(record.DeepClone()));
            }, ConnectorRoutes.PORT);

            // MicroLogix tags imported from a CSV, per project (a tag of the same name is replaced).
            service.Map("POST", "/connector/ethernet_ip/micrologix_tag_info/", request =>
            {
                JObject project = store.Find("micrologix_tags", "projectname", (string)request.Body["projectname"]);
                if (project == null)
                    store.Collection("micrologix_tags").Add(project = new JObject { ["projectname"] = request.Body["projectname"], ["tags"] = new JArray() });
                JArray tags = (JArray)project["tags"];
                foreach (JObject tag in request.Body["tags"].OfType<JObject>())
                {
                    tags.OfType<JObject>().FirstOrDefault(t => (string)t["name"] == (string)tag["name"])?.Remove();
                    tags.Add(tag.DeepClone());
                }
                store.Save();
                return new Response(new JValue(true));
            }, ConnectorRoutes.PORT);
            service.Map("POST", "/connector/ethernet_ip/micrologix_get_tag_info/", request =>
            {
                JObject project = store.Find("micrologix_tags", "projectname", (string)request.Body["projectname"]);
                return new Response(project == null ? new JArray() : new JArray(project.DeepClone()));
            }, ConnectorRoutes.PORT);
        }

        /// <summary>
        /// A data source as the collector keeps it: the collection is the type and the name; a tag's address is its
        /// own (MicroLogix) or its name; every trigger tag is kept with its name and address.
        /// </summary>
        static JObject Collected(JToken body)
        {
            JObject record = new JObject
            {
                ["dstype"] = body["dstype"], ["type"] = body["type"], ["connectorname"] = body["connectorname"] ?? body["protocol"], ["protocol"] = body["protocol"],
                ["clientip"] = body["client_ip"], ["trigger_data"] = Triggers(body["trigger_data"]),
                ["conf"] = new JObject
                {
                    ["collection"] = body["type"] + "-" + body["collection_name"], ["dbname"] = body["project_name"], ["table"] = body["collection_name"], ["path"] = body["path"],
                    ["columninfo"] = new JArray(body["tags"].Select(t => new JObject
                    {
                        ["name"] = t["name"], ["address"] = t["address"] ?? t["name"], ["type"] = t["datatype"], ["property"] = t["property"], ["format"] = t["format"], ["mode"] = t["mode"],
                    })),
                },
            };
            if (body["evacuation"] != null)
                record["evacuation"] = body["evacuation"];
            return record;
        }

        static JToken Triggers(JToken trigger)
        {
            JObject copy = (JObject)trigger.DeepClone();
            foreach (JObject tag in (copy["tags"] ?? new JArray()).OfType<JObject>())
            {
                tag["name"] = tag["tag_info"]["name"];
                tag["address"] = tag["tag_info"]["address"] ?? tag["tag_info"]["name"];
            }
            foreach (string key in new[] { "start_tag", "interval_tag" })
                if (copy[key] != null)
                    copy[key] = copy[key] is JObject tag ? tag : new JObject { ["name"] = copy[key], ["address"] = copy[key] };
            return copy;
        }
    }
}
