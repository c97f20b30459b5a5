// Stands in for a MongoDB server: the database commands that MongoDB.Driver 2.30 sends for the calls the
// project makes (handshake, login, find/getMore/killCursors, insert, update, delete, aggregate for counts,
// listCollections, listDatabases, indexes, drop, endSessions). Any other command gets CommandNotFound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MongoDB.Bson;

namespace MongoServer
{
    class CommandException : Exception
    {
        public readonly int Code;
        public readonly string CodeName;

        public CommandException(int code, string codeName, string message) : base(message)
        {
            Code = code;
            CodeName = codeName;
        }
    }

    class Commands
    {
        const int DefaultBatchSize = 101;
        static readonly HashSet<string> OpenCommands = new HashSet<string>
            { "hello", "isMaster", "ismaster", "saslStart", "saslContinue", "ping", "buildInfo", "buildinfo", "endSessions" };

        public readonly Dictionary<string, string> Users = new Dictionary<string, string>();
        readonly Store store = new Store();
        readonly Dictionary<string, Func<Session, string, BsonDocument, BsonDocument>> handlers;

        public Commands()
        {
            handlers = new Dictionary<string, Func<Session, string, BsonDocument, BsonDocument>>
            {
                { "hello", Hello }, { "isMaster", Hello }, { "ismaster", Hello },
                { "ping", (s, db, c) => Ok() },
                { "buildInfo", BuildInfo }, { "buildinfo", BuildInfo },
                { "endSessions", (s, db, c) => Ok() },
                { "saslStart", SaslStart }, { "saslContinue", SaslContinue },
                { "find", Find }, { "getMore", GetMore }, { "killCursors", KillCursors },
                { "insert", Insert }, { "update", Update }, { "delete", Delete },
                { "aggregate", Aggregate }, { "count", Count },
                { "listCollections", ListCollections }, { "listDatabases", ListDatabases },
                { "listIndexes", ListIndexes }, { "createIndexes", CreateIndexes },
                { "drop", Drop }, { "dropDatabase", DropDatabase },
            };
        }

        static readonly bool Trace = Environment.GetEnvironmentVariable("MONGOSERVER_TRACE") == "1";

        public BsonDocument Run(Session session, string db, BsonDocument command)
        {
            BsonDocument reply = Execute(session, db, command);
            if (Trace) Console.Error.WriteLine("MongoServer #" + session.ConnectionId + " " + db + " " + command.ToJson() + " -> " + reply.ToJson());
            return reply;
        }

        BsonDocument Execute(Session session, string db, BsonDocument command)
        {
            string name = command.ElementCount > 0 ? command.GetElement(0).Name : "";
            try
            {
                lock (this)
                {
                    if (!handlers.TryGetValue(name, out var handler))
                        throw new CommandException(59, "CommandNotFound", "no such command: '" + name + "'");
                    if (Users.Count > 0 && !session.Authenticated && !OpenCommands.Contains(name))
                        throw new CommandException(13, "Unauthorized", "command " + name + " requires authentication");
                    return handler(session, db, command);
                }
            }
            catch (CommandException e)
            {
                return new BsonDocument { { "ok", 0.0 }, { "errmsg", e.Message }, { "code", e.Code }, { "codeName", e.CodeName } };
            }
            catch (Exception e) when (e is InvalidCastException || e is KeyNotFoundException || e is FormatException || e is ArgumentException)
            {
                return new BsonDocument { { "ok", 0.0 }, { "errmsg", name + ": " + e.Message }, { "code", 9 }, { "codeName", "FailedToParse" } };
            }
            catch (Exception e)
            {
                return new BsonDocument { { "ok", 0.0 }, { "errmsg", name + ": " + e.Message }, { "code", 1 }, { "codeName", "InternalError" } };
            }
        }

        static BsonDocument Ok() => new BsonDocument("ok", 1.0);

        // ---- handshake and login ----

