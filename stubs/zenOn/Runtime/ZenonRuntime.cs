// Stands in for the zenon Runtime's application object (zenOn.Application): the projects of a data file, and a
// clock that moves every variable to its next value each tick, records the archives, notifies online variables,
// raises and clears alarms and writes the event list (CEL), raising the events from the clock's own thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace zenOn.Runtime
{
    public class ZenonRuntime : Application
    {
        static readonly object gate = new object();
        static ZenonRuntime running;

        internal readonly object sync = new object();
        internal readonly List<ZProject> projects = new List<ZProject>();
        readonly Timer clock;
        readonly int tick;

        /// <summary>The runtime of this process, loaded on first use.</summary>
        public static ZenonRuntime Running()
        {
            lock (gate)
            {
                if (running == null)
                {
                    string file = Environment.GetEnvironmentVariable("ZENON_RUNTIME");
                    if (string.IsNullOrEmpty(file))
                        file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zenon.json");
                    if (!File.Exists(file))
                        throw new COMException("zenon Runtime is not running (no " + file + ")", unchecked((int)0x800401E3));
                    running = new ZenonRuntime(JObject.Parse(File.ReadAllText(file)));
                }
                return running;
            }
        }

        public ZenonRuntime(JObject data)
        {
            foreach (JObject p in data["projects"] ?? new JArray())
                projects.Add(new ZProject(this, p));
            // A runtime that has been running has archive history: the values of the last historySeconds, one a second.
            int history = (int?)data["historySeconds"] ?? 0;
            DateTime now = DateTime.Now;
            for (int s = history; s > 0; s--)
                foreach (ZProject p in projects)
                    p.Step(now.AddSeconds(-s), false);
            tick = (int?)data["tickMilliseconds"] ?? 1000;
            clock = new Timer(_ => Tick(), null, tick, Timeout.Infinite);
        }

        void Tick()
        {
            var raise = new List<Action>();
            lock (sync)
                foreach (ZProject p in projects)
                    raise.AddRange(p.Step(DateTime.Now, true));
            foreach (Action a in raise)
                a();
            clock.Change(tick, Timeout.Infinite);
        }

        /// <summary>Raised outside the lock, handler by handler; a failing handler does not stop the others (as
        /// with a COM event sink).</summary>
        internal static Action Raise(Delegate handlers, object arg) => () =>
        {
            if (handlers == null) return;
            foreach (Delegate d in handlers.GetInvocationList())
                try { d.DynamicInvoke(arg); } catch (Exception) { }
        };

        /// <summary>zenon time: seconds since 1970-01-01 UTC.</summary>
        internal static int ZenonTime(DateTime t) => (int)(t.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        internal static Exception NotCalled() => new NotSupportedException("not called by this project; not part of the zenon stand-in");

        /// <summary>Item(vIndex) of a zenon collection: by position (from 0) or by name; null when there is none.</summary>
        internal static T Pick<T>(IList<T> items, object key, Func<T, string> name) where T : class
        {
            if (key is string s)
                return items.FirstOrDefault(i => name(i) == s);
            int n = Convert.ToInt32(key);
            return n >= 0 && n < items.Count ? items[n] : null;
        }

        public Projects Projects() => new ZProjects(this);

        object IApplication.get_DynPropertiesEnum(string bsPath) => throw NotCalled();
        object IApplication.get_DynProperties(string bsPath) => throw NotCalled();
        void IApplication.set_DynProperties(string bsPath, object p1) => throw NotCalled();
        void IApplication.Close() => throw NotCalled();
        void IApplication.Activate() => throw NotCalled();
        void IApplication.PrepareModeless(string strFormName, object strProjectName) => throw NotCalled();
        void IApplication.Modeless(object dispUserForm) => throw NotCalled();
        void IApplication.MDIChild(object dispUserForm) => throw NotCalled();
        string IApplication.get_zenOnPath(tpZenPathType lPath) => throw NotCalled();
        void IApplication.DebugPrint(string bsText, tpDebugPrintStyle tpStyle) => throw NotCalled();
    }

    class ZProjects : Projects
    {
        readonly ZenonRuntime rt;
        public ZProjects(ZenonRuntime rt) { this.rt = rt; }
        public int Count => rt.projects.Count;
        public Project Item(object vIndex) => ZenonRuntime.Pick(rt.projects, vIndex, p => p.Name);
    }
}
