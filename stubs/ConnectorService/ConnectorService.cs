// Stand-in for the platform web app (login, user role, the connector API under
// /api/ana/connector/) and the local connector services (127.0.0.1:60005 to 60070) that the
// Data-Source Manager calls over HTTP. One HttpListener on the given ports; the routes come from
// the IRouteGroup classes (one file per group), and what they are sent is kept in the Store.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ConnectorService
{
    /// <summary>A group of routes; every class implementing it is registered at start.</summary>
    public interface IRouteGroup
    {
        void Register(ConnectorService service);
    }

    public class Request
    {
        public string Method;
        public string Path;
        /// <summary>The query string's values (?id=...).</summary>
        public System.Collections.Specialized.NameValueCollection Query;
        public int Port;
        public Match Match;
        public JToken Body;
        /// <summary>The user whose Basic credentials were valid, else null.</summary>
        public JObject User;
    }

    public class Response
    {
        public int Status = 200;
        public JToken Body;

        public Response(JToken body, int status = 200)
        {
            Body = body;
            Status = status;
        }
    }

    public class ConnectorService : IDisposable
    {
        /// <summary>The web app (9197) and the connector services' ports.</summary>
        public static readonly int[] DefaultPorts = new[] { 9197 }.Concat(Enumerable.Range(60005, 66)).ToArray();

        class Route
        {
            public string Method;
            public Regex Path;
            public int Port;
            public bool Auth;
            public Func<Request, Response> Handler;
        }

        public readonly Store Store;
        readonly List<Route> routes = new List<Route>();
        readonly HttpListener listener = new HttpListener();
        readonly object sync = new object();
        Thread thread;

        public ConnectorService(string dataFile, params int[] ports)
        {
            Store = new Store(dataFile);
            foreach (int port in ports.Length > 0 ? ports : DefaultPorts)
                foreach (string host in new[] { "127.0.0.1", "localhost" }) // the OPC DA screen calls localhost
                    listener.Prefixes.Add("http://" + host + ":" + port + "/");
            foreach (Type type in typeof(ConnectorService).Assembly.GetTypes().Where(t => typeof(IRouteGroup).IsAssignableFrom(t) && t.IsClass))
                ((IRouteGroup)Activator.CreateInstance(type)).Register(this);
        }

        /// <summary>
        /// Adds a route: method and a path pattern (a regex for the whole path), on one port or on
        /// any (port 0); with auth, only a user with valid Basic credentials gets through.
        /// </summary>
        public void Map(string method, string pathPattern, Func<Request, Response> handler, int port = 0, bool auth = false)
        {
            routes.Add(new Route { Method = method, Path = new Regex("^" + pathPattern + "$"), Port = port, Auth = auth, Handler = handler });
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "ConnectorService" };
            thread.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            Response response;
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                Request request = new Request
                {
                    Method = context.Request.HttpMethod,
                    Path = context.Request.Url.AbsolutePath,
                    Query = context.Request.QueryString,
                    Port = context.Request.Url.Port,
                    Body = body.Trim() == "" ? new JObject() : JToken.Parse(body),
                };
                lock (sync)
                {
                    request.User = Authenticate(context.Request.Headers["Authorization"]);
                    response = Dispatch(request);
                }
            }
            catch (Exception ex)
            {
                response = new Response(new JObject { ["message"] = ex.Message }, 500);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(response.Body == null ? "" : response.Body.ToString(Newtonsoft.Json.Formatting.None));
            context.Response.StatusCode = response.Status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        Response Dispatch(Request request)
        {
            bool pathKnown = false;
            foreach (Route route in routes)
            {
                if (route.Port != 0 && route.Port != request.Port)
                    continue;
                Match match = route.Path.Match(request.Path);
                if (!match.Success)
                    continue;
                pathKnown = true;
                if (route.Method != request.Method)
                    continue;
                if (route.Auth && request.User == null)
                    return new Response(new JObject { ["detail"] = "Authentication credentials were not provided or are wrong." }, 401);
                request.Match = match;
                return route.Handler(request);
            }
            return new Response(new JObject { ["detail"] = "Not found." }, pathKnown ? 405 : 404);
        }

        JObject Authenticate(string header)
        {
            if (header == null || !header.StartsWith("Basic "))
                return null;
            string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
            JObject user = Store.Find("users", "username", credentials[0]);
            return user != null && credentials.Length == 2 && (string)user["password"] == credentials[1] ? user : null;
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }
    }
}
