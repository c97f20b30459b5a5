// Stand-in for the platform's device-management API (TARGETURL modbus/...): the Modbus gateways
// that device management added (connections whose source is device_management) with their devices.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class DeviceRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            service.Map("GET", ConnectionRoutes.API + "modbus/device-datasources/", request =>
            {
                JArray gateways = new JArray(store.Collection("connections").OfType<JObject>()
                    .Where(c => (string)c["source"] == "device_management")
                    .Select(c => new JObject
                    {
                        ["connection_name"] = c["name"],
                        ["source"] = c["source"],
                        ["devices"] = new JArray(store.Collection("devices").OfType<JObject>().Where(d => (string)d["connection_name"] == (string)c["name"]).Select(d => d.DeepClone())),
                    }));
                return new Response(new JObject { ["device-datasources"] = gateways });
            }, auth: true);
        }
    }
}
