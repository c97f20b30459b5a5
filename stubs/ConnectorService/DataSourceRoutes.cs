// Stand-in for the platform's data-source API (TARGETURL metadata/, opc-ua/, wincc/, opc_da/) that the Data-Source
// Manager's data-source wizard and tag-selection screens call, and for the OPC Classic client service's
// SaveConfiguration (http://localhost:<OPC DA port>/EvdeMexService/SaveConfiguration). What a connection's source
// offers is data held for it: "opcua_nodes" (one node tree per connection), "wincc_tables" (tables with their
// columns per connection), "opc_da_tags" (imported OPC DA tags per project and server).
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ConnectorService
{
    public class DataSourceRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;
            string api = ConnectionRoutes.API;

            // Data sources (metadata): a new one gets the next id; its collection must be new.
            service.Map("POST", api + "metadata/", request =>
            {
                JObject metadata = (JObject)request.Body.DeepClone();
                if (store.Find("metadata", "collection", (string)metadata["collection"]) != null)
                    return new Response(new JObject { ["message"] = "EXIST", ["reason"] = "The data source " + metadata["collection"] + " exists." }, 400);
                metadata.Remove("bypass_session");
                metadata["id"] = (store.Collection("metadata").Select(m => (int?)m["id"] ?? 0).DefaultIfEmpty(0).Max() + 1).ToString();
                store.Collection("metadata").Add(metadata);
                store.Save();
                return new Response(new JObject { ["message"] = "SUCCESS", ["id"] = metadata["id"] }, 201);
            }, auth: true);
            service.Map("PUT", api + "metadata/(?<id>[^/]+)/", request =>
            {
                JObject saved = store.Find("metadata", "id", request.Match.Groups["id"].Value);
                if (saved == null)
                    return new Response(new JObject { ["reason"] = "No data source " + request.Match.Groups["id"].Value + "." }, 404);
                JObject metadata = (JObject)request.Body.DeepClone();
                metadata.Remove("bypass_session");
                metadata["id"] = saved["id"];
                saved.Replace(metadata);
                store.Save();
                return new Response(new JObject { ["message"] = "UPDATED" });
            }, auth: true);

            // OPC UA: the node tree of a connection, level by level, searched or refreshed; "selected" is 1 for the
            // variables named in selected_nodes, 2 for an object with some of them below it.
            Func<Request, JObject> tree = request => (JObject)store.Find("opcua_nodes", "connection", request.Match.Groups["conn"].Value)?["tree"];
            Func<Request, Func<JObject, Response>, Response> withTree = (request, answer) =>
            {
                JObject root = tree(request);
                return root == null ? new Response(new JObject { ["reason"] = "No OPC UA server nodes for " + request.Match.Groups["conn"].Value + "." }, 404) : answer(root);
            };
            string opcua = api + "opc-ua/(?<conn>[^/]+)/";
            service.Map("GET", opcua + "root-nodes/", request => withTree(request, root => Data(Level(root, 1, Selected(request)))), auth: true);
            service.Map("POST", opcua + "child-nodes/", request => withTree(request, root => Data(Children(Level(FindNode(root, request), 1, null)))), auth: true);
            service.Map("POST", opcua + "child-nodes-recursive/", request => withTree(request, root => Data(Children(Level(FindNode(root, request), int.MaxValue, null)))), auth: true);
            service.Map("POST", opcua + "refresh-node/", request => withTree(request, root => Data(Level(FindNode(root, request), int.MaxValue, Selected(request)))), auth: true);
            service.Map("POST", opcua + "refresh/", request => withTree(request, root => Data(Level(root, int.MaxValue, Selected(request)))), auth: true);
            service.Map("POST", opcua + "search/", request => withTree(request, root =>
                Data(Search(Level(root, int.MaxValue, Selected(request)), (string)request.Body["keyword"] ?? "") ?? Level(root, 0, null))), auth: true);

            // WinCC: the tables of a connection, then the columns of one table.
            Func<Request, IEnumerable<JObject>> tables = request =>
                store.Collection("wincc_tables").OfType<JObject>().Where(t => (string)t["connection"] == (string)request.Body["name"]);
            service.Map("POST", api + "wincc/get-sql-tables/", request =>
                new Response(new JObject { ["data"] = new JArray(tables(request).Select(t => t["table"])) }), auth: true);
            service.Map("POST", api + "wincc/get-column-details/", request =>
            {
                JObject table = tables(request).FirstOrDefault(t => (string)t["table"] == (string)request.Body["db_table"]);
                if (table == null)
                    return new Response(new JObject { ["reason"] = "No table " + request.Body["db_table"] + "." }, 404);
                return new Response(new JObject
                {
                    ["data"] = new JArray(table["columns"].Select(c => new JObject
                    {
                        ["name"] = c["name"], ["type"] = c["type"], ["sample"] = c["sample"] ?? "", ["property"] = "none", ["format"] = "none",
                    })),
                });
            }, auth: true);

            // OPC DA: the tags imported by hand for a project's server.
            Func<Request, IEnumerable<JObject>> opcDaTags = request => store.Collection("opc_da_tags").OfType<JObject>()
                .Where(t => (string)t["projectname"] == (string)request.Body["projectname"] && (string)t["opc_servername"] == (string)request.Body["opc_servername"]);
            service.Map("POST", api + "opc_da/get_tag_info/", request =>
                new Response(new JObject { ["success"] = true, ["tags"] = new JArray(opcDaTags(request).Select(t => new JObject { ["itemName"] = t["itemName"], ["type"] = t["type"] })) }), auth: true);
            service.Map("POST", api + "opc_da/tag_info/", request =>
            {
                foreach (JObject tag in request.Body["tags"].OfType<JObject>())
                {
                    JObject saved = opcDaTags(request).FirstOrDefault(t => (string)t["itemName"] == (string)(tag["old_itemName"] ?? tag["itemName"]));
                    if (saved == null)
                        store.Collection("opc_da_tags").Add(saved = new JObject { ["projectname"] = request.Body["projectname"], ["opc_servername"] = request.Body["opc_servername"] });
                    saved["itemName"] = tag["itemName"];
                    saved["type"] = tag["type"];
                }
                store.Save();
                return new Response(new JObject { ["success"] = true });
            }, auth: true);
            service.Map("POST", api + "opc_da/checking-tag/", request => new Response(new JObject
            {
                ["success"] = true,
                ["count"] = store.Collection("metadata").OfType<JObject>().Count(m => (string)m["projectname"] == (string)request.Body["projectname"]
                    && m["columns"] != null && m["columns"].Any(c => (string)c["name"] == (string)request.Body["itemName"])),
            }), auth: true);
            service.Map("DELETE", api + "opc_da/delete-tag/", request =>
            {
                List<JObject> removed = opcDaTags(request).Where(t => (string)t["itemName"] == (string)request.Body["itemName"]).ToList();
                removed.ForEach(t => t.Remove());
                store.Save();
                return new Response(removed.Count > 0 ? new JObject { ["success"] = true } : new JObject { ["success"] = false, ["err"] = "No tag " + request.Body["itemName"] + "." });
            }, auth: true);

            // The OPC Classic client service writes its configuration from the OPC-DA-NEW data sources it is to read
            // (served on every port of the stand-in: give it the OPC DA port too).
            service.Map("POST", "/EvdeMexService/SaveConfiguration", request =>
            {
                store.Collection("opc_client_configurations").Add(new JObject
                {
                    ["saved_at"] = DateTime.UtcNow,
                    ["collections"] = new JArray(store.Collection("metadata").OfType<JObject>().Where(m => ((string)m["dstype"] ?? "").ToUpper() == "OPC-DA-NEW").Select(m => m["collection"])),
                });
                    store.Save();
                    return new Response(true);
                });
        }

        static Response Data(JToken data)
        {
            return new Response(new JObject { ["data"] = data });
        }

        static HashSet<string> Selected(Request request)
        {
            return new HashSet<string>((request.Body["selected_nodes"] ?? new JArray()).Select(n => (string)n));
        }

        static JObject FindNode(JObject node, Request request)
        {
            if ((string)node["name"] == (string)request.Body["node_name"])
                return node;
            return (node["children"] ?? new JArray()).OfType<JObject>().Select(child => FindNode(child, request)).FirstOrDefault(found => found != null) ?? new JObject { ["children"] = new JArray() };
        }

        static JArray Children(JObject node)
        {
            return (JArray)node["children"] ?? new JArray();
        }

        /// <summary>A copy of the node down to the given depth, marking what is selected.</summary>
        static JObject Level(JObject node, int depth, HashSet<string> selected)
        {
            JObject copy = new JObject { ["name"] = node["name"], ["node_name"] = node["node_name"], ["node_type"] = node["node_type"] };
            if (node["var_type"] != null)
                copy["var_type"] = node["var_type"];
            if (depth > 0 && node["children"] != null)
                copy["children"] = new JArray(node["children"].OfType<JObject>().Select(child => Level(child, depth - 1, selected)));
            int state = 0;
            if (selected != null && (string)node["node_type"] == "variable")
                state = selected.Contains((string)node["name"]) ? 1 : 0;
            else if (copy["children"] != null)
            {
                List<int> states = copy["children"].Select(child => (int)child["selected"]).ToList();
                state = states.Count > 0 && states.All(s => s == 1) ? 1 : states.Any(s => s != 0) ? 2 : 0;
            }
            copy["selected"] = state;
            return copy;
        }

        /// <summary>The node with only the branches that hold a node whose name contains the keyword.</summary>
        static JObject Search(JObject node, string keyword)
        {
            if (((string)node["node_name"]).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                return node;
            List<JObject> children = (node["children"] ?? new JArray()).OfType<JObject>().Select(child => Search(child, keyword)).Where(c => c != null).ToList();
            if (children.Count == 0)
                return null;
            node["children"] = new JArray(children);
            return node;
        }
    }
}
