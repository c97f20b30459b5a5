// Stand-in for the Modbus gateway and group routes of the Data-Source Manager window's connector service
// (127.0.0.1:60005 /connector/modbus/): the gateways (the window's Modbus connectors), slaves and tags of the
// Modbus driver, the groups that put tags of slaves of gateways together (name, type, gateways[comm_name,
// comm_index, slaves[name, trigger, data[tags]]]), and the data source (metadata) of a group.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ConnectorService
{
    public class ModbusManagerRoutes : IRouteGroup
    {
        const string MODBUS = "/connector/modbus/";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            JArray groups = store.Collection("modbus_groups");
            JObject Group(JToken name) => groups.OfType<JObject>().FirstOrDefault(g => (string)g["name"] == (string)name);
            JObject Gateway(JObject group, JToken name) => group?["gateways"]?.OfType<JObject>().FirstOrDefault(g => (string)g["comm_name"] == (string)name);
            JObject Slave(JObject gateway, JToken name) => gateway?["slaves"]?.OfType<JObject>().FirstOrDefault(s => (string)s["name"] == (string)name);
            Response Saved(JToken answer)
            {
                store.Save();
                return new Response(answer);
            }

            // Gateways, slaves and tags: listed, and added, edited or deleted (not while a group uses them: "present").
            foreach (var kind in new[]
            {
                new { Name = "slave", Collection = "modbus_slaves", Keys = new[] { "name", "slave_id", "trigger" }, InGroup = (Func<JObject, string, bool>)((g, n) => g["gateways"].Any(w => Slave((JObject)w, n) != null)) },
                new { Name = "tag", Collection = "modbus_tags", Keys = new[] { "name", "register_address", "size", "function_call", "data_type", "multiplication_factor", "scaling" },
                    InGroup = (Func<JObject, string, bool>)((g, n) => g["gateways"].SelectMany(w => w["slaves"] ?? new JArray()).Any(s => (s["data"] ?? new JArray()).Any(t => (string)t["name"] == n))) },
            })
            {
                JArray items = store.Collection(kind.Collection);
                service.Map("GET", MODBUS + "get-" + kind.Name + "-list/", request => new Response(items.DeepClone()), ConnectorRoutes.PORT);
                service.Map("POST", MODBUS + "add-edit-del-" + kind.Name + "/", request =>
                {
                    JToken body = request.Body;
                    JObject item = items.OfType<JObject>().FirstOrDefault(i => (string)i["index"] == (string)body["index"]);
                    if ((string)body["ops"] == "delete")
                    {
                        if (item == null)
                            return new Response(new JValue("null"));
                        if (groups.OfType<JObject>().Any(g => kind.InGroup(g, (string)item["name"])))
                            return new Response(new JValue("present"));
                        item.Remove();
                        return Saved(new JValue("deleted"));
                    }
                    if ((string)body["ops"] == "add")
                    {
                        if (items.Any(i => (string)i["name"] == (string)body["name"]))
                            return new Response(new JValue("present"));
                        items.Add(item = new JObject { ["index"] = items.Select(i => (int)i["index"]).DefaultIfEmpty(0).Max() + 1 });
                    }
                    else if (item == null)
                        return new Response(new JValue("null"));
                    foreach (string key in kind.Keys)
                        if (body[key] != null)
                            item[key] = body[key];
                    return Saved(new JValue((string)body["ops"] == "add" ? "added" : "edited"));
                }, ConnectorRoutes.PORT);
            }

            // The gateways are the Modbus connectors of the window's list (type Modbus, connector name Modbus): listed
            // with their gateway_name, ip_address and port, and added, edited or deleted as such connectors.
            JArray connectors = store.Collection("connectors");
            IEnumerable<JObject> Gateways() => connectors.OfType<JObject>().Where(c => (string)c["type"] == "Modbus" && (string)c["connectorname"] == "Modbus");
            service.Map("GET", MODBUS + "get-gateway-list/", request => new Response(new JArray(Gateways().Select(c => new JObject
            {
                ["index"] = c["index"], ["name"] = c["name"], ["ip_address"] = c["details"]["ip_address"], ["port"] = c["details"]["port"],
            }))), ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "add-edit-del-gateway/", request =>
            {
                JToken body = request.Body;
                JObject connector = Gateways().FirstOrDefault(c => (string)c["index"] == (string)body["index"]);
                if ((string)body["ops"] == "delete")
                {
                    if (connector == null)
                        return new Response(new JValue("null"));
                    if (groups.OfType<JObject>().Any(g => Gateway(g, connector["name"]) != null))
                        return new Response(new JValue("present"));
                    connector.Remove();
                    return Saved(new JValue("deleted"));
                }
                if (Gateways().Any(c => c != connector && (string)c["name"] == (string)body["name"]))
                    return new Response(new JValue("present"));
                if ((string)body["ops"] == "add")
                    connectors.Add(connector = new JObject
                    {
                        ["index"] = connectors.Select(c => (int?)c["index"] ?? 0).DefaultIfEmpty(0).Max() + 1, ["type"] = "Modbus", ["connectorname"] = "Modbus", ["details"] = new JObject(),
                    });
                else if (connector == null)
                    return new Response(new JValue("null"));
                connector["name"] = connector["details"]["gateway_name"] = body["name"];
                connector["details"]["ip_address"] = body["ip_address"];
                connector["details"]["port"] = body["port"].ToString();
                return Saved(new JValue((string)body["ops"] == "add" ? "added" : "edited"));
            }, ConnectorRoutes.PORT);

            service.Map("GET", MODBUS + "get-group-list/", request => new Response(groups.DeepClone()), ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "get-group/", request => new Response(Group(request.Body["group"])?.DeepClone() ?? new JObject { ["name"] = "" }), ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "if-group-exists/", request => new Response(new JValue(Group(request.Body["name"]) != null)), ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "edit-del-group/", request =>
            {
                JObject group = Group(request.Body["name"]);
                group?.Remove();
                return Saved(new JValue(group != null ? "deleted" : "null"));
            }, ConnectorRoutes.PORT);
            // A new group, or the gateways it lacks added to an existing one.
            service.Map("POST", MODBUS + "create-group/", request =>
            {
                JObject group = Group(request.Body["name"]);
                if (group == null)
                    groups.Add(group = new JObject { ["name"] = request.Body["name"], ["gateways"] = new JArray() });
                group["type"] = request.Body["type"];
                foreach (JObject gateway in request.Body["gateways"].OfType<JObject>().Where(g => Gateway(group, g["comm_name"]) == null))
                    ((JArray)group["gateways"]).Add(gateway.DeepClone());
                return Saved(new JValue(true));
            }, ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "get-gateway/", request => new Response(Group(request.Body["group"])?["gateways"]?.DeepClone() ?? new JArray()), ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "get-slaves/", request =>
                new Response(new JArray((Gateway(Group(request.Body["group"]), request.Body["gateway"])?["slaves"] ?? new JArray()).Select(s => s["name"]))), ConnectorRoutes.PORT);
            // Slaves into a gateway of the group (replacing a slave of the same name).
            service.Map("POST", MODBUS + "add-slaves/", request =>
            {
                JObject gateway = Gateway(Group(request.Body["group"]), request.Body["gateway"]);
                if (gateway == null)
                    return new Response(new JValue(false));
                if (gateway["slaves"] == null)
                    gateway["slaves"] = new JArray();
                foreach (JObject slave in request.Body["slaves"].OfType<JObject>())
                {
                    Slave(gateway, slave["name"])?.Remove();
                    ((JArray)gateway["slaves"]).Add(slave.DeepClone());
                }
                return Saved(new JValue(true));
            }, ConnectorRoutes.PORT);
            // Tags into a slave of a gateway of the group (replacing a tag of the same name).
            service.Map("POST", MODBUS + "add-tags/", request =>
            {
                JObject slave = Slave(Gateway(Group(request.Body["group"]), request.Body["gateway"]), request.Body["slave"]);
                if (slave == null)
                    return new Response(new JValue(false));
                JArray data = slave["data"] as JArray ?? (JArray)(slave["data"] = new JArray());
                foreach (JObject tag in request.Body["data"].OfType<JObject>())
                {
                    data.OfType<JObject>().FirstOrDefault(t => (string)t["name"] == (string)tag["name"])?.Remove();
                    data.Add(tag.DeepClone());
                }
                return Saved(new JValue(true));
            }, ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "edit-slave-in-group/", request =>
            {
                JObject group = Group(request.Body["group"]);
                JObject slave = Slave(Gateway(group, request.Body["gateway"]), request.Body["slave"]);
                if (slave == null)
                    return new Response(new JObject { ["name"] = "" });
                slave["trigger"]["interval"] = request.Body["interval"];
                return Saved(group.DeepClone());
            }, ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "edit-tag-in-group/", request =>
            {
                JObject group = Group(request.Body["group"]);
                JObject tag = Slave(Gateway(group, request.Body["gateway"]), request.Body["slave"])?["data"]?.OfType<JObject>().FirstOrDefault(t => (string)t["name"] == (string)request.Body["tag"]);
                if (tag == null)
                    return new Response(new JObject { ["name"] = "" });
                foreach (JProperty property in request.Body["taginfo"].OfType<JProperty>())
                    tag[property.Name] = property.Value;
                return Saved(group.DeepClone());
            }, ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "del-gateway-group/", request =>
            {
                JObject group = Group(request.Body["group"]);
                List<JObject> gone = request.Body["gateways"].Select(n => Gateway(group, n)).Where(g => g != null).ToList();
                gone.ForEach(g => g.Remove());
                return Saved(new JValue(gone.Count > 0));
            }, ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "del-slave-group/", request =>
            {
                JObject group = Group(request.Body["group"]);
                List<JObject> gone = request.Body["gateways"].Select(n => Slave(Gateway(group, n), request.Body["slave"])).Where(s => s != null).ToList();
                gone.ForEach(s => s.Remove());
                return Saved(new JValue(gone.Count > 0));
            }, ConnectorRoutes.PORT);
            service.Map("POST", MODBUS + "del-tag-group/", request =>
            {
                JObject group = Group(request.Body["group"]);
                List<JObject> gone = request.Body["gateways"].Select(n => Slave(Gateway(group, n), request.Body["slave"])?["data"]?.OfType<JObject>()
                    .FirstOrDefault(t => (string)t["name"] == (string)request.Body["tag"])).Where(t => t != null).ToList();
                gone.ForEach(t => t.Remove());
                return Saved(new JValue(gone.Count > 0));
            }, ConnectorRoutes.PORT);
            // The data source of a group: its collection is the group's name; false when there is no such group or
            // the data source exists.
            service.Map("POST", MODBUS + "create-metadata/", request =>
            {
                JObject group = Group(request.Body["name"]);
                if (group == null)
                    return new Response(new JValue(false));
                JArray columns = new JArray(new JObject { ["name"] = request.Body["sortcolumn"], ["type"] = "time", ["property"] = "sort", ["format"] = "none" });
                foreach (JToken tag in group["gateways"].SelectMany(w => w["slaves"] ?? new JArray()).SelectMany(s => s["data"] ?? new JArray()))
                    columns.Add(Metadatas.Column(tag["name"], "number", "none", "none"));
                JObject record = new JObject
                {
                    ["dstype"] = request.Body["dstype"], ["type"] = request.Body["type"], ["connectorname"] = "Modbus", ["group"] = group.DeepClone(),
                    ["conf"] = new JObject
                    {
                        ["collection"] = group["name"], ["dbname"] = string.Join(",", group["gateways"].Select(w => (string)w["comm_name"])),
                        ["table"] = group["name"], ["columninfo"] = columns,
                    },
                };
                return new Response(new JValue(Metadatas.Save(store, record, true, null) == "SUCCESS"));
            }, ConnectorRoutes.PORT);
        }
    }
}
