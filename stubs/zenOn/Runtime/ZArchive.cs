// Stands in for zenon's archives (zenOn.Archives, Archive, ArchiveVariable(s)) and their queries (ArchiveFilter(s),
// ArchiveFilterVariable(s), ArchiveValue(s)): each archive records its variables' values every clock step; a
// filter returns, per added variable, the values recorded between its StartTime and EndTime (zenon time, seconds).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace zenOn.Runtime
{
    class ZArchives : Archives
    {
        readonly ZProject p;
        public ZArchives(ZProject p) { this.p = p; }
        public int Count => p.archives.Count;
        public Archive Item(object vNameOrPos) => ZenonRuntime.Pick(p.archives, vNameOrPos, a => a.Name);
    }

    class ZArchive : Archive
    {
        internal readonly ZProject p;
        internal readonly List<ZArchiveVariable> variables = new List<ZArchiveVariable>();
        readonly string[] batchIndex;
        readonly ZArchiveFilters filters;

        public ZArchive(ZProject p, JObject a)
        {
            this.p = p;
            Name = (string)a["name"];
            foreach (JToken v in a["variables"] ?? new JArray())
                variables.Add(new ZArchiveVariable(p.Find((string)v) ?? throw new ArgumentException("archive " + Name + ": unknown variable " + v)));
            batchIndex = a["batchIndex"]?.ToObject<string[]>();
            filters = new ZArchiveFilters(this);
        }

        internal void Record(int time)
        {
            foreach (ZArchiveVariable v in variables)
                v.records.Add(new Sample { Time = time, Value = v.variable.Value, Status = 0 });
        }

        public string Name { get; set; }
        public dynamic BatchIndex => batchIndex;
        public ArchiveFilters ArchiveFilters() => filters;
        public ArchiveVariables ArchiveVariables() => new ZArchiveVariables(this);

        object IArchive.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
        object IArchive.get_DynProperties(string bsPath) => throw ZenonRuntime.NotCalled();
        void IArchive.set_DynProperties(string bsPath, object p1) => throw ZenonRuntime.NotCalled();
    }

    struct Sample
    {
        public int Time;
        public object Value;
        public int Status;
    }

    class ZArchiveVariables : ArchiveVariables
    {
        readonly ZArchive a;
        public ZArchiveVariables(ZArchive a) { this.a = a; }
        public int Count => a.variables.Count;
        public ArchiveVariable Item(object vNameOrPos) => ZenonRuntime.Pick(a.variables, vNameOrPos, v => v.Name);
        ArchiveVariable IArchiveVariables.ItemById(object vVariableId) => throw ZenonRuntime.NotCalled();
        ArchiveVariable IArchiveVariables.ItemByIdEx(object vVariableId, object vProjectName, object vCalculation) => throw ZenonRuntime.NotCalled();
    }

    class ZArchiveVariable : ArchiveVariable
    {
        internal readonly ZVariable variable;
        internal readonly List<Sample> records = new List<Sample>();
        public ZArchiveVariable(ZVariable variable) { this.variable = variable; }
        public string Name => variable.Name;
        public Variable Variable() => variable;
    }

    class ZArchiveFilters : ArchiveFilters
    {
        readonly ZArchive a;
        readonly List<ZArchiveFilter> filters = new List<ZArchiveFilter>();
        public ZArchiveFilters(ZArchive a) { this.a = a; Parent = a; }

        public Archive Parent { get; set; }
        public int Count { get { lock (a.p.rt.sync) return filters.Count; } set => throw ZenonRuntime.NotCalled(); }

        public ArchiveFilter CreateArchiveFilter()
        {
            var f = new ZArchiveFilter(a) { Parent = this };
            lock (a.p.rt.sync) filters.Add(f);
            return f;
        }

        /// <summary>By position; false when there is no filter there.</summary>
        public bool DeleteArchiveFilter(object vNameOrPos)
        {
            lock (a.p.rt.sync)
            {
                int i = Convert.ToInt32(vNameOrPos);
                if (i < 0 || i >= filters.Count) return false;
                filters.RemoveAt(i);
                return true;
            }
        }

        ArchiveFilter IArchiveFilters.Item(object vNameOrPos) => throw ZenonRuntime.NotCalled();
    }

    class ZArchiveFilter : ArchiveFilter
    {
        readonly ZArchive a;
        readonly List<ZArchiveVariable> added = new List<ZArchiveVariable>();
        public ZArchiveFilter(ZArchive a) { this.a = a; }

        public ArchiveFilters Parent { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }

        /// <summary>Only a variable of this filter's archive can be added.</summary>
        public bool AddArchiveVariable(ArchiveVariable ArchiveVariable)
        {
            if (!(ArchiveVariable is ZArchiveVariable v) || !a.variables.Contains(v)) return false;
            if (!added.Contains(v)) added.Add(v);
            return true;
        }

        public ArchiveFilterVariables Query()
        {
            var result = new ZArchiveFilterVariables { Parent = this };
            lock (a.p.rt.sync)
                foreach (ZArchiveVariable v in added)
                    result.items.Add(new ZArchiveFilterVariable(result, v,
                        v.records.Where(r => r.Time >= StartTime && r.Time <= EndTime).ToList()));
            return result;
        }

        bool IArchiveFilter.RemoveArchiveVariable(object vNameOrPos) => throw ZenonRuntime.NotCalled();
        ArchiveVariable IArchiveFilter.ItemArchiveVariable(object vNameOrPos) => throw ZenonRuntime.NotCalled();
        ArchiveFilterVariables IArchiveFilter.ArchiveFilterVariables() => throw ZenonRuntime.NotCalled();
        bool IArchiveFilter.ApplyChanges() => throw ZenonRuntime.NotCalled();
        bool IArchiveFilter.QueryBlock(ref object vPvIDs, ref object vValues) => throw ZenonRuntime.NotCalled();
        bool IArchiveFilter.ArchiveFilterVariablesInfo(ref int Count, ref object vIDs, ref object vNames) => throw ZenonRuntime.NotCalled();
        bool IArchiveFilter.ArchiveFilterVariablesInfoEx(ref int Count, ref object vIDs, ref object vNames, ref object vProjects, ref object vCalculations) => throw ZenonRuntime.NotCalled();
        bool IArchiveFilter.QueryBlockEx(ref object vProjects, ref object vPvIDs, ref object vCalculations, ref object vValues) => throw ZenonRuntime.NotCalled();
    }

    class ZArchiveFilterVariables : ArchiveFilterVariables
    {
        internal readonly List<ZArchiveFilterVariable> items = new List<ZArchiveFilterVariable>();
        public ArchiveFilter Parent { get; set; }
        public int Count { get => items.Count; set => throw ZenonRuntime.NotCalled(); }
        public ArchiveFilterVariable Item(object vNameOrPos) => ZenonRuntime.Pick(items, vNameOrPos, v => v.variable.Name);
        ArchiveFilterVariable IArchiveFilterVariables.ItemById(object vVariableId) => throw ZenonRuntime.NotCalled();
        ArchiveFilterVariable IArchiveFilterVariables.ItemByIdEx(object vVariableId, object vProjectName, object vCalculation) => throw ZenonRuntime.NotCalled();
    }

    class ZArchiveFilterVariable : ArchiveFilterVariable
    {
        internal readonly ZArchiveVariable variable;
        readonly ZArchiveValues values;

        public ZArchiveFilterVariable(ZArchiveFilterVariables parent, ZArchiveVariable variable, List<Sample> samples)
        {
            Parent = parent;
            this.variable = variable;
            values = new ZArchiveValues(this, samples);
        }

        public ArchiveFilterVariables Parent { get; set; }
        public ArchiveVariable ArchiveVariable() => variable;
        public ArchiveValues ArchiveValues() => values;
        object IArchiveFilterVariable.ArchiveValuesBlock() => throw ZenonRuntime.NotCalled();
    }

    class ZArchiveValues : ArchiveValues
    {
        readonly List<ZArchiveValue> items;

        public ZArchiveValues(ZArchiveFilterVariable parent, List<Sample> samples)
        {
            Parent = parent;
            items = samples.Select(s => new ZArchiveValue { Parent = this, Time = s.Time, Value = s.Value, Status = s.Status }).ToList();
        }

        public ArchiveFilterVariable Parent { get; }
        public int Count => items.Count;
        public ArchiveValue Item(object vNameOrPos) => ZenonRuntime.Pick(items, vNameOrPos, v => null);
        ArchiveValue IArchiveValues.CreateArchiveValue() => throw ZenonRuntime.NotCalled();
        bool IArchiveValues.DeleteArchiveValue(object vNameOrPos) => throw ZenonRuntime.NotCalled();
    }

    class ZArchiveValue : ArchiveValue
    {
        public ArchiveValues Parent { get; set; }
        public int Time { get; set; }
        public object Value { get; set; }
        public int Status { get; set; }
        object IArchiveValue.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
        object IArchiveValue.get_DynProperties(string bsPath) => throw ZenonRuntime.NotCalled();
        void IArchiveValue.set_DynProperties(string bsPath, object p1) => throw ZenonRuntime.NotCalled();
        bool IArchiveValue.SetModified() => throw ZenonRuntime.NotCalled();
    }
}
