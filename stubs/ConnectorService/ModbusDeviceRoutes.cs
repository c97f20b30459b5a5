// Stand-in for the platform's device-management API (TARGETURL modbus/device-datasources/...) as
// device management adds, updates and deletes a Modbus device of a gateway (the device screen of
// the "Device as Datasource" menu); the list itself is DeviceRoutes'. Devices are kept in the
// "devices" collection under the gateway's name (connection_name).
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class ModbusDeviceRoutes : IRouteGroup
    {
        const string Devices = ConnectionRoutes.API + "modbus/device-datasources/";

        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            // A new device gets the next free id; its gateway must be a device-management gateway,
            // and its slave id must be free on that gateway.
            service.Map("POST", Devices, request =>
            {
                JObject device = Device(request.Body);
                string refused = Refused(store, device, null);
                if (refused != null)
                    return new Response(new JObject { ["success"] = false, ["reason"] = refused }, 400);
                int id = store.Collection("devices").OfType<JObject>().Select(d => int.TryParse((string)d["id"], out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
                device["id"] = id.ToString();
                store.Collection("devices").Add(device);
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "SUCCESS", ["id"] = device["id"] });
            }, auth: true);

            service.Map("PUT", Devices + "(?<id>[^/]+)/", request =>
            {
                JObject stored = store.Find("devices", "id", request.Match.Groups["id"].Value);
                if (stored == null)
                    return NotFound(request);
                JObject device = Device(request.Body);
                device["id"] = stored["id"];
                string refused = Refused(store, device, stored);
                if (refused != null)
                    return new Response(new JObject { ["success"] = false, ["reason"] = refused }, 400);
                stored.Replace(device);
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "UPDATED", ["id"] = device["id"] });
            }, auth: true);

            service.Map("DELETE", Devices + "(?<id>[^/]+)/", request =>
            {
                JObject stored = store.Find("devices", "id", request.Match.Groups["id"].Value);
                if (stored == null)
                    return NotFound(request);
                stored.Remove();
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "DELETED" });
            }, auth: true);
        }

        /// <summary>What the device screen sent, without the request flags.</summary>
        static JObject Device(JToken body)
        {
            JObject device = (JObject)body.DeepClone();
            device.Remove("bypass_session");
            device.Remove("method");
            return device;
        }

        static string Refused(Store store, JObject device, JObject self)
        {
            string gateway = (string)device["connection_name"];
            JObject connection = store.Find("connections", "name", gateway);
            if (connection == null || (string)connection["source"] != "device_management")
                return "No device-management gateway named " + gateway + ".";
            if (string.IsNullOrEmpty((string)device["device_name"]))
                return "The device has no name.";
            if (store.Collection("devices").OfType<JObject>().Any(d => d != self && (string)d["connection_name"] == gateway && (string)d["slave_id"] == (string)device["slave_id"]))
                return "Slave id " + device["slave_id"] + " is already used on gateway " + gateway + ".";
            return null;
        }

        static Response NotFound(Request request)
        {
            return new Response(new JObject { ["success"] = false, ["reason"] = "No device with id " + request.Match.Groups["id"].Value + "." }, 404);
        }
    }
}
