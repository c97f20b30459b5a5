// Stand-in for the connector services' metadata collection (the data sources that the Data-Source Manager
// window lists from /connector/get-datasources/): the record of one data source, found by its collection, as
// the EtherNet/IP, file, grouping, MQTT, Melsec and Modbus dialogs save, read back and delete it.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ConnectorService
{
    public static class Metadatas
    {
        public static JArray All(Store store)
        {
            return store.Collection("datasources");
        }

        /// <summary>The data source whose conf holds the collection, else null.</summary>
        public static JObject Find(Store store, string collection)
        {
            return All(store).OfType<JObject>().FirstOrDefault(d => d["conf"] is JObject conf && (string)conf["collection"] == collection);
        }

        public static JObject FindById(Store store, string id)
        {
            return All(store).OfType<JObject>().FirstOrDefault(d => (string)d["id"] == id);
        }

        /// <summary>
        /// NEW adds the record unless its collection is taken (EXIST); UPDATE replaces the record of the old
        /// collection, keeping its id, unless the new collection belongs to another one (EXIST). Answers
        /// SUCCESS, UPDATED, EXIST or NOT FOUND.
        /// </summary>
        public static string Save(Store store, JObject record, bool isNew, string oldCollection)
        {
            // What the dialog did not send is left out (the window reads every key it finds as text).
            foreach (JProperty empty in record.Properties().Where(p => p.Value.Type == JTokenType.Null).ToList())
                empty.Remove();
            string collection = (string)record["conf"]["collection"];
            JObject existing = Find(store, collection);
            if (isNew)
            {
                if (existing != null)
                    return "EXIST";
                record["id"] = (All(store).Select(d => int.TryParse((string)d["id"], out int id) ? id : 0).DefaultIfEmpty(0).Max() + 1).ToString();
                All(store).Add(record);
                store.Save();
                return "SUCCESS";
            }
            JObject saved = Find(store, oldCollection ?? collection);
            if (saved == null)
                return "NOT FOUND";
            if (existing != null && existing != saved)
                return "EXIST";
            record["id"] = saved["id"];
            // What an update does not send of the conf stays as it was.
            foreach (JProperty kept in ((JObject)record["conf"]).Properties().Where(p => p.Value.Type == JTokenType.Null && saved["conf"]?[p.Name] != null).ToList())
                kept.Value = saved["conf"][kept.Name].DeepClone();
            saved.Replace(record);
            store.Save();
            return "UPDATED";
        }

        public static bool Delete(Store store, JObject record)
        {
            if (record == null)
                return false;
            record.Remove();
            store.Save();
            return true;
        }

        /// <summary>A column of the saved columns, shown by the dialogs and by the grouping data source.</summary>
        public static JObject Column(JToken name, JToken type, JToken property, JToken format)
        {
            return new JObject { ["name"] = name, ["type"] = type, ["property"] = property ?? "none", ["format"] = format ?? "none" };
        }
    }
}
