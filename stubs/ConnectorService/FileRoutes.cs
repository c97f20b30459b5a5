// Stand-in for the file connector services of the Data-Source Manager window: the Excel service (127.0.0.1:60017
// /connector/excel/), which reads the sheets and columns of the workbook (.xlsx) at the connector's file_path and keeps
// the Excel data sources, and the Windows events service (127.0.0.1:60028 /connector/event_connector/create_metadata,
// its get-metadata on 60005) keeping the MS-Events data sources. Their deletes are in DataSourceDeleteRoutes and
// DataSourceManagerRoutes.
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace ConnectorService
{
    public class FileRoutes : IRouteGroup
    {
        const string EXCEL = "/connector/excel/";
        const int EXCEL_PORT = 60017, EVENTS_PORT = 60028;
        static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        static readonly XNamespace Relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            service.Map("POST", EXCEL + "get-excel-sheets/", request =>
                new Response(new JArray(Sheets((string)request.Body["file_path"]).Keys)), EXCEL_PORT);

            // The first row names the columns; the second gives each its type and sample value.
            service.Map("POST", EXCEL + "get-excel-sheet-columns/", request =>
            {
                List<List<string>> rows = Rows((string)request.Body["file_path"], (string)request.Body["db_table"]);
                return new Response(new JArray(rows.Count == 0 ? new JObject[0] : rows[0].Select((name, i) =>
                    Column(name, rows.Count > 1 && i < rows[1].Count ? rows[1][i] : ""))));
            }, EXCEL_PORT);

            // A sheet of time, tag and value columns read as one column per tag, beside the time column.
            service.Map("POST", EXCEL + "get-excel-sheet-columns-pivoted/", request =>
            {
                List<List<string>> rows = Rows((string)request.Body["file_path"], (string)request.Body["db_table"]);
                if (rows.Count == 0)
                    return new Response(new JArray());
                int time = rows[0].IndexOf((string)request.Body["time_column"]), tag = rows[0].IndexOf((string)request.Body["tag_column"]), value = rows[0].IndexOf((string)request.Body["value_column"]);
                if (time < 0 || tag < 0 || value < 0)
                    return new Response(new JArray());
                JArray columns = new JArray(new JObject { ["name"] = rows[0][time], ["type"] = "time", ["property"] = "sort", ["format"] = "none", ["value"] = rows.Count > 1 ? rows[1][time] : "" });
                foreach (List<string> row in rows.Skip(1).Where(r => r.Count > System.Math.Max(tag, value)).GroupBy(r => r[tag]).Select(g => g.First()))
                    columns.Add(Column(row[tag], row[value]));
                return new Response(columns);
            }, EXCEL_PORT);

            service.Map("POST", EXCEL + "get-metadata/", request =>
            {
                JObject record = Metadatas.Find(store, (string)request.Body["collection"] ?? "");
                return new Response(record == null ? new JArray() : new JArray(record.DeepClone()));
            }, EXCEL_PORT);
            service.Map("POST", EXCEL + "create-metadata/", request =>
            {
                JToken body = request.Body;
                JObject record = new JObject
                {
                    ["dstype"] = body["dstype"], ["type"] = body["metadata_type"], ["connectorname"] = body["connectorname"], ["clientip"] = body["client_ip"],
                    ["frequency"] = body["frequency"], ["tolerence"] = body["tolerence"],
                    ["conf"] = new JObject
                    {
                        ["collection"] = body["collection"], ["dbname"] = body["database"], ["table"] = body["table"], ["db_table"] = body["db_table"], ["path"] = body["server_path"],
                        ["columninfo"] = new JArray(body["column_details"].Select(c => Metadatas.Column(c["name"], c["type"], c["property"], c["format"]))),
                    },
                };
                foreach (string key in new[] { "time_column", "tag_column", "value_column" })
                    if (body[key] != null)
                        record["conf"][key] = body[key];
                if (body["evacuation"] != null)
                    record["evacuation"] = body["evacuation"];
                return new Response(new JValue(Metadatas.Save(store, record, (string)body["OperationType"] != "UPDATE", (string)body["old_collection"])));
            }, EXCEL_PORT);

            // Windows events: NEW answers {s}, an update {success}; the collection is the type and the name.
            foreach (string method in new[] { "POST", "PUT" })
                service.Map(method, "/connector/event_connector/create_metadata", request =>
                {
                    JToken body = request.Body;
                    JObject record = new JObject
                    {
                        ["dstype"] = body["dstype"], ["type"] = body["type"], ["connectorname"] = body["connectorname"], ["file"] = body["f"],
                        ["conf"] = new JObject
                        {
                            ["collection"] = body["type"] + "-" + body["c"], ["dbname"] = body["dbname"], ["table"] = body["c"],
                            ["columninfo"] = new JArray(body["t"].Select(c => Metadatas.Column(c["name"], c["type"], c["property"], c["format"]))),
                        },
                    };
                    if (body["evacuation"] != null)
                        record["evacuation"] = body["evacuation"];
                    string old = request.Method == "POST" ? null : (string)(Metadatas.FindById(store, (string)body["i"])?["conf"]?["collection"]);
                    string status = Metadatas.Save(store, record, request.Method == "POST", old);
                    JToken done = status == "SUCCESS" || status == "UPDATED" ? (JToken)true : status == "EXIST" ? (JToken)"EXIST" : false;
                    return new Response(new JObject { [request.Method == "POST" ? "s" : "success"] = done });
                }, EVENTS_PORT);
            service.Map("POST", "/connector/event_connector/get-metadata/", request =>
            {
                JObject record = Metadatas.Find(store, (string)request.Body["collection"] ?? "");
                return new Response(record == null ? new JArray() : new JArray(record.DeepClone()));
            }, ConnectorRoutes.PORT);
        }

        static JObject Column(string name, string sample)
        {
            bool number = double.TryParse(sample, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double _);
            return new JObject { ["name"] = name, ["type"] = number ? "number" : "text", ["property"] = "none", ["format"] = "none", ["value"] = sample };
        }

        /// <summary>The workbook's sheets (name → part path); none when there is no such file.</summary>
        static Dictionary<string, string> Sheets(string path)
        {
            Dictionary<string, string> sheets = new Dictionary<string, string>();
            if (path == null || !File.Exists(path))
                return sheets;
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                Dictionary<string, string> targets = XDocument.Load(zip.GetEntry("xl/_rels/workbook.xml.rels").Open()).Root.Elements()
                    .ToDictionary(r => (string)r.Attribute("Id"), r => "xl/" + ((string)r.Attribute("Target")).TrimStart('/').Replace("xl/", ""));
                foreach (XElement sheet in XDocument.Load(zip.GetEntry("xl/workbook.xml").Open()).Descendants(Main + "sheet"))
                    sheets[(string)sheet.Attribute("name")] = targets[(string)sheet.Attribute(Relationships + "id")];
            }
            return sheets;
        }

        /// <summary>The sheet's rows as texts, the cells in column order.</summary>
        static List<List<string>> Rows(string path, string sheet)
        {
            List<List<string>> rows = new List<List<string>>();
            if (!Sheets(path).TryGetValue(sheet ?? "", out string part))
                return rows;
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                ZipArchiveEntry shared = zip.GetEntry("xl/sharedStrings.xml");
                List<string> strings = shared == null ? new List<string>() : XDocument.Load(shared.Open()).Root.Elements(Main + "si").Select(si => string.Concat(si.Descendants(Main + "t").Select(t => t.Value))).ToList();
                foreach (XElement row in XDocument.Load(zip.GetEntry(part).Open()).Descendants(Main + "row"))
                    rows.Add(row.Elements(Main + "c").Select(c =>
                    {
                        string type = (string)c.Attribute("t");
                        if (type == "inlineStr")
                            return string.Concat(c.Descendants(Main + "t").Select(t => t.Value));
                        string value = (string)c.Element(Main + "v") ?? "";
                        return type == "s" ? strings[int.Parse(value)] : value;
                    }).ToList());
            }
            return rows;
        }
    }
}