        BsonDocument Hello(Session session, string db, BsonDocument command)
        {
            var reply = new BsonDocument
            {
                { "helloOk", true },
                { command.GetElement(0).Name == "hello" ? "isWritablePrimary" : "ismaster", true },
                { "maxBsonObjectSize", 16 * 1024 * 1024 },
                { "maxMessageSizeBytes", 48000000 },
                { "maxWriteBatchSize", 100000 },
                { "localTime", DateTime.UtcNow },
                { "logicalSessionTimeoutMinutes", 30 },
                { "connectionId", session.ConnectionId },
                { "minWireVersion", 0 },
                { "maxWireVersion", 17 },
                { "readOnly", false },
            };
            if (command.TryGetValue("saslSupportedMechs", out BsonValue user))
            {
                string name = user.AsString.Substring(user.AsString.IndexOf('.') + 1);
                if (Users.ContainsKey(name)) reply["saslSupportedMechs"] = new BsonArray { "SCRAM-SHA-1", "SCRAM-SHA-256" };
            }
            reply["ok"] = 1.0;
            return reply;
        }

        static BsonDocument BuildInfo(Session s, string db, BsonDocument c) => new BsonDocument
        {
            { "version", "6.0.0" }, { "versionArray", new BsonArray { 6, 0, 0, 0 } },
            { "maxBsonObjectSize", 16 * 1024 * 1024 }, { "ok", 1.0 },
        };

        BsonDocument SaslStart(Session session, string db, BsonDocument command)
        {
            string mechanism = command["mechanism"].AsString;
            if (!Scram.Supports(mechanism))
                throw new CommandException(2, "BadValue", "Received authentication for mechanism " + mechanism + " which is unknown or not enabled");
            session.Authenticated = false;
            session.Conversation = new Scram(mechanism);
            string serverFirst = session.Conversation.Start(Payload(command), Users);
            return SaslReply(false, serverFirst);
        }

        BsonDocument SaslContinue(Session session, string db, BsonDocument command)
        {
            var conversation = session.Conversation;
            if (conversation == null) throw new CommandException(17, "ProtocolError", "No SASL session state found");
            if (conversation.Done) return SaslReply(true, ""); // the empty last step of clients that do not skip it
            string serverFinal;
            try { serverFinal = conversation.Finish(Payload(command)); }
            catch (CommandException) { session.Conversation = null; throw; }
            session.Authenticated = true;
            return SaslReply(true, serverFinal);
        }

        static string Payload(BsonDocument command)
        {
            var payload = command["payload"];
            return payload.IsBsonBinaryData ? Encoding.UTF8.GetString(payload.AsBsonBinaryData.Bytes) : payload.AsString;
        }

        static BsonDocument SaslReply(bool done, string payload) => new BsonDocument
        {
            { "conversationId", 1 }, { "done", done }, { "payload", new BsonBinaryData(Encoding.UTF8.GetBytes(payload)) }, { "ok", 1.0 },
        };

        // ---- reading ----

        IEnumerable<BsonDocument> DocumentsOf(string db, string name)
        {
            var collection = store.Find(db, name);
            return collection == null ? Enumerable.Empty<BsonDocument>() : collection.Documents.ToList();
        }

        static BsonDocument Doc(BsonDocument command, string name) =>
            command.TryGetValue(name, out BsonValue v) && !v.IsBsonNull ? v.AsBsonDocument : null;

        BsonDocument Find(Session session, string db, BsonDocument command)
        {
            string name = command["find"].AsString;
            var filter = Doc(command, "filter") ?? new BsonDocument();
            IEnumerable<BsonDocument> docs = Query.Sort(DocumentsOf(db, name).Where(d => Query.Matches(d, filter)), Doc(command, "sort"));
            if (command.Contains("skip")) docs = docs.Skip(command["skip"].ToInt32());
            bool singleBatch = command.GetValue("singleBatch", false).ToBoolean();
            if (command.Contains("limit") && command["limit"].ToInt64() != 0)
            {
                long limit = command["limit"].ToInt64();
                if (limit < 0) singleBatch = true;
                docs = docs.Take((int)Math.Abs(limit));
            }
            var projection = Doc(command, "projection");
            docs = docs.Select(d => Query.Project(d, projection)).ToList();
            int? batchSize = command.Contains("batchSize") ? command["batchSize"].ToInt32() : (int?)null;
            return CursorReply(db + "." + name, docs, batchSize, singleBatch);
        }

