// Stand-in for the platform's database restore (mongorestore/restore_backup/) that the backup import
// screen posts the chosen backup files to. A backup file here is a dump of this stand-in's own
// database: a JSON object of collections (arrays of documents), as the Store's data file is. Like
// mongorestore without --drop, a document already in its collection is not added twice.
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;

namespace ConnectorService
{
    public class BackupRoutes : IRouteGroup
    {
        public void Register(ConnectorService service)
        {
            Store store = service.Store;

            // Body: {"path": [{"<file name>": "<full path>"}, ...]}; every file is read before any is restored.
            service.Map("POST", ConnectionRoutes.API + "mongorestore/restore_backup/", request =>
            {
                JArray files = request.Body["path"] as JArray;
                if (files == null || files.Count == 0)
                    return new Response(new JObject { ["success"] = false, ["reason"] = "No backup file given." }, 400);
                JObject[] dumps = new JObject[files.Count];
                for (int i = 0; i < files.Count; i++)
                {
                    string path = (string)((JObject)files[i]).Properties().First().Value;
                    try
                    {
                        dumps[i] = JObject.Parse(File.ReadAllText(path));
                    }
                    catch (Exception ex)
                    {
                        return new Response(new JObject { ["success"] = false, ["reason"] = "Not a backup: " + path + " (" + ex.Message + ")" }, 400);
                    }
                }
                JObject restored = new JObject();
                foreach (JProperty collection in dumps.SelectMany(dump => dump.Properties()))
                {
                    JArray documents = store.Collection(collection.Name);
                    int added = 0;
                    foreach (JToken document in (collection.Value as JArray ?? new JArray()).Where(d => !documents.Any(old => JToken.DeepEquals(old, d))))
                    {
                        documents.Add(document.DeepClone());
                        added++;
                    }
                    restored[collection.Name] = ((int?)restored[collection.Name] ?? 0) + added;
                }
                store.Save();
                return new Response(new JObject { ["success"] = true, ["message"] = "SUCCESS", ["restored"] = restored });
            });
        }
    }
}
