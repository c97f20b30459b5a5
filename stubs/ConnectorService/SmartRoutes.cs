// Stand-in for the platform's smart Modbus device API (TARGETURL smart/...) that device management
// and the device parameter screen call, with the devices simulated in the store instead of read
// over Modbus. A device-type template comes from an Excel sheet (its first worksheet; the first row
// names each column: sr_no, parameter, component, absoluteaddress, current_value (the register's
// first value), min, max, values_map, disable, write_mode, byte, label, multiplication_factor and
// map, JSON where the screen takes an object); the device type is the file's name. A device keeps
// its registers by address, so what is written back is read again. Export writes
// <folder>/<device>.zip (device.json, protected by the password sent); import reads it back.
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ConnectorService
{
    public class SmartRoutes : IRouteGroup
    {
        const string Smart = ConnectionRoutes.API + "smart/";
        static readonly string[] JsonColumns = { "values_map", "map" };
        static readonly string[] RowKeys = { "sr_no", "parameter", "component", "absoluteaddress", "current_value", "min", "max" };

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            JArray templates = store.Collection("device_templates");
            JArray devices = store.Collection("smart_devices");
            Func<string, JObject> device = name => store.Find("smart_devices", "device_name", name);
            Func<string, bool> isGateway = name => store.Collection("connections").OfType<JObject>().Any(c => (string)c["name"] == name && (string)c["source"] == "device_management");

            service.Map("POST", Smart + "add_device_type_template/", request =>
            {
                string path = (string)request.Body["filepath"];
                JObject template;
                try
                {
                    template = ReadTemplate(path);
                }
                catch (Exception ex)
                {
                    return Refuse("Not a device template: " + path + " (" + ex.Message + ")", 400);
                }
                store.Find("device_templates", "device_type", (string)template["device_type"])?.Remove();
                templates.Add(template);
                store.Save();
                return new Response(new JObject { ["success"] = true, ["device_type"] = template["device_type"] });
            }, auth: true);

            service.Map("GET", Smart + "device_type/", request =>
                new Response(new JObject { ["device_list"] = new JArray(templates.Select(t => t["device_type"])) }), auth: true);

            service.Map("GET", Smart + "device_name/", request =>
                new Response(new JObject { ["device_name_list"] = new JArray(devices.Select(d => d["device_name"])) }), auth: true);

            // Every device-management gateway with the names of its devices.
            service.Map("GET", Smart + "smart-gateways/", request =>
            {
                JObject gateways = new JObject();
                foreach (JObject connection in store.Collection("connections").OfType<JObject>().Where(c => (string)c["source"] == "device_management"))
                    gateways[(string)connection["name"]] = new JArray(devices.Where(d => (string)d["gateway_name"] == (string)connection["name"]).Select(d => d["device_name"]));
                return new Response(gateways);
            }, auth: true);

            // Reads the device: with register_address that one register ({address: value}), else
            // every parameter of its type. The first read of a new device adds it to its gateway.
            service.Map("POST", Smart + "connect/", request =>
            {
                string name = (string)request.Body["device_name"];
                JObject found = device(name);
                if (request.Body["register_address"] != null)
                {
                    string address = (string)request.Body["register_address"];
                    JToken value = found == null ? null : Value(found, Template(store, found), address);
                    if (value == null || !int.TryParse((string)value, out int number))
                        return Refuse("No number in register " + address + " of device " + name + ".", 400);
                    return new Response(new JObject { [address] = number });
                }
                if (!isGateway((string)request.Body["gateway_name"]))
                    return Refuse("No gateway named " + request.Body["gateway_name"] + ".", 400);
                JObject template = store.Find("device_templates", "device_type", (string)request.Body["device_type"]);
                if (template == null)
                    return Refuse("No template for device type " + request.Body["device_type"] + ".", 400);
                if (found == null)
                    devices.Add(found = new JObject { ["gateway_name"] = request.Body["gateway_name"], ["device_name"] = name, ["device_type"] = template["device_type"], ["registers"] = new JObject() });
                found["slave_id"] = request.Body["slave_id"];
                store.Save();
                return new Response(Configuration(found, template));
            }, auth: true);

            service.Map("POST", Smart + "update_device_configuration/", request =>
            {
                JObject found = device((string)request.Body["device_name"]);
                JObject template = found == null ? null : Template(store, found);
                if (template == null)
                    return Refuse("No device named " + request.Body["device_name"] + ".", 404);
                JObject configuration = Configuration(found, template);
                configuration["device_type"] = found["device_type"];
                configuration["slave_id"] = found["slave_id"];
                return new Response(configuration);
            }, auth: true);

            // Each parameter's value goes into its register, unless it lies outside the row's min..max.
            service.Map("POST", Smart + "writeback/", request =>
            {
                JObject found = device((string)request.Body["device_name"]);
                JObject template = found == null ? null : Template(store, found);
                if (template == null)
                    return Refuse("No device named " + request.Body["device_name"] + ".", 404);
                JObject results = new JObject();
                List<string> refused = new List<string>();
                foreach (JProperty tag in ((request.Body["tags"] as JObject) ?? new JObject()).Properties())
                {
                    JObject row = template["rows"].OfType<JObject>().FirstOrDefault(r => (string)r["parameter"] == tag.Name);
                    bool inRange = row != null && Within((string)tag.Value, (string)row["min"], (string)row["max"]);
                    if (inRange)
                        found["registers"][(string)row["absoluteaddress"]] = tag.Value.DeepClone();
                    else
                        refused.Add(tag.Name + " = " + tag.Value);
                    results[tag.Name] = inRange;
                }
                store.Save();
                return new Response(new JObject { ["data"] = results, ["msg"] = refused.Count == 0 ? "" : "Not written: " + string.Join(", ", refused) });
            }, auth: true);

            service.Map("POST", Smart + "delete/", request =>
            {
                JObject found = device((string)request.Body["device_name"]);
                if (found == null || (string)found["gateway_name"] != (string)request.Body["gateway_name"])
                    return Refuse("No device " + request.Body["device_name"] + " on gateway " + request.Body["gateway_name"] + ".", 404);
                found.Remove();
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "DELETED" });
            }, auth: true);

            service.Map("POST", Smart + "export/", request =>
            {
                JObject found = device((string)request.Body["device_name"]);
                string folder = (string)request.Body["folder_path"];
                if (found == null)
                    return Refuse("No device named " + request.Body["device_name"] + ".", 404);
                if (!Directory.Exists(folder))
                    return Refuse("No folder " + folder + ".", 400);
                string file = Path.Combine(folder, (string)found["device_name"] + ".zip");
                using (ZipFile zip = new ZipFile())
                {
                    zip.Password = string.IsNullOrEmpty((string)request.Body["password"]) ? null : (string)request.Body["password"];
                    zip.AddEntry("device.json", new JObject { ["device"] = found, ["template"] = Template(store, found) }.ToString());
                    zip.Save(file);
                }
                return new Response(new JObject { ["success"] = true, ["file"] = file });
            }, auth: true);

            // The device goes under the gateway it is imported into, with its template if that is new here.
            service.Map("POST", Smart + "import/", request =>
            {
                string gateway = (string)request.Body["gateway_name"], password = (string)request.Body["password"];
                if (!isGateway(gateway))
                    return Refuse("No gateway named " + gateway + ".", 400);
                JObject export;
                try
                {
                    using (ZipFile zip = ZipFile.Read((string)request.Body["file_path"]))
                    using (MemoryStream json = new MemoryStream())
                    {
                        zip["device.json"].ExtractWithPassword(json, string.IsNullOrEmpty(password) ? null : password);
                        json.Position = 0;
                        export = JObject.Parse(new StreamReader(json).ReadToEnd());
                    }
                }
                catch (Exception ex)
                {
                    return Refuse("Not a device export, or not its password: " + request.Body["file_path"] + " (" + ex.Message + ")", 400);
                }
                JObject imported = (JObject)export["device"];
                if (device((string)imported["device_name"]) != null)
                    return Refuse("A device named " + imported["device_name"] + " already exists.", 400);
                imported["gateway_name"] = gateway;
                devices.Add(imported);
                if (export["template"] is JObject template && store.Find("device_templates", "device_type", (string)template["device_type"]) == null)
                    templates.Add(template);
                store.Save();
                return new Response(new JObject { ["success"] = true, ["device_name"] = imported["device_name"] });
            }, auth: true);
        }

        static JObject Template(Store store, JObject device)
        {
            return store.Find("device_templates", "device_type", (string)device["device_type"]);
        }

        /// <summary>The register's value, else the first value its template gives it.</summary>
        static JToken Value(JObject device, JObject template, string address)
        {
            return device["registers"][address]
                ?? template?["rows"].OfType<JObject>().Where(r => (string)r["absoluteaddress"] == address).Select(r => r["current_value"]).FirstOrDefault(v => (string)v != "");
        }

        /// <summary>The template's rows with the device's current values, and its map.</summary>
        static JObject Configuration(JObject device, JObject template)
        {
            JArray rows = new JArray();
            foreach (JObject row in template["rows"].OfType<JObject>())
            {
                JObject current = (JObject)row.DeepClone();
                current["current_value"] = (string)Value(device, template, (string)row["absoluteaddress"]) ?? "0";
                rows.Add(current);
            }
            return new JObject { ["rows"] = rows, ["map"] = template["map"].DeepClone() };
        }

        static bool Within(string value, string min, string max)
        {
            if (!double.TryParse(value, out double number))
                return true;
            return !(double.TryParse(min, out double low) && number < low) && !(double.TryParse(max, out double high) && number > high);
        }

        /// <summary>The template of an Excel sheet: one row per parameter, keyed by the header row.</summary>
        static JObject ReadTemplate(string path)
        {
            XNamespace x = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            List<List<string>> cells = new List<List<string>>();
            using (ZipFile zip = ZipFile.Read(path))
            {
                Func<string, XDocument> xml = name =>
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        zip[name].Extract(stream);
                        stream.Position = 0;
                        return XDocument.Load(stream);
                    }
                };
                List<string> shared = zip.ContainsEntry("xl/sharedStrings.xml")
                    ? xml("xl/sharedStrings.xml").Descendants(x + "si").Select(si => string.Concat(si.Descendants(x + "t").Select(t => t.Value))).ToList()
                    : new List<string>();
                foreach (XElement row in xml("xl/worksheets/sheet1.xml").Descendants(x + "row"))
                {
                    List<string> values = new List<string>();
                    foreach (XElement cell in row.Elements(x + "c"))
                    {
                        int column = ((string)cell.Attribute("r")).TakeWhile(char.IsLetter).Aggregate(0, (n, c) => n * 26 + char.ToUpper(c) - 'A' + 1) - 1;
                        string type = (string)cell.Attribute("t"), value = (string)cell.Element(x + "v");
                        while (values.Count <= column)
                            values.Add("");
                        values[column] = type == "s" ? shared[int.Parse(value)] : type == "inlineStr" ? string.Concat(cell.Descendants(x + "t").Select(t => t.Value)) : value ?? "";
                    }
                    cells.Add(values);
                }
            }
            List<string> header = cells.FirstOrDefault() ?? new List<string>();
            foreach (string needed in new[] { "parameter", "component", "absoluteaddress" })
                if (!header.Contains(needed))
                    throw new InvalidDataException("no column " + needed);
            JArray rows = new JArray();
            JObject map = new JObject();
            foreach (List<string> values in cells.Skip(1))
            {
                JObject row = new JObject();
                foreach (string key in RowKeys)
                    row[key] = key == "sr_no" ? (rows.Count).ToString() : "";
                for (int i = 0; i < header.Count && i < values.Count; i++)
                    if (header[i] != "" && values[i] != "")
                        row[header[i]] = JsonColumns.Contains(header[i]) ? JToken.Parse(values[i]) : values[i];
                if ((string)row["parameter"] == "")
                    continue;
                if (row["map"] != null)
                {
                    map[(string)row["parameter"]] = row["map"];
                    row.Remove("map");
                }
                rows.Add(row);
            }
            return new JObject { ["device_type"] = Path.GetFileNameWithoutExtension(path), ["file"] = path, ["rows"] = rows, ["map"] = map };
        }

        static Response Refuse(string message, int status)
        {
            return new Response(new JObject { ["success"] = false, ["msg"] = message }, status);
        }
    }
}