        BsonDocument CursorReply(string ns, IEnumerable<BsonDocument> results, int? batchSize, bool singleBatch)
        {
            var all = results.ToList();
            int first = Math.Min(all.Count, batchSize ?? DefaultBatchSize);
            long id = 0;
            if (first < all.Count && !singleBatch) id = store.OpenCursor(ns, all.Skip(first));
            var cursor = new BsonDocument { { "firstBatch", new BsonArray(all.Take(first)) }, { "id", new BsonInt64(id) }, { "ns", ns } };
            return new BsonDocument { { "cursor", cursor }, { "ok", 1.0 } };
        }

        BsonDocument GetMore(Session session, string db, BsonDocument command)
        {
            long id = command["getMore"].ToInt64();
            if (!store.Cursors.TryGetValue(id, out Cursor cursor))
                throw new CommandException(43, "CursorNotFound", "cursor id " + id + " not found");
            int count = command.Contains("batchSize") ? command["batchSize"].ToInt32() : cursor.Remaining.Count;
            var batch = new BsonArray();
            while (batch.Count < count && cursor.Remaining.Count > 0) batch.Add(cursor.Remaining.Dequeue());
            if (cursor.Remaining.Count == 0)
            {
                store.Cursors.Remove(id);
                id = 0;
            }
            var reply = new BsonDocument { { "nextBatch", batch }, { "id", new BsonInt64(id) }, { "ns", cursor.Namespace } };
            return new BsonDocument { { "cursor", reply }, { "ok", 1.0 } };
        }

        BsonDocument KillCursors(Session session, string db, BsonDocument command)
        {
            var killed = new BsonArray();
            var notFound = new BsonArray();
            foreach (var id in command["cursors"].AsBsonArray)
                (store.Cursors.Remove(id.ToInt64()) ? killed : notFound).Add(id);
            return new BsonDocument
            {
                { "cursorsKilled", killed }, { "cursorsNotFound", notFound }, { "cursorsAlive", new BsonArray() },
                { "cursorsUnknown", new BsonArray() }, { "ok", 1.0 },
            };
        }

        BsonDocument Aggregate(Session session, string db, BsonDocument command)
        {
            string name = command["aggregate"].AsString;
            IEnumerable<BsonDocument> docs = DocumentsOf(db, name);
            foreach (var stageValue in command["pipeline"].AsBsonArray)
            {
                var stage = stageValue.AsBsonDocument.GetElement(0);
                switch (stage.Name)
                {
                    case "$match": var filter = stage.Value.AsBsonDocument; docs = docs.Where(d => Query.Matches(d, filter)).ToList(); break;
                    case "$sort": docs = Query.Sort(docs, stage.Value.AsBsonDocument); break;
                    case "$skip": docs = docs.Skip(stage.Value.ToInt32()).ToList(); break;
                    case "$limit": docs = docs.Take(stage.Value.ToInt32()).ToList(); break;
                    case "$project": var projection = stage.Value.AsBsonDocument; docs = docs.Select(d => Query.Project(d, projection)).ToList(); break;
                    case "$group": docs = Group(docs, stage.Value.AsBsonDocument); break;
                    default: throw new CommandException(40324, "Location40324", "Unrecognized pipeline stage name: '" + stage.Name + "'");
                }
            }
            var cursorOptions = Doc(command, "cursor");
            int? batchSize = cursorOptions != null && cursorOptions.Contains("batchSize") ? cursorOptions["batchSize"].ToInt32() : (int?)null;
            return CursorReply(db + "." + name, docs, batchSize, false);
        }

