// Stand-in for the OPC Classic client service's REST API (LorsaTec, at
// localhost:<Common.opc_da_new_port_number>/EvdeMexService/) as the OPC DA connector screen calls
// it: the computers that hold OPC DA servers, and the servers of one computer, from the
// "opc_da_servers" ({host, server}) that the store holds.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class EvdeMexRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            service.Map("GET", "/EvdeMexService/GetComputers/", request =>
                new Response(new JObject
                {
                    ["GetComputersResult"] = new JArray(store.Collection("opc_da_servers").Select(s => (string)s["host"]).Distinct()),
                }));

            // The body is a HostDefinition ({"host": ...}); the answer a bare list of server names.
            service.Map("POST", "/EvdeMexService/GetOPCServer", request =>
                new Response(new JArray(store.Collection("opc_da_servers")
                    .Where(s => (string)s["host"] == (string)request.Body["host"]).Select(s => (string)s["server"]))));
        }
    }
}
