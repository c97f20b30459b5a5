// Stand-in for the Melsec routes of the Data-Source Manager window's connector service (127.0.0.1:60005,
// /connector/melsec/ for Melsec FX and /connector/melsec_MF/ for Melsec Custom): the tags of each Melsec
// project (kept per driver), the Custom alarms, and the Melsec data sources (metadata) saved from them.
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ConnectorService
{
    public class MelsecRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            foreach (string driver in new[] { "melsec", "melsec_MF" })
            {
                string path = "/connector/" + driver + "/";
                IEnumerable<JObject> Tags(JToken body) => store.Collection("melsec_tags").OfType<JObject>()
                    .Where(t => (string)t["driver"] == driver && (string)t["projectname"] == (string)body["projectname"]);

                // The project's tags, as one entry holding them all (none: no entry).
                service.Map("POST", path + "melsec-get_tags/", request =>
                {
                    List<JObject> tags = Tags(request.Body).ToList();
                    JArray answer = new JArray();
                    if (tags.Count > 0)
                        answer.Add(new JObject { ["projectname"] = request.Body["projectname"], ["tags"] = new JArray(tags.Select(Tag)) });
                    return new Response(answer);
                }, ConnectorRoutes.PORT);

                // NEW adds the tag unless its name is taken (0); UPDATE changes the tag that had old_tagname and
                // renames it in the project's data sources. The answer is the tag's index.
                service.Map("POST", path + "melsec-add_tags/", request =>
                {
                    JToken body = request.Body;
                    string name = (string)body["tagname"];
                    JObject tag;
                    if ((string)body["OperationType"] == "UPDATE")
                    {
                        string oldName = (string)body["old_tagname"] ?? name;
                        tag = Tags(body).FirstOrDefault(t => (string)t["tagname"] == oldName);
                        if (tag == null)
                            return new Response(new JValue(-1));
                        if (Tags(body).Any(t => t != tag && (string)t["tagname"] == name))
                            return new Response(new JValue(0));
                        foreach (JToken column in Columns(store, body).Where(c => (string)c["name"] == oldName))
                            column["name"] = name;
                    }
                    else
                    {
                        if (Tags(body).Any(t => (string)t["tagname"] == name))
                            return new Response(new JValue(0));
                        tag = new JObject
                        {
                            ["driver"] = driver, ["projectname"] = body["projectname"],
                            ["index"] = Tags(body).Select(t => (int)t["index"]).DefaultIfEmpty(0).Max() + 1,
                        };
                        store.Collection("melsec_tags").Add(tag);
                    }
                    foreach (string key in new[] { "tagname", "tagaddress", "type", "tagsize", "scaling" })
                        if (body[key] != null)
                            tag[key] = body[key];
                    store.Save();
                    return new Response(tag["index"]);
                }, ConnectorRoutes.PORT);

                // How many of the project's data sources record the tag (a number in a JSON string).
                service.Map("POST", path + "melsec-tag-count/", request =>
                    new Response(new JValue(Columns(store, request.Body).Count(c => (string)c["name"] == (string)request.Body["tagname"]).ToString())), ConnectorRoutes.PORT);

                // The tag goes, and with it its column in the project's data sources.
                service.Map("POST", path + "melsec-delete-tag/", request =>
                {
                    string name = (string)request.Body["tagname"];
                    List<JObject> tags = Tags(request.Body).Where(t => (string)t["tagname"] == name).ToList();
                    tags.ForEach(t => t.Remove());
                    Columns(store, request.Body).Where(c => (string)c["name"] == name).ToList().ForEach(c => c.Remove());
                    store.Save();
                    return new Response(new JObject { ["nModified"] = tags.Count > 0 ? 1 : 0 });
                }, ConnectorRoutes.PORT);

                // The data source of the collection asked about; a dialog with no saved collection gets "No".
                service.Map("POST", path + "get-metadata/", request =>
                {
                    JObject record = Metadatas.Find(store, (string)request.Body["collection"] ?? "");
                    return new Response(record == null ? new JArray(new JObject { ["status"] = "No" }) : new JArray(record.DeepClone()));
                }, ConnectorRoutes.PORT);

                service.Map("POST", path + "melsec-create-metadata/", request =>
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
                    };
                    if (body["Trigger1"] != null || body["Trigger2"] != null)
                        record["Trigger"] = new JObject { ["Trigger1"] = body["Trigger1"] ?? "", ["Trigger2"] = body["Trigger2"] ?? "" };
                    foreach (string key in new[] { "frequency", "evacuation", "sequencenumber", "stepnumber", "printinterval", "writeDiff" })
                        if (body[key] != null)
                            record[key] = body[key];
                    return new Response(new JValue(Metadatas.Save(store, record, (string)body["OperationType"] != "UPDATE", (string)body["old_collection"])));
                }, ConnectorRoutes.PORT);
            }

            // Melsec Custom alarms: a tag, a condition and a text, numbered per project.
            string mf = "/connector/melsec_MF/";
            IEnumerable<JObject> Alarms(JToken body) => store.Collection("melsec_alarms").OfType<JObject>().Where(a => (string)a["projectname"] == (string)body["projectname"]);
            service.Map("POST", mf + "get-alarms/", request =>
            {
                List<JObject> alarms = Alarms(request.Body).ToList();
                JArray answer = new JArray();
                if (alarms.Count > 0)
                    answer.Add(new JObject { ["projectname"] = request.Body["projectname"], ["alarms"] = new JArray(alarms.Select(a => a.DeepClone())) });
                return new Response(answer);
            }, ConnectorRoutes.PORT);
            // NEW adds an alarm, UPDATE changes the alarm of that index; the answer is its index.
            service.Map("POST", mf + "melsec-add-alarm/", request =>
            {
                JToken body = request.Body;
                JObject alarm;
                if ((string)body["OperationType"] == "UPDATE")
                {
                    alarm = Alarms(body).FirstOrDefault(a => (string)a["index"] == (string)body["index"]);
                    if (alarm == null)
                        return new Response(new JValue(-1));
                }
                else
                {
                    alarm = new JObject { ["projectname"] = body["projectname"], ["index"] = (Alarms(body).Select(a => int.Parse((string)a["index"])).DefaultIfEmpty(0).Max() + 1).ToString() };
                    store.Collection("melsec_alarms").Add(alarm);
                }
                foreach (string key in new[] { "tagname", "operator", "value", "alarmtext" })
                    alarm[key] = body[key];
                store.Save();
                return new Response(new JValue(int.Parse((string)alarm["index"])));
            }, ConnectorRoutes.PORT);
            service.Map("POST", mf + "melsec-delete-alarm/", request =>
            {
                List<JObject> alarms = Alarms(request.Body).Where(a => (string)a["index"] == (string)request.Body["index"]).ToList();
                alarms.ForEach(a => a.Remove());
                store.Save();
                return new Response(new JObject { ["nModified"] = alarms.Count });
            }, ConnectorRoutes.PORT);
            // The project's alarm data source (Alarm-<project>), created once.
            service.Map("POST", mf + "melsec-alarm-metadata/", request =>
            {
                JToken body = request.Body;
                JObject record = new JObject
                {
                    ["dstype"] = "Melsec FX", ["type"] = "Alarm", ["connectorname"] = body["connectorname"],
                    ["conf"] = new JObject
                    {
                        ["collection"] = "Alarm-" + body["projectname"], ["dbname"] = body["projectname"], ["table"] = body["projectname"],
                        ["columninfo"] = new JArray(body["column_details"].Select(c => Metadatas.Column(c["name"], c["type"], c["property"], c["format"]))),
                    },
                };
                return new Response(new JValue(Metadatas.Save(store, record, true, null)));
            }, ConnectorRoutes.PORT);
        }

        static JObject Tag(JObject tag)
        {
            JObject copy = (JObject)tag.DeepClone();
            copy.Remove("driver");
            return copy;
        }

        /// <summary>The columns of the Melsec data sources of the project in the request.</summary>
        static IEnumerable<JToken> Columns(Store store, JToken body)
        {
            return Metadatas.All(store).OfType<JObject>()
                .Where(d => (string)d["dstype"] == "Melsec FX" && (string)d["conf"]?["dbname"] == (string)body["projectname"])
                .SelectMany(d => d["conf"]["columninfo"] ?? new JArray()).ToList();
        }
    }
}