        // $group with an _id expression and $sum accumulators (what CountDocuments sends).
        static List<BsonDocument> Group(IEnumerable<BsonDocument> docs, BsonDocument spec)
        {
            var groups = new List<BsonDocument>();
            foreach (var doc in docs)
            {
                BsonValue key = Evaluate(doc, spec["_id"]);
                var group = groups.FirstOrDefault(g => Query.Equal(g["_id"], key));
                if (group == null)
                {
                    group = new BsonDocument("_id", key);
                    groups.Add(group);
                }
                foreach (var field in spec.Elements.Where(e => e.Name != "_id"))
                {
                    var accumulator = field.Value.AsBsonDocument.GetElement(0);
                    if (accumulator.Name != "$sum")
                        throw new CommandException(15952, "Location15952", "unknown group operator '" + accumulator.Name + "'");
                    BsonValue add = Evaluate(doc, accumulator.Value);
                    BsonValue sum = group.GetValue(field.Name, 0);
                    if (!add.IsNumeric) add = 0;
                    group[field.Name] = sum.IsInt32 && add.IsInt32 && Math.Abs((long)sum.AsInt32 + add.AsInt32) <= int.MaxValue
                        ? (BsonValue)(sum.AsInt32 + add.AsInt32)
                        : (sum.IsDouble || add.IsDouble) ? (BsonValue)(sum.ToDouble() + add.ToDouble()) : sum.ToInt64() + add.ToInt64();
                }
            }
            return groups;
        }

        static BsonValue Evaluate(BsonDocument doc, BsonValue expression)
        {
            if (expression.IsString && expression.AsString.StartsWith("$")) return Query.First(doc, expression.AsString.Substring(1));
            if (expression.IsBsonDocument)
                return new BsonDocument(expression.AsBsonDocument.Elements.Select(e => new BsonElement(e.Name, Evaluate(doc, e.Value))));
            return expression;
        }

        BsonDocument Count(Session session, string db, BsonDocument command)
        {
            var filter = Doc(command, "query") ?? new BsonDocument();
            IEnumerable<BsonDocument> docs = DocumentsOf(db, command["count"].AsString).Where(d => Query.Matches(d, filter));
            if (command.Contains("skip")) docs = docs.Skip(command["skip"].ToInt32());
            if (command.Contains("limit") && command["limit"].ToInt32() != 0) docs = docs.Take(Math.Abs(command["limit"].ToInt32()));
            return new BsonDocument { { "n", docs.Count() }, { "ok", 1.0 } };
        }

        // ---- writing ----

        BsonDocument Insert(Session session, string db, BsonDocument command)
        {
            var collection = store.GetOrCreate(db, command["insert"].AsString, out _);
            bool ordered = command.GetValue("ordered", true).ToBoolean();
            var errors = new BsonArray();
            int n = 0, index = 0;
            foreach (var value in command["documents"].AsBsonArray)
            {
                var doc = value.AsBsonDocument;
                Query.EnsureId(doc);
                string duplicate = collection.DuplicateKeyError(doc, null);
                if (duplicate != null)
                {
                    errors.Add(WriteError(index, duplicate));
                    if (ordered) break;
                }
                else
                {
                    collection.Documents.Add(doc);
                    n++;
                }
                index++;
            }
            var reply = new BsonDocument("n", n);
            if (errors.Count > 0) reply["writeErrors"] = errors;
            reply["ok"] = 1.0;
            return reply;
        }

        static BsonDocument WriteError(int index, string message, int code = 11000) =>
            new BsonDocument { { "index", index }, { "code", code }, { "errmsg", message } };

