// Stand-in for the platform web app's user API (port 9197 by default): login, logout, the user's
// role, and the tag counts, answered from the users and data sources the Store holds.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public class WebAppRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            // A login with the stored password opens a session; anything else is refused (401).
            service.Map("POST", "/api/ana/v1/users/login/", request =>
            {
                string username = (string)request.Body["username"];
                JObject user = store.Find("users", "username", username);
                if (user == null || (string)user["password"] != LoginKey.Password((string)request.Body["password"]))
                    return new Response(new JObject { ["message"] = "Invalid username or password." }, 401);
                store.Collection("sessions").Add(new JObject { ["username"] = username, ["type"] = request.Body["type"] });
                store.Save();
                return new Response(new JObject { ["message"] = "SUCCESS", ["username"] = username });
            });

            service.Map("POST", "/api/ana/v1/users/logout/", request =>
            {
                JObject session = store.Find("sessions", "username", (string)request.Body["username"]);
                if (session == null)
                    return new Response(new JObject { ["message"] = "NOT_LOGGED_IN" }, 400);
                session.Remove();
                store.Save();
                return new Response(new JObject { ["message"] = "SUCCESS" });
            });

            service.Map("POST", "/api/ana/v1/users/user-role/", request =>
            {
                JObject user = store.Find("users", "username", (string)request.Body["username"]);
                if (user == null)
                    return new Response(new JObject { ["message"] = "User not found." }, 404);
                return new Response(new JObject { ["username"] = user["username"], ["role"] = user["role"] });
            }, auth: true);

            // The used count is the number of columns (tags) of the stored data sources. This
            // stand-in grants no licence: the licensed limit it reports is always 0.
            service.Map("GET", "/api/ana/connector/license/tag-count/", request =>
            {
                int used = store.Collection("metadata").OfType<JObject>().Sum(metadata => (metadata["columns"] as JArray)?.Count ?? 0);
                return new Response(new JObject { ["licensed"] = 0, ["used"] = used });
            }, auth: true);
        }
    }
}
