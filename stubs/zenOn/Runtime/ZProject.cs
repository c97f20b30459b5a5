// Stands in for a zenon project (zenOn.Project) of the runtime: its variables, online variables, alarm handling,
// event list (CEL), archives and equipment model, as its data-file entry describes them.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace zenOn.Runtime
{
    class ZProject : Project
    {
        internal readonly ZenonRuntime rt;
        internal readonly List<ZVariable> variables = new List<ZVariable>();
        internal readonly List<ZArchive> archives = new List<ZArchive>();
        readonly List<AlarmRule> alarmRules = new List<AlarmRule>();
        internal readonly ZOnlineVariables online;
        internal readonly ZAlarm alarm;
        internal readonly ZCel cel;
        readonly ZSystemModelManager model;

        public ZProject(ZenonRuntime rt, JObject p)
        {
            this.rt = rt;
            Name = (string)p["name"];
            foreach (JObject v in p["variables"] ?? new JArray())
                variables.Add(new ZVariable(this, v));
            foreach (JObject a in p["archives"] ?? new JArray())
                archives.Add(new ZArchive(this, a));
            foreach (JObject a in p["alarms"] ?? new JArray())
                alarmRules.Add(new AlarmRule(this, a));
            online = new ZOnlineVariables(this);
            alarm = new ZAlarm(this);
            cel = new ZCel(this);
            model = new ZSystemModelManager((JArray)p["equipmentModels"] ?? new JArray());
        }

        internal ZVariable Find(string name) => variables.FirstOrDefault(v => v.Name == name);

        /// <summary>One clock step at time t: every variable takes its next value, every archive records its
        /// variables; when live, online variables, alarms and the CEL follow. Returns the events to raise.</summary>
        internal List<Action> Step(DateTime t, bool live)
        {
            var raise = new List<Action>();
            var changed = variables.Where(v => v.Advance()).ToList();
            foreach (ZArchive a in archives)
                a.Record(ZenonRuntime.ZenonTime(t));
            if (!live)
                return raise;
            foreach (ZVariable v in changed)
                raise.AddRange(online.Changed(v));
            foreach (AlarmRule r in alarmRules)
                raise.AddRange(r.Evaluate(t));
            return raise;
        }

        public string Name { get; set; }
        public Variables Variables() => new ZVariables(this);
        public OnlineVariables OnlineVariables() => online;
        public Alarm Alarm() => alarm;
        public Cel Cel() => cel;
        public Archives Archives() => new ZArchives(this);
        public SystemModelManager SystemModelManager() => model;
    }

    class ZVariables : Variables
    {
        readonly ZProject p;
        public ZVariables(ZProject p) { this.p = p; }
        public int Count => p.variables.Count;
        public Variable Item(object vIndex) => ZenonRuntime.Pick(p.variables, vIndex, v => v.Name);
    }

    /// <summary>A process variable: its data type, its equipment groups and the values it steps through.</summary>
    class ZVariable : Variable
    {
        readonly ZProject p;
        readonly List<object> values = new List<object>();
        readonly Dictionary<string, object> dyn = new Dictionary<string, object>();
        int next;
        object value;

        public ZVariable(ZProject p, JObject v)
        {
            this.p = p;
            Name = (string)v["name"];
            DataType = (IEC_TYPES)Enum.Parse(typeof(IEC_TYPES), (string)v["type"] ?? "IEC_REAL");
            foreach (JToken x in v["values"] ?? new JArray())
                values.Add(ToValue(x));
            dyn["SystemModelGroup"] = string.Join(";", (v["groups"] ?? new JArray()).Select(g => (string)g));
            value = values.Count > 0 ? values[0] : null;
        }

        object ToValue(JToken x)
        {
            string t = DataType.ToString();
            if (t.Contains("BOOL")) return x.Type == JTokenType.Boolean ? (bool)x : (double)x != 0;
            if (t.Contains("STRING")) return (string)x;
            if (t.Contains("REAL") || t.Contains("FLOAT")) return (double)x;
            if (t == "IEC_LINT" || t == "IEC_ULINT" || t == "IEC_LWORD") return (long)x;
            if (x.Type == JTokenType.Integer) return (int)x;
            return ((JValue)x).Value;
        }

        /// <summary>Moves to the next value of the list (cycling); true when the value changed.</summary>
        internal bool Advance()
        {
            if (values.Count == 0) return false;
            object old = value;
            value = values[next];
            next = (next + 1) % values.Count;
            return !Equals(old, value);
        }

        internal object Value => value;

        public string Name { get; set; }
        public IEC_TYPES DataType { get; set; }
        [System.Runtime.CompilerServices.IndexerName("DynProperties")]
        public dynamic this[string bsPath]
        {
            get { lock (p.rt.sync) return dyn.TryGetValue(bsPath, out object v) ? v : null; }
            set { lock (p.rt.sync) dyn[bsPath] = value; }
        }
        public object get_Value(object vIndex) { lock (p.rt.sync) return value; }
        public void set_Value(object vIndex, object p1) => throw ZenonRuntime.NotCalled();
    }
}
