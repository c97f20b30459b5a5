// Stands in for a MongoDB server: the query language it applies to the documents it keeps
// (filters, sort order, projections, update operators and the document an upsert inserts).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MongoDB.Bson;

namespace MongoServer
{
    static class Query
    {
        public static bool Matches(BsonDocument doc, BsonDocument filter)
        {
            foreach (var e in filter)
            {
                switch (e.Name)
                {
                    case "$and": if (!e.Value.AsBsonArray.All(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    case "$or": if (!e.Value.AsBsonArray.Any(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    case "$nor": if (e.Value.AsBsonArray.Any(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    default:
                        if (e.Name.StartsWith("$")) throw new CommandException(2, "BadValue", "unknown top level operator: " + e.Name);
                        if (!MatchField(doc, e.Name, e.Value)) return false;
                        break;
                }
            }
            return true;
        }

        static bool MatchField(BsonDocument doc, string path, BsonValue condition)
        {
            List<BsonValue> values = Resolve(doc, path);
            var operators = condition as BsonDocument;
            if (operators == null || operators.ElementCount == 0 || !operators.GetElement(0).Name.StartsWith("$"))
                return MatchEq(values, condition);
            foreach (var op in operators)
            {
                bool ok;
                switch (op.Name)
                {
                    case "$eq": ok = MatchEq(values, op.Value); break;
                    case "$ne": ok = !MatchEq(values, op.Value); break;
                    case "$gt": ok = Expand(values).Any(v => SameBracket(v, op.Value) && Compare(v, op.Value) > 0); break;
                    case "$gte": ok = Expand(values).Any(v => SameBracket(v, op.Value) && Compare(v, op.Value) >= 0); break;
                    case "$lt": ok = Expand(values).Any(v => SameBracket(v, op.Value) && Compare(v, op.Value) < 0); break;
                    case "$lte": ok = Expand(values).Any(v => SameBracket(v, op.Value) && Compare(v, op.Value) <= 0); break;
                    case "$in": ok = op.Value.AsBsonArray.Any(v => MatchEq(values, v)); break;
                    case "$nin": ok = !op.Value.AsBsonArray.Any(v => MatchEq(values, v)); break;
                    case "$exists": ok = (values.Count > 0) == op.Value.ToBoolean(); break;
                    case "$regex":
                        var regex = ToRegex(op.Value, operators.GetValue("$options", "").ToString());
                        ok = Expand(values).Any(v => v.IsString && regex.IsMatch(v.AsString));
                        break;
                    case "$options": ok = true; break;
                    default: throw new CommandException(2, "BadValue", "unknown operator: " + op.Name);
                }
                if (!ok) return false;
            }
            return true;
        }

        static bool MatchEq(List<BsonValue> values, BsonValue wanted)
        {
            if (wanted.IsBsonRegularExpression)
            {
                var regex = wanted.AsBsonRegularExpression.ToRegex();
                return Expand(values).Any(v => v.IsString && regex.IsMatch(v.AsString));
            }
            if (wanted.IsBsonNull) return values.Count == 0 || Expand(values).Any(v => v.IsBsonNull);
            return Expand(values).Any(v => Equal(v, wanted));
        }

        static Regex ToRegex(BsonValue pattern, string options)
        {
            if (pattern.IsBsonRegularExpression)
            {
                var r = pattern.AsBsonRegularExpression;
                return new BsonRegularExpression(r.Pattern, options.Length > 0 ? options : r.Options).ToRegex();
            }
            return new BsonRegularExpression(pattern.AsString, options).ToRegex();
        }

        /// <summary>The values a dotted path reaches, going into arrays of documents; empty when missing.</summary>
        public static List<BsonValue> Resolve(BsonValue current, string path)
        {
            var found = new List<BsonValue>();
            Resolve(current, path.Split('.'), 0, found);
            return found;
        }

        static void Resolve(BsonValue current, string[] parts, int i, List<BsonValue> found)
        {
            if (i == parts.Length) { found.Add(current); return; }
            if (current is BsonDocument d)
            {
                if (d.TryGetValue(parts[i], out BsonValue v)) Resolve(v, parts, i + 1, found);
            }
            else if (current is BsonArray a)
            {
                if (int.TryParse(parts[i], out int index) && index >= 0 && index < a.Count) Resolve(a[index], parts, i + 1, found);
                foreach (var element in a)
                    if (element.IsBsonDocument) Resolve(element, parts, i, found);
            }
        }

        static IEnumerable<BsonValue> Expand(List<BsonValue> values)
        {
            foreach (var v in values)
            {
                yield return v;
                if (v.IsBsonArray) foreach (var element in v.AsBsonArray) yield return element;
            }
        }

        public static BsonValue First(BsonDocument doc, string path)
        {
            var values = Resolve(doc, path);
            return values.Count > 0 ? values[0] : BsonNull.Value;
        }

        // MongoDB's order of types: values of different kinds compare by kind, never by content.
        static int Bracket(BsonValue v)
        {
            switch (v.BsonType)
            {
                case BsonType.MinKey: return 1;
                case BsonType.Undefined: case BsonType.Null: return 2;
                case BsonType.Double: case BsonType.Int32: case BsonType.Int64: case BsonType.Decimal128: return 3;
                case BsonType.String: case BsonType.Symbol: return 4;
                case BsonType.Document: return 5;
                case BsonType.Array: return 6;
                case BsonType.Binary: return 7;
                case BsonType.ObjectId: return 8;
                case BsonType.Boolean: return 9;
                case BsonType.DateTime: return 10;
                case BsonType.Timestamp: return 11;
                case BsonType.RegularExpression: return 12;
                case BsonType.MaxKey: return 100;
                default: return 50;
            }
        }

        static bool SameBracket(BsonValue a, BsonValue b) => Bracket(a) == Bracket(b);

        public static int Compare(BsonValue a, BsonValue b)
        {
            int ba = Bracket(a), bb = Bracket(b);
            if (ba != bb) return ba.CompareTo(bb);
            switch (ba)
            {
                case 2: return 0;
                case 3:
                    if ((a.IsInt32 || a.IsInt64) && (b.IsInt32 || b.IsInt64)) return a.ToInt64().CompareTo(b.ToInt64());
                    return a.ToDouble().CompareTo(b.ToDouble());
                case 4: return string.CompareOrdinal(a.ToString(), b.ToString());
                case 5:
                case 6:
                    var ea = a.IsBsonDocument ? a.AsBsonDocument.Elements.Select(e => (e.Name, e.Value)).ToList() : a.AsBsonArray.Select(v => ("", v)).ToList();
                    var eb = b.IsBsonDocument ? b.AsBsonDocument.Elements.Select(e => (e.Name, e.Value)).ToList() : b.AsBsonArray.Select(v => ("", v)).ToList();
                    for (int i = 0; i < Math.Min(ea.Count, eb.Count); i++)
                    {
                        int c = string.CompareOrdinal(ea[i].Item1, eb[i].Item1);
                        if (c == 0) c = Compare(ea[i].Item2, eb[i].Item2);
                        if (c != 0) return c;
                    }
                    return ea.Count.CompareTo(eb.Count);
                default: return a.CompareTo(b);
            }
        }

        public static bool Equal(BsonValue a, BsonValue b) => SameBracket(a, b) && Compare(a, b) == 0;

        public static List<BsonDocument> Sort(IEnumerable<BsonDocument> docs, BsonDocument sort)
        {
            if (sort == null || sort.ElementCount == 0) return docs.ToList();
            var keys = sort.Elements.Select(e => (e.Name, Direction: e.Value.ToInt32() < 0 ? -1 : 1)).ToList();
            var comparer = Comparer<BsonDocument>.Create((x, y) =>
            {
                foreach (var key in keys)
                {
                    int c = Compare(First(x, key.Name), First(y, key.Name));
                    if (c != 0) return c * key.Direction;
                }
                return 0;
            });
            return docs.OrderBy(d => d, comparer).ToList();
        }

        /// <summary>Top-level inclusion ({a: 1, _id: 0}) or exclusion ({_id: 0}) projections.</summary>
        public static BsonDocument Project(BsonDocument doc, BsonDocument projection)
        {
            if (projection == null || projection.ElementCount == 0) return doc;
            if (projection.Names.Any(n => n.Contains(".") || n.StartsWith("$")) || projection.Values.Any(v => !v.IsNumeric && !v.IsBoolean))
                throw new CommandException(2, "BadValue", "this server projects top-level fields only: " + projection);
            bool inclusion = projection.Elements.Any(e => e.Name != "_id" && e.Value.ToBoolean());
            var result = new BsonDocument();
            foreach (var e in doc)
            {
                bool listed = projection.TryGetValue(e.Name, out BsonValue flag);
                bool keep = inclusion ? (listed ? flag.ToBoolean() : e.Name == "_id") : !(listed && !flag.ToBoolean());
                if (keep) result.Add(e);
            }
            return result;
        }

        public static bool IsOperatorUpdate(BsonDocument update) =>
            update.ElementCount > 0 && update.GetElement(0).Name.StartsWith("$");

        public static void ApplyUpdate(BsonDocument doc, BsonDocument update, bool inserting)
        {
            foreach (var op in update)
            {
                switch (op.Name)
                {
                    case "$set":
                        foreach (var e in op.Value.AsBsonDocument) SetPath(doc, e.Name, e.Value);
                        break;
                    case "$setOnInsert":
                        if (inserting) foreach (var e in op.Value.AsBsonDocument) SetPath(doc, e.Name, e.Value);
                        break;
                    default:
                        throw new CommandException(9, "FailedToParse", "Unknown modifier: " + op.Name + ". Expected a valid update modifier or pipeline-style update specified as an array");
                }
            }
        }

        public static void SetPath(BsonDocument doc, string path, BsonValue value)
        {
            string[] parts = path.Split('.');
            BsonDocument current = doc;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (!current.TryGetValue(parts[i], out BsonValue next))
                {
                    next = new BsonDocument();
                    current[parts[i]] = next;
                }
                if (!next.IsBsonDocument)
                    throw new CommandException(28, "PathNotViable", "Cannot create field '" + parts[i + 1] + "' in element {" + parts[i] + ": " + next + "}");
                current = next.AsBsonDocument;
            }
            current[parts[parts.Length - 1]] = value;
        }

        /// <summary>The fields an upsert takes from its filter: the equalities, also inside $and.</summary>
        public static void SeedFromFilter(BsonDocument seed, BsonDocument filter)
        {
            foreach (var e in filter)
            {
                if (e.Name == "$and") { foreach (var f in e.Value.AsBsonArray) SeedFromFilter(seed, f.AsBsonDocument); continue; }
                if (e.Name.StartsWith("$")) continue;
                var operators = e.Value as BsonDocument;
                if (operators != null && operators.ElementCount > 0 && operators.GetElement(0).Name.StartsWith("$"))
                {
                    if (operators.Contains("$eq")) SetPath(seed, e.Name, operators["$eq"]);
                }
                else if (!e.Value.IsBsonRegularExpression) SetPath(seed, e.Name, e.Value);
            }
        }

        /// <summary>Puts _id first, making a new ObjectId when the document has none.</summary>
        public static void EnsureId(BsonDocument doc)
        {
            if (!doc.TryGetValue("_id", out BsonValue id)) id = ObjectId.GenerateNewId();
            else if (doc.IndexOfName("_id") == 0) return;
            doc.Remove("_id");
            doc.InsertAt(0, new BsonElement("_id", id));
        }
    }
}
