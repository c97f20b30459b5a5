// Stand-in for the OPC UA server routes of the Data-Source Manager window's connector service (127.0.0.1:60005,
// /connector/opc-ua-server/ and /connector/get-datasource/): the configurations that publish a stored collection
// through the OPC UA server (dstype OPCUAServer: conf {collection, TimestampKey, columninfo}), kept among the
// data-source records, and the data source of a collection.
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ConnectorService
{
    public class OpcUaServerRoutes : IRouteGroup
    {
        const string SERVER = "/connector/opc-ua-server/";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            int port = ConnectorRoutes.PORT;

            // One configuration by id; an empty object when there is none.
            service.Map("GET", SERVER, request => new Response(Config(store, request.Query["id"])?.DeepClone() ?? new JObject()), port);

            // A collection is published once: a second configuration of it is refused. The configuration is listed
            // as a data source of the collection's table and database.
            service.Map("POST", SERVER, request =>
            {
                JObject conf = (JObject)request.Body["conf"];
                if (Configs(store).Any(d => (string)d["conf"]["collection"] == (string)conf["collection"]))
                    return new Response("EXIST");
                JObject source = Source(store, (string)conf["collection"]);
                conf["table"] = conf["collection"];
                conf["dbname"] = source == null ? "" : DataSourceManagerRoutes.Conf(source)["dbname"];
                Metadatas.All(store).Add(new JObject
                {
                    ["id"] = (Metadatas.All(store).Select(d => int.TryParse((string)d["id"], out int id) ? id : 0).DefaultIfEmpty(0).Max() + 1).ToString(),
                    ["dstype"] = "OPCUAServer",
                    ["conf"] = conf,
                });
                store.Save();
                return new Response("SUCCESS");
            }, port);

            service.Map("PUT", SERVER, request =>
            {
                JObject saved = Config(store, (string)request.Body["id"]);
                if (saved == null)
                    return new Response("FAILED");
                saved["conf"] = request.Body["conf"];
                store.Save();
                return new Response("UPDATED");
            }, port);

            service.Map("DELETE", SERVER, request =>
            {
                JObject saved = Config(store, request.Query["id"]);
                saved?.Remove();
                store.Save();
                return new Response((saved == null ? 0 : 1).ToString());
            }, port);

            service.Map("GET", "/connector/get-datasource/", request => new Response(Source(store, request.Query["collection"])?.DeepClone() ?? new JObject()), port);
        }

        static IEnumerable<JObject> Configs(Store store)
        {
            return Metadatas.All(store).OfType<JObject>().Where(d => (string)d["dstype"] == "OPCUAServer");
        }

        static JObject Config(Store store, string id)
        {
            return Configs(store).FirstOrDefault(d => (string)d["id"] == id);
        }

        /// <summary>The data source (not a server configuration) that holds the collection.</summary>
        static JObject Source(Store store, string collection)
        {
            return Metadatas.All(store).OfType<JObject>().FirstOrDefault(d => (string)d["dstype"] != "OPCUAServer" && (string)DataSourceManagerRoutes.Conf(d)["collection"] == collection);
        }
    }
}
