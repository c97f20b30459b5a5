// Stand-in for the Modbus routes of the Data-Source Manager window's connector services: the device types and
// their tags (127.0.0.1:60005 /connector/modbus/ and, for ABB, /connector/modbus_abb/), the Modbus data sources
// that the Modbus collectors store (localhost:60024 and, for ABB, localhost:60030 /connector/modbus/create_metadata),
// and the Modbus Custom tags and data sources (60005 /connector/modbus_custom/).
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ConnectorService
{
    public class ModbusRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            foreach (var flavour in new[] { new { Path = "/connector/modbus/", Devices = "modbus_devices", Collector = 60024 }, new { Path = "/connector/modbus_abb/", Devices = "modbus_abb_devices", Collector = 60030 } })
            {
                JObject Device(JToken name) => store.Collection(flavour.Devices).OfType<JObject>().FirstOrDefault(d => (string)d["device_name"] == (string)name);

                service.Map("GET", flavour.Path + "modbus-device-list/", request =>
                    new Response(new JArray(store.Collection(flavour.Devices).Select(d => d["device_name"]))), ConnectorRoutes.PORT);
                service.Map("POST", flavour.Path + "modbus-get_tags/", request =>
                    new Response(Device(request.Body["device_name"])?["tags"]?.DeepClone() ?? new JArray()), ConnectorRoutes.PORT);
                // A new device type must have a new name; an edited one gets the whole tag list it is sent.
                service.Map("POST", flavour.Path + "modbus-save_tags/", request =>
                {
                    JObject device = Device(request.Body["device_name"]);
                    if (device != null && (string)request.Body["operation"] == "new")
                        return new Response(new JObject { ["s"] = false, ["m"] = "The device " + request.Body["device_name"] + " exists." });
                    if (device == null)
                        store.Collection(flavour.Devices).Add(device = new JObject { ["device_name"] = request.Body["device_name"] });
                    device["tags"] = request.Body["tags"];
                    store.Save();
                    return new Response(new JObject { ["s"] = true });
                }, ConnectorRoutes.PORT);
                // The data source of the collection asked about, in the form the collector keeps it; none: one empty entry.
                service.Map("POST", flavour.Path + "get-metadata/", request =>
                {
                    JObject record = Metadatas.Find(store, (string)request.Body["collection"] ?? "");
                    return new Response(new JArray(record?.DeepClone() ?? new JObject()));
                }, ConnectorRoutes.PORT);

                // The collector: POST a new data source, PUT an edited one (found by old_collection), DELETE one.
                foreach (string method in new[] { "POST", "PUT" })
                    service.Map(method, "/connector/modbus/create_metadata", request =>
                    {
                        string status = Metadatas.Save(store, Collected(request.Body), request.Method == "POST", (string)request.Body["old_collection"]);
                        return new Response(new JObject { ["s"] = status == "SUCCESS" || status == "UPDATED", ["m"] = status });
                    }, flavour.Collector);
                service.Map("DELETE", "/connector/modbus/create_metadata", request =>
                {
                    bool deleted = Metadatas.Delete(store, Metadatas.Find(store, (string)request.Body["collection"]));
                    return new Response(new JObject { ["s"] = deleted, ["m"] = deleted ? "DELETED" : "No data source " + request.Body["collection"] + "." });
                }, flavour.Collector);
            }

            // Modbus Custom: one tag list; a tag's name is unique, and a tag in use is also edited or removed in the data sources.
            string custom = "/connector/modbus_custom/";
            JArray customTags = store.Collection("modbus_custom_tags");
            IEnumerable<JToken> CustomColumns() => Metadatas.All(store).OfType<JObject>().Where(d => (string)d["dstype"] == "Modbus" && d["group"] != null)
                .SelectMany(d => d["conf"]["columninfo"]).ToList();
            service.Map("GET", custom + "modbus-get_tags/", request => new Response(customTags.DeepClone()), ConnectorRoutes.PORT);
            service.Map("POST", custom + "check-tag/", request => new Response(new JValue(CustomColumns().Any(c => (string)c["name"] == (string)request.Body))), ConnectorRoutes.PORT);
            service.Map("POST", custom + "add-edit-del-tag/", request =>
            {
                JToken body = request.Body;
                string name = (string)body["name"];
                JObject tag = customTags.OfType<JObject>().FirstOrDefault(t => (string)t["index"] == (string)body["index"]);
                switch ((string)body["ops"])
                {
                    case "add":
                        if (customTags.Any(t => (string)t["name"] == name))
                            return new Response(new JValue("present"));
                        tag = new JObject { ["index"] = customTags.Select(t => (int)t["index"]).DefaultIfEmpty(0).Max() + 1 };
                        customTags.Add(tag);
                        break;
                    case "edit":
                        if (tag == null)
                            return new Response(new JValue("null"));
                        if (customTags.Any(t => t != tag && (string)t["name"] == name))
                            return new Response(new JValue("present"));
                        foreach (JToken column in CustomColumns().Where(c => (string)c["name"] == (string)tag["name"]))
                            column["name"] = name;
                        break;
                    default:
                        if (tag == null)
                            return new Response(new JValue("null"));
                        tag.Remove();
                        List<JToken> columns = CustomColumns().Where(c => (string)c["name"] == name).ToList();
                        columns.ForEach(c => c.Remove());
                        store.Save();
                        return new Response(new JValue(new JObject { ["metadata"] = columns.Count > 0 ? "true" : "false" }.ToString()));
                }
                foreach (string key in new[] { "name", "register_address", "size", "function_call", "data_type", "multiplication_factor", "scaling" })
                    tag[key] = body[key];
                store.Save();
                return new Response(new JValue((string)body["ops"] == "add" ? "added" : "edited"));
            }, ConnectorRoutes.PORT);
            service.Map("POST", custom + "get-metadata/", request =>
            {
                JObject record = Metadatas.Find(store, (string)request.Body["collection"] ?? "");
                return new Response(new JArray(record?.DeepClone() ?? new JObject()));
            }, ConnectorRoutes.PORT);
            // A Modbus Custom data source keeps its group (gateway, slave and tags) for the collector.
            service.Map("POST", custom + "modbus-create-metadata/", request =>
            {
                JToken body = request.Body;
                JObject record = new JObject
                {
                    ["dstype"] = body["dstype"], ["type"] = body["metadata_type"], ["connectorname"] = body["connectorname"], ["clientip"] = body["client_ip"],
                    ["conf"] = new JObject
                    {
                        ["collection"] = body["collection"], ["dbname"] = body["database"], ["table"] = body["table"],
                        ["columninfo"] = new JArray(body["column_details"].Select(c => Metadatas.Column(c["name"], c["type"], c["property"], c["format"]))),
                    },
                    ["group"] = body["group"],
                };
                foreach (string key in new[] { "frequency", "evacuation", "sequencenumber", "stepnumber", "printinterval", "writeDiff" })
                    if (body[key] != null)
                        record[key] = body[key];
                return new Response(new JValue(Metadatas.Save(store, record, (string)body["OperationType"] != "UPDATE", (string)body["old_collection"])));
            }, ConnectorRoutes.PORT);
        }

        /// <summary>
        /// A data source as the collector keeps it from what the dialog sends in short keys: its gateway (p), slave (s),
        /// client (i), device type and name (dt, dn), and per tag the name (n), column type (d), address (a), register
        /// type (t), endian (e), byte swap (w), size, function (f), factors (m_*) and scale (s).
        /// </summary>
        static JObject Collected(JToken body)
        {
            JArray tags = new JArray(body["tags"].Select(t => new JObject
            {
                ["name"] = t["n"], ["property"] = t["property"], ["format"] = t["format"], ["address"] = t["a"], ["size"] = t["size"], ["f"] = t["f"], ["mode"] = t["mode"], ["s"] = t["s"],
                ["data_type"] = new JObject { ["s_t"] = t["d"], ["type"] = t["t"], ["endian"] = t["e"], ["word"] = ((string)t["e"] == "big") == (bool)t["w"] ? "little" : "big" },
                ["m"] = new JObject { ["m_c"] = t["m_c"], ["m_t1"] = t["m_t1"], ["m_o"] = t["m_o"], ["m_t2"] = t["m_t2"], ["m_o2"] = t["m_o2"] },
            }));
            JObject record = new JObject
            {
                ["dstype"] = body["dstype"], ["type"] = body["type"], ["connectorname"] = body["connectorname"], ["clientip"] = body["i"],
                ["ip"] = body["i"], ["coll"] = body["collection"], ["project"] = body["p"], ["port"] = body["prt"], ["s_id"] = body["s"],
                ["d_type"] = body["dt"], ["d_name"] = body["dn"], ["trigger_data"] = body["trigger_data"], ["wb_dependent_tags"] = body["wb_dependent_tags"], ["tags"] = tags,
                ["conf"] = new JObject
                {
                    ["collection"] = body["collection"], ["dbname"] = body["p"], ["table"] = body["table"],
                    ["columninfo"] = new JArray(body["tags"].Select(t => Metadatas.Column(t["n"], t["d"], t["property"], t["format"]))),
                },
            };
            foreach (string key in new[] { "st_a", "evacuation" })
                if (body[key] != null)
                    record[key] = body[key];
            return record;
        }
    }
}
