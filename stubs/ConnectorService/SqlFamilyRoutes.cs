// Stand-in for the table connector services that the Data-Source Manager window's data-source dialogs
// call on their own ports (SQL Server 60006, Oracle 60007, TIA 60008, TIA SQLite 60009, WinCC 60011,
// MongoDB to SQL 60013, SCADAvantage 60018, CSV 60020, VTScada 60025, VTScada REST 60026,
// MongoDB to MQTT 60027, MySQL 60069, ABB Symphony 60070 and SQLite on 60070 too). A source's tables
// are the "source_tables" entries held for that connector ({connector, database?, table,
// columns: [{name, type}], rows?: [{column: value}]}); a CSV file's columns are read from the
// file itself; a MongoDB collection's columns are those of the data source saved under that collection.
// What the dialogs save is kept in "datasources" (the main window's list; a collection once per data-source
// type, a MongoDB export may bear the name of the collection it exports) and every save request in
// "metadata_requests".
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ConnectorService
{
    public class SqlFamilyRoutes : IRouteGroup
    {
        /// <summary>Port, path under /connector/ and the name of its table-list route (null: none).</summary>
        static readonly Tuple<int, string, string>[] Connectors =
        {
            Tuple.Create(60006, "sql", "get-sql-tables"),
            Tuple.Create(60007, "oracle", "get-oracle-tables"),
            Tuple.Create(60008, "tia", "get-tia-tables"),
            Tuple.Create(60009, "tia-sqlite", "get-sqlite-tables"),
            Tuple.Create(60011, "wincc", "get-wincc-tables"),
            Tuple.Create(60013, "mongodb-sql", (string)null),
            Tuple.Create(60018, "scadavantage", "get-scadavantage-tables"),
            Tuple.Create(60020, "csv", (string)null),
            Tuple.Create(60025, "vtscada", "get-vtscada-tables"),
            Tuple.Create(60026, "vtscada_rest", "get-vtscada-tables"),
            Tuple.Create(60027, "mongodb_mqtt", (string)null),
            Tuple.Create(60069, "mysql", "get-sql-tables"),
            Tuple.Create(60070, "abb", "get-sql-tables"),
            Tuple.Create(60070, "sqlite", "get-sqlite-tables"),
        };

        /// <summary>Request keys kept in a data source's conf, under the conf's name.</summary>
        static readonly string[][] ConfKeys =
        {
            new[] { "collection", "collection" }, new[] { "database", "dbname" }, new[] { "table", "table" },
            new[] { "db_table", "db_table" }, new[] { "server_path", "path" }, new[] { "column_details", "columninfo" },
            new[] { "file_name", "file_name" }, new[] { "time_column", "time_column" }, new[] { "tag_column", "tag_column" },
            new[] { "value_column", "value_column" }, new[] { "utc", "utc" }, new[] { "tolerence", "tolerence" },
            new[] { "recipe_tag", "recipe_tag" }, new[] { "recipe_parameters", "recipe_parameters" }, new[] { "topic", "topic" },
            new[] { "filters", "filters" },
        };

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            foreach (Tuple<int, string, string> connector in Connectors)
            {
                int port = connector.Item1;
                string name = connector.Item2, base_ = "/connector/" + name + "/";
                if (connector.Item3 != null)
                    service.Map("POST", base_ + connector.Item3 + "/", request =>
                        new Response(new JArray(Tables(store, name, request.Body).Select(t => t["table"]))), port);

                service.Map("POST", base_ + "get-column-details/", request =>
                {
                    if (name == "csv")
                        return new Response(CsvColumns((string)request.Body["server_path"]));
                    if (name.StartsWith("mongodb")) // the data source of that collection (not an export of it)
                        return new Response(new JArray(DataSources(store).Where(d => (string)Conf(d)["collection"] == (string)request.Body["db_table"]
                            && !((string)d["dstype"] ?? "").StartsWith("MONGODB-")).Select(d => d.DeepClone())));
                    JObject table = Tables(store, name, request.Body).FirstOrDefault(t => (string)t["table"] == (string)request.Body["db_table"]);
                    return new Response(new JArray((table?["columns"] ?? new JArray()).Select(c => Column((string)c["name"], (string)c["type"]))));
                }, port);

                // Pivoted: the time column, then one column per tag named in the tag column of the rows.
                service.Map("POST", base_ + "get-pivoted-column-details/", request =>
                {
                    JToken body = request.Body;
                    JObject table = Tables(store, name, body).FirstOrDefault(t => (string)t["table"] == (string)body["db_table"]);
                    if (table == null || body["time_column"] == null)
                        return new Response(new JArray());
                    Func<string, string> type = column => (string)table["columns"].FirstOrDefault(c => (string)c["name"] == column)?["type"] ?? "string";
                    JArray columns = new JArray(Column((string)body["time_column"], type((string)body["time_column"])));
                    foreach (string tag in (table["rows"] ?? new JArray()).Select(r => (string)r[(string)body["tag_column"]]).Distinct())
                        columns.Add(Column(tag, type((string)body["value_column"])));
                    return new Response(columns);
                }, port);

                service.Map("POST", base_ + "get-metadata/", request =>
                    new Response(new JArray(Of(store, request.Body, (string)request.Body["collection"]).Select(d => d.DeepClone()))), port);

                service.Map("POST", base_ + (name.StartsWith("mongodb") ? "metadata/" : "create-metadata/"), request => new Response(Save(store, request.Body)), port);
            }
        }

        static IEnumerable<JObject> DataSources(Store store)
        {
            return store.Collection("datasources").OfType<JObject>().Where(d => d["conf"] != null);
        }

        /// <summary>The data sources of the collection, of the request's type where it names one.</summary>
        static IEnumerable<JObject> Of(Store store, JToken body, string collection)
        {
            return DataSources(store).Where(d => (string)Conf(d)["collection"] == collection && (body["dstype"] == null || (string)d["dstype"] == (string)body["dstype"]));
        }

        /// <summary>A data source's conf, kept as an object or as its JSON text.</summary>
        static JObject Conf(JObject datasource)
        {
            return datasource["conf"] as JObject ?? JObject.Parse((string)datasource["conf"]);
        }

        /// <summary>The tables held for the connector, those of the request's database where a table names one.</summary>
        static IEnumerable<JObject> Tables(Store store, string connector, JToken body)
        {
            return store.Collection("source_tables").OfType<JObject>()
                .Where(t => (string)t["connector"] == connector && (t["database"] == null || (string)t["database"] == (string)body["database"]));
        }

        static JObject Column(string name, string type)
        {
            return new JObject { ["name"] = name, ["subname"] = name, ["type"] = type, ["property"] = "none", ["format"] = "none" };
        }

        /// <summary>The header of the CSV file, each column typed number or string by its first value.</summary>
        static JObject CsvColumns(string path)
        {
            path = (path ?? "").Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                return new JObject { ["success"] = false };
            string[] lines = File.ReadAllLines(path);
            string[] names = lines[0].Split(',');
            string[] values = lines.Length > 1 ? lines[1].Split(',') : new string[0];
            JArray columns = new JArray();
            for (int i = 0; i < names.Length; i++)
            {
                string value = i < values.Length ? values[i] : "";
                JObject column = Column(names[i].Trim(), double.TryParse(value, out double _) ? "number" : "string");
                column["value"] = value;
                columns.Add(column);
            }
            return new JObject { ["success"] = true, ["column_details"] = columns };
        }

        /// <summary>
        /// Adds the data source (SUCCESS) or replaces the one of its type saved under old_collection (UPDATED); a
        /// new one whose collection its type has taken is refused (EXIST).
        /// </summary>
        static JValue Save(Store store, JToken body)
        {
            store.Collection("metadata_requests").Add(body.DeepClone());
            bool update = (string)body["OperationType"] == "UPDATE";
            JArray datasources = store.Collection("datasources");
            JObject datasource = Of(store, body, (string)(update ? body["old_collection"] ?? body["collection"] : body["collection"])).FirstOrDefault();
            if (!update && datasource != null)
            {
                store.Save();
                return new JValue("EXIST");
            }
            bool found = datasource != null;
            if (!found)
                datasources.Add(datasource = new JObject { ["id"] = (datasources.Select(d => int.TryParse((string)d["id"], out int id) ? id : 0).DefaultIfEmpty(0).Max() + 1).ToString() });
            datasource["type"] = body["metadata_type"] ?? ((string)body["collection"]).Split('-')[0];
            foreach (string[] key in new[] { new[] { "dstype", "dstype" }, new[] { "connectorname", "connectorname" }, new[] { "client_ip", "clientip" },
                new[] { "frequency", "frequency" }, new[] { "evacuation", "evacuation" } })
                if (body[key[0]] != null)
                    datasource[key[1]] = body[key[0]].DeepClone();
            JObject conf = new JObject();
            foreach (string[] key in ConfKeys)
                if (body[key[0]] != null)
                    conf[key[1]] = body[key[0]].DeepClone();
            datasource["conf"] = conf;
            store.Save();
            return new JValue(found ? "UPDATED" : "SUCCESS");
        }
    }
}
