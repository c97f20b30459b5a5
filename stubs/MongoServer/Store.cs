// Stands in for a MongoDB server: the databases, collections, indexes and open cursors it keeps in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoServer
{
    class Collection
    {
        public readonly string Namespace;
        public readonly List<BsonDocument> Documents = new List<BsonDocument>();
        public readonly List<BsonDocument> Indexes = new List<BsonDocument>();

        public Collection(string ns)
        {
            Namespace = ns;
            Indexes.Add(new BsonDocument { { "v", 2 }, { "key", new BsonDocument("_id", 1) }, { "name", "_id_" } });
        }

        /// <summary>The E11000 message when a document clashes on the _id or a unique index with
        /// another document (other than the one it replaces); null when it fits.</summary>
        public string DuplicateKeyError(BsonDocument candidate, BsonDocument replacing)
        {
            foreach (var index in Indexes)
            {
                if (index["name"].AsString != "_id_" && !index.GetValue("unique", false).ToBoolean()) continue;
                var fields = index["key"].AsBsonDocument.Names.ToList();
                var key = fields.Select(f => Query.First(candidate, f)).ToList();
                foreach (var other in Documents)
                {
                    if (ReferenceEquals(other, replacing)) continue;
                    if (fields.Select((f, i) => Query.Equal(Query.First(other, f), key[i])).All(same => same))
                    {
                        var dup = new BsonDocument(fields.Select((f, i) => new BsonElement(f, key[i])));
                        return "E11000 duplicate key error collection: " + Namespace + " index: " + index["name"].AsString + " dup key: " + dup.ToJson();
                    }
                }
            }
            return null;
        }
    }

    class Cursor
    {
        public string Namespace;
        public Queue<BsonDocument> Remaining;
    }

    class Store
    {
        public readonly SortedDictionary<string, SortedDictionary<string, Collection>> Databases =
            new SortedDictionary<string, SortedDictionary<string, Collection>>(StringComparer.Ordinal);
        public readonly Dictionary<long, Cursor> Cursors = new Dictionary<long, Cursor>();
        long lastCursorId;

        public Collection Find(string db, string name)
        {
            return Databases.TryGetValue(db, out var collections) && collections.TryGetValue(name, out var c) ? c : null;
        }

        public Collection GetOrCreate(string db, string name, out bool created)
        {
            created = false;
            if (!Databases.TryGetValue(db, out var collections)) Databases[db] = collections = new SortedDictionary<string, Collection>(StringComparer.Ordinal);
            if (!collections.TryGetValue(name, out var c))
            {
                collections[name] = c = new Collection(db + "." + name);
                created = true;
            }
            return c;
        }

        public void Drop(string db, string name)
        {
            if (!Databases.TryGetValue(db, out var collections)) return;
            collections.Remove(name);
            if (collections.Count == 0) Databases.Remove(db);
        }

        public long OpenCursor(string ns, IEnumerable<BsonDocument> remaining)
        {
            long id = ++lastCursorId;
            Cursors[id] = new Cursor { Namespace = ns, Remaining = new Queue<BsonDocument>(remaining) };
            return id;
        }
    }
}
