// Stand-in for the MQTT connector service of the Data-Source Manager window (127.0.0.1:60014 /connector/mqtt/): the
// topics seen on a broker and the tags of a topic's messages, which are data held for the broker ("mqtt_topics":
// {host, port, topic, tags[{name, data_type, address}]}), and the MQTT data sources. Their delete is in
// DataSourceDeleteRoutes.
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ConnectorService
{
    public class MqttRoutes : IRouteGroup
    {
        const string MQTT = "/connector/mqtt/";
        const int PORT = 60014;

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            IEnumerable<JObject> Topics(JToken body) => store.Collection("mqtt_topics").OfType<JObject>()
                .Where(t => (string)t["host"] == (string)body["host"] && (string)t["port"] == (string)body["port"]);

            service.Map("POST", MQTT + "find_topics", request =>
                new Response(new JObject { ["success"] = true, ["result"] = new JArray(Topics(request.Body).Select(t => t["topic"])) }), PORT);

            service.Map("POST", MQTT + "discover_topic", request =>
            {
                JObject topic = Topics(request.Body).FirstOrDefault(t => (string)t["topic"] == (string)request.Body["topic_name"]);
                return new Response(topic == null
                    ? new JObject { ["success"] = false, ["topic_data"] = false, ["message"] = "No message on " + request.Body["topic_name"] + " yet." }
                    : new JObject { ["success"] = true, ["result"] = topic["tags"].DeepClone() });
            }, PORT);

            service.Map("POST", MQTT + "get-metadata/", request =>
            {
                JObject record = Metadatas.Find(store, (string)request.Body["collection"] ?? "");
                return new Response(record == null ? new JArray() : new JArray(record.DeepClone()));
            }, PORT);

            // NEW (POST) names the collection collection_name, an update (PUT) new_collection_name.
            foreach (string method in new[] { "POST", "PUT" })
                service.Map(method, MQTT + "create_metadata", request =>
                {
                    JToken body = request.Body;
                    JToken name = request.Method == "POST" ? body["collection_name"] : body["new_collection_name"];
                    JObject record = new JObject
                    {
                        ["dstype"] = body["dstype"], ["type"] = body["type"], ["connectorname"] = body["connectorname"], ["frequency"] = body["frequency"] ?? "",
                        ["evacuation"] = body["evacuation"],
                        // The collector's wait for a topic's message when the connector sets none: 60 s.
                        ["mqtt_conf"] = new JObject { ["host"] = body["host"], ["port"] = body["port"], ["username"] = body["username"] ?? "", ["password"] = body["password"] ?? "", ["timeout"] = body["timeout"] ?? 60 },
                        ["conf"] = new JObject
                        {
                            ["collection"] = body["type"] + "-" + name, ["dbname"] = body["projectname"], ["table"] = name, ["path"] = body["topic_name"],
                            ["columninfo"] = new JArray(body["tags"].Select(t => new JObject
                            {
                                ["name"] = t["name"], ["type"] = t["data_type"], ["property"] = t["property"], ["format"] = t["format"], ["address"] = t["address"],
                            })),
                        },
                    };
                    string status = Metadatas.Save(store, record, request.Method == "POST", (string)body["collection"]);
                    return new Response(new JObject { ["success"] = status == "SUCCESS" || status == "UPDATED" ? (JToken)true : status == "EXIST" ? (JToken)"EXIST" : false });
                }, PORT);
        }
    }
}