        BsonDocument Update(Session session, string db, BsonDocument command)
        {
            var collection = store.GetOrCreate(db, command["update"].AsString, out bool created);
            bool ordered = command.GetValue("ordered", true).ToBoolean();
            var errors = new BsonArray();
            var upserted = new BsonArray();
            int n = 0, modified = 0, index = -1;
            foreach (var value in command["updates"].AsBsonArray)
            {
                index++;
                var statement = value.AsBsonDocument;
                var filter = statement["q"].AsBsonDocument;
                if (!statement["u"].IsBsonDocument)
                    throw new CommandException(9, "FailedToParse", "this server takes update documents only, not pipelines");
                var update = statement["u"].AsBsonDocument;
                bool operators = Query.IsOperatorUpdate(update);
                var matches = collection.Documents.Where(d => Query.Matches(d, filter)).ToList();
                if (!statement.GetValue("multi", false).ToBoolean()) matches = matches.Take(1).ToList();
                string error = null;
                foreach (var old in matches)
                {
                    var changed = operators ? (BsonDocument)old.DeepClone() : Replacement(old["_id"], update);
                    if (operators) Query.ApplyUpdate(changed, update, false);
                    if (!Query.Equal(changed.GetValue("_id", BsonNull.Value), old["_id"]))
                    {
                        error = "Performing an update on the path '_id' would modify the immutable field '_id'";
                        errors.Add(WriteError(index, error, 66));
                        break;
                    }
                    Query.EnsureId(changed);
                    error = collection.DuplicateKeyError(changed, old);
                    if (error != null) { errors.Add(WriteError(index, error)); break; }
                    n++;
                    if (!changed.Equals(old)) modified++;
                    collection.Documents[collection.Documents.IndexOf(old)] = changed;
                }
                if (error == null && matches.Count == 0 && statement.GetValue("upsert", false).ToBoolean())
                {
                    var doc = new BsonDocument();
                    Query.SeedFromFilter(doc, filter);
                    if (operators) Query.ApplyUpdate(doc, update, true);
                    else doc = Replacement(doc.GetValue("_id", null), update);
                    Query.EnsureId(doc);
                    error = collection.DuplicateKeyError(doc, null);
                    if (error != null) errors.Add(WriteError(index, error));
                    else
                    {
                        collection.Documents.Add(doc);
                        upserted.Add(new BsonDocument { { "index", index }, { "_id", doc["_id"] } });
                        n++;
                    }
                }
                if (error != null && ordered) break;
            }
            if (created && collection.Documents.Count == 0) store.Drop(db, command["update"].AsString);
            var reply = new BsonDocument { { "n", n }, { "nModified", modified } };
            if (upserted.Count > 0) reply["upserted"] = upserted;
            if (errors.Count > 0) reply["writeErrors"] = errors;
            reply["ok"] = 1.0;
            return reply;
        }

        static BsonDocument Replacement(BsonValue id, BsonDocument replacement)
        {
            if (replacement.Names.Any(n => n.StartsWith("$")))
                throw new CommandException(9, "FailedToParse", "The dollar ($) prefixed field is not allowed in a replacement document");
            var doc = new BsonDocument();
            if (id != null) doc["_id"] = id;
            foreach (var e in replacement) doc[e.Name] = e.Value;
            return doc;
        }

        BsonDocument Delete(Session session, string db, BsonDocument command)
        {
            var collection = store.Find(db, command["delete"].AsString);
            int n = 0;
            foreach (var value in command["deletes"].AsBsonArray)
            {
                if (collection == null) break;
                var statement = value.AsBsonDocument;
                var filter = statement["q"].AsBsonDocument;
                var matches = collection.Documents.Where(d => Query.Matches(d, filter)).ToList();
                if (statement.GetValue("limit", 0).ToInt32() == 1) matches = matches.Take(1).ToList();
                foreach (var doc in matches) collection.Documents.Remove(doc);
                n += matches.Count;
            }
            return new BsonDocument { { "n", n }, { "ok", 1.0 } };
        }

        // ---- catalogue ----

        BsonDocument ListCollections(Session session, string db, BsonDocument command)
        {
            var filter = Doc(command, "filter") ?? new BsonDocument();
            bool nameOnly = command.GetValue("nameOnly", false).ToBoolean();
            var infos = new List<BsonDocument>();
            if (store.Databases.TryGetValue(db, out var collections))
            {
                foreach (var name in collections.Keys)
                {
                    var info = nameOnly
                        ? new BsonDocument { { "name", name }, { "type", "collection" } }
                        : new BsonDocument
                        {
                            { "name", name }, { "type", "collection" }, { "options", new BsonDocument() },
                            { "info", new BsonDocument("readOnly", false) },
                            { "idIndex", new BsonDocument { { "v", 2 }, { "key", new BsonDocument("_id", 1) }, { "name", "_id_" } } },
                        };
                    if (Query.Matches(info, filter)) infos.Add(info);
                }
            }
            var cursorOptions = Doc(command, "cursor");
            int? batchSize = cursorOptions != null && cursorOptions.Contains("batchSize") ? cursorOptions["batchSize"].ToInt32() : (int?)null;
            return CursorReply(db + ".$cmd.listCollections", infos, batchSize, false);
        }

