// Stands in for zenon's online variables (zenOn.OnlineVariables / OnlineVariable): named containers of variables
// that, once defined, raise VariableChange for each change of one of their variables.
using System;
using System.Collections.Generic;
using System.Linq;

namespace zenOn.Runtime
{
    class ZOnlineVariables : OnlineVariables
    {
        readonly ZProject p;
        readonly Dictionary<string, ZOnlineVariable> containers = new Dictionary<string, ZOnlineVariable>();
        public ZOnlineVariables(ZProject p) { this.p = p; }

        public OnlineVariable CreateOnlineVariables(string Name)
        {
            lock (p.rt.sync) return containers[Name] = new ZOnlineVariable(p);
        }

        public bool DeleteOnlineVariables(string Name)
        {
            lock (p.rt.sync) return containers.Remove(Name);
        }

        internal IEnumerable<Action> Changed(ZVariable v) =>
            containers.Values.Where(c => c.defined && c.items.Contains(v)).Select(c => ZenonRuntime.Raise(c.handlers, v)).ToList();
    }

    class ZOnlineVariable : OnlineVariable
    {
        readonly ZProject p;
        internal readonly List<ZVariable> items = new List<ZVariable>();
        internal bool defined;
        internal DOnlineVariableEvents_VariableChangeEventHandler handlers;
        public ZOnlineVariable(ZProject p) { this.p = p; }

        public int Count { get { lock (p.rt.sync) return items.Count; } }

        /// <summary>False for a name the project does not have.</summary>
        public bool Add(string szPvName)
        {
            lock (p.rt.sync)
            {
                ZVariable v = p.Find(szPvName);
                if (v == null) return false;
                if (!items.Contains(v)) items.Add(v);
                return true;
            }
        }

        public Variable Item(object vID) { lock (p.rt.sync) return ZenonRuntime.Pick(items, vID, v => v.Name); }

        public bool Define()
        {
            lock (p.rt.sync) defined = true;
            return true;
        }

        public event DOnlineVariableEvents_VariableChangeEventHandler VariableChange
        {
            add { lock (p.rt.sync) handlers += value; }
            remove { lock (p.rt.sync) handlers -= value; }
        }
    }
}
