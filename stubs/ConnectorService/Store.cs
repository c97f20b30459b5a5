// Stand-in for the platform's database behind the web app and the connector services: what the
// Data-Source Manager sends is kept in one JSON file, one array per collection.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Linq;

namespace ConnectorService
{
    public class Store
    {
        readonly string path;
        readonly JObject root;

        /// <summary>
        /// Opens the data file, or starts an empty one; without users it takes them from
        /// users.json beside the program.
        /// </summary>
        public Store(string dataFile)
        {
            path = Path.GetFullPath(dataFile);
            root = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
            if (root["users"] == null)
            {
                string seed = Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "users.json");
                root["users"] = File.Exists(seed) ? JArray.Parse(File.ReadAllText(seed)) : new JArray();
                Save();
            }
        }

        /// <summary>The named collection, created empty on first use.</summary>
        public JArray Collection(string name)
        {
            if (!(root[name] is JArray))
                root[name] = new JArray();
            return (JArray)root[name];
        }

        /// <summary>The first item of the collection whose key holds the value.</summary>
        public JObject Find(string collection, string key, string value)
        {
            return Collection(collection).OfType<JObject>().FirstOrDefault(item => (string)item[key] == value);
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, root.ToString(Formatting.Indented));
        }
    }
}