        BsonDocument ListDatabases(Session session, string db, BsonDocument command)
        {
            if (db != "admin")
                throw new CommandException(13, "Unauthorized", "listDatabases may only be run against the admin database.");
            var filter = Doc(command, "filter") ?? new BsonDocument();
            var databases = new BsonArray();
            double total = 0;
            foreach (var entry in store.Databases)
            {
                double size = entry.Value.Values.Sum(c => c.Documents.Sum(d => (double)d.ToBson().Length));
                var info = new BsonDocument { { "name", entry.Key }, { "sizeOnDisk", size }, { "empty", size == 0 } };
                if (!Query.Matches(info, filter)) continue;
                databases.Add(command.GetValue("nameOnly", false).ToBoolean() ? new BsonDocument("name", entry.Key) : info);
                total += size;
            }
            return new BsonDocument { { "databases", databases }, { "totalSize", total }, { "ok", 1.0 } };
        }

        BsonDocument ListIndexes(Session session, string db, BsonDocument command)
        {
            string name = command["listIndexes"].AsString;
            var collection = store.Find(db, name);
            if (collection == null) throw new CommandException(26, "NamespaceNotFound", "ns does not exist: " + db + "." + name);
            return CursorReply(db + "." + name, collection.Indexes.ToList(), null, false);
        }

        BsonDocument CreateIndexes(Session session, string db, BsonDocument command)
        {
            string collectionName = command["createIndexes"].AsString;
            var collection = store.GetOrCreate(db, collectionName, out bool created);
            int before = collection.Indexes.Count;
            try
            {
                foreach (var value in command["indexes"].AsBsonArray)
                {
                    var request = value.AsBsonDocument;
                    var key = request["key"].AsBsonDocument;
                    string name = request.Contains("name") ? request["name"].AsString
                        : string.Join("_", key.Elements.Select(e => e.Name + "_" + e.Value));
                    var sameName = collection.Indexes.FirstOrDefault(i => i["name"].AsString == name);
                    var sameKey = collection.Indexes.FirstOrDefault(i => i["key"].Equals(key));
                    if (sameName != null && !sameName["key"].Equals(key))
                        throw new CommandException(86, "IndexKeySpecsConflict", "An existing index has the same name as the requested index but a different key: " + name);
                    if (sameKey != null && sameKey["name"].AsString != name)
                        throw new CommandException(85, "IndexOptionsConflict", "Index already exists with a different name: " + sameKey["name"].AsString);
                    if (sameName != null) continue;
                    var spec = new BsonDocument { { "v", 2 }, { "key", key }, { "name", name } };
                    foreach (var option in request.Elements.Where(e => e.Name != "key" && e.Name != "name" && e.Name != "v")) spec.Add(option);
                    collection.Indexes.Add(spec);
                    if (spec.GetValue("unique", false).ToBoolean())
                    {
                        foreach (var doc in collection.Documents)
                        {
                            string duplicate = collection.DuplicateKeyError(doc, doc);
                            if (duplicate == null) continue;
                            collection.Indexes.Remove(spec);
                            throw new CommandException(11000, "DuplicateKey", "Index build failed: " + duplicate);
                        }
                    }
                }
            }
            catch (CommandException)
            {
                if (created) store.Drop(db, collectionName);
                throw;
            }
            var reply = new BsonDocument
            {
                { "numIndexesBefore", before }, { "numIndexesAfter", collection.Indexes.Count },
                { "createdCollectionAutomatically", created },
            };
            if (before == collection.Indexes.Count) reply["note"] = "all indexes already exist";
            reply["ok"] = 1.0;
            return reply;
        }

        BsonDocument Drop(Session session, string db, BsonDocument command)
        {
            string name = command["drop"].AsString;
            var collection = store.Find(db, name);
            if (collection == null) throw new CommandException(26, "NamespaceNotFound", "ns not found");
            store.Drop(db, name);
            return new BsonDocument { { "nIndexesWas", collection.Indexes.Count }, { "ns", db + "." + name }, { "ok", 1.0 } };
        }

        BsonDocument DropDatabase(Session session, string db, BsonDocument command)
        {
            store.Databases.Remove(db);
            return new BsonDocument { { "dropped", db }, { "ok", 1.0 } };
        }
    }
}
