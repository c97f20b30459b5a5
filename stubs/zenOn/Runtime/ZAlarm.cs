// Stands in for zenon's alarm handling (zenOn.Alarm, AlarmItem) and event list (zenOn.Cel, CelItem): alarm rules
// of the data file ("above"/"below"/"equals" a value) come and go with their variable's value and are
// acknowledged a tick after they come by the data file's "acknowledgedBy" user; each of these steps is also
// written to the event list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace zenOn.Runtime
{
    class AlarmRule
    {
        readonly ZProject p;
        readonly ZVariable variable;
        readonly string text, acknowledgedBy;
        readonly double? above, below;
        readonly JToken equals;
        ZAlarmItem active, unacknowledged;

        public AlarmRule(ZProject p, JObject a)
        {
            this.p = p;
            variable = p.Find((string)a["variable"]) ?? throw new ArgumentException("alarm on unknown variable " + a["variable"]);
            text = (string)a["text"];
            acknowledgedBy = (string)a["acknowledgedBy"];
            above = (double?)a["above"];
            below = (double?)a["below"];
            equals = a["equals"];
        }

        bool Holds(object v)
        {
            if (equals != null) return JToken.DeepEquals(equals, JToken.FromObject(v));
            double x = Convert.ToDouble(v);
            return (above == null || x > above) && (below == null || x < below);
        }

        internal IEnumerable<Action> Evaluate(DateTime t)
        {
            var raise = new List<Action>();
            if (unacknowledged != null)
            {
                unacknowledged.TimeAcknowledged = t;
                unacknowledged.User = acknowledgedBy;
                raise.Add(ZenonRuntime.Raise(p.alarm.acknowledged, unacknowledged));
                raise.Add(p.cel.Write(text + " (acknowledged)", t, unacknowledged.Value, acknowledgedBy, variable.Name));
                unacknowledged = null;
            }
            bool holds = Holds(variable.Value);
            if (holds && active == null)
            {
                active = new ZAlarmItem(p, variable, text, t, variable.Value);
                p.alarm.items.Add(active);
                raise.Add(ZenonRuntime.Raise(p.alarm.comes, active));
                raise.Add(p.cel.Write(text + " (comes)", t, variable.Value, "", variable.Name));
                if (!string.IsNullOrEmpty(acknowledgedBy))
                    unacknowledged = active;
            }
            else if (!holds && active != null)
            {
                active.Timegoes = t;
                active.Value = variable.Value;
                raise.Add(ZenonRuntime.Raise(p.alarm.goes, active));
                raise.Add(p.cel.Write(text + " (goes)", t, variable.Value, "", variable.Name));
                active = null;
            }
            return raise;
        }
    }

    class ZAlarm : Alarm
    {
        readonly ZProject p;
        internal readonly List<ZAlarmItem> items = new List<ZAlarmItem>();
        internal DAlarmEvents_AlarmComesEventHandler comes;
        internal DAlarmEvents_AlarmGoesEventHandler goes;
        internal DAlarmEvents_AlarmAcknowledgedEventHandler acknowledged;
        public ZAlarm(ZProject p) { this.p = p; }

        public event DAlarmEvents_AlarmComesEventHandler AlarmComes { add { lock (p.rt.sync) comes += value; } remove { lock (p.rt.sync) comes -= value; } }
        public event DAlarmEvents_AlarmGoesEventHandler AlarmGoes { add { lock (p.rt.sync) goes += value; } remove { lock (p.rt.sync) goes -= value; } }
        public event DAlarmEvents_AlarmAcknowledgedEventHandler AlarmAcknowledged { add { lock (p.rt.sync) acknowledged += value; } remove { lock (p.rt.sync) acknowledged -= value; } }

        /// <summary>The alarms whose variable name matches strFilter ("*" and "?" wildcards).</summary>
        public AlarmItems AlarmItems(string strFilter)
        {
            lock (p.rt.sync) return new ZAlarmItems(items.Where(i => ZCel.Matches(strFilter, i.variable.Name)).ToList<AlarmItem>());
        }

        object IAlarm.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
        object IAlarm.get_DynProperties(string bsPath) => throw ZenonRuntime.NotCalled();
        void IAlarm.set_DynProperties(string bsPath, object p1) => throw ZenonRuntime.NotCalled();
        void IAlarm.ResetQueryFilter() => throw ZenonRuntime.NotCalled();
        string IAlarm.AlarmItemsAsXml(string strFilter) => throw ZenonRuntime.NotCalled();
    }

    class ZAlarmItems : AlarmItems
    {
        readonly List<AlarmItem> items;
        public ZAlarmItems(List<AlarmItem> items) { this.items = items; }
        public AlarmItem Item(object vIndex) => ZenonRuntime.Pick(items, vIndex, i => i.Text);
    }

    class ZAlarmItem : AlarmItem
    {
        readonly ZProject p;
        internal readonly ZVariable variable;

        public ZAlarmItem(ZProject p, ZVariable variable, string text, DateTime comes, object value)
        {
            this.p = p;
            this.variable = variable;
            Text = text;
            Timecomes = comes;
            Value = value;
            User = "";
        }

        public string Text { get; }
        public DateTime Timecomes { get; }
        public DateTime Timegoes { get; internal set; }
        public DateTime TimeAcknowledged { get; internal set; }
        public dynamic Value { get; internal set; }
        public string User { get; internal set; }
        public string Projectname => p.Name;
        public Variable Variable() => variable;

        object IAlarmItem.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
        object IAlarmItem.get_DynProperties(string bsPath) => throw ZenonRuntime.NotCalled();
        void IAlarmItem.set_DynProperties(string bsPath, object p1) => throw ZenonRuntime.NotCalled();
        bool IAlarmItem.Quit() => throw ZenonRuntime.NotCalled();
        bool IAlarmItem.Acknowledge() => throw ZenonRuntime.NotCalled();
        bool IAlarmItem.Delete() => throw ZenonRuntime.NotCalled();
    }

    class ZCel : Cel
    {
        readonly ZProject p;
        readonly List<CelItem> items = new List<CelItem>();
        DCelEvents_CelItemAddedEventHandler added;
        public ZCel(ZProject p) { this.p = p; }

        internal static bool Matches(string filter, string name) =>
            string.IsNullOrEmpty(filter) || Regex.IsMatch(name ?? "", "^" + Regex.Escape(filter).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");

        internal Action Write(string text, DateTime t, object value, string user, string variableName)
        {
            var item = new ZCelItem { Text = text, Time = t, Value = value, User = user, VariableName = variableName };
            items.Add(item);
            return ZenonRuntime.Raise(added, item);
        }

        public event DCelEvents_CelItemAddedEventHandler CelItemAdded { add { lock (p.rt.sync) added += value; } remove { lock (p.rt.sync) added -= value; } }

        /// <summary>The entries whose variable name matches strFilter ("*" and "?" wildcards).</summary>
        public CelItems CelItems(string strFilter)
        {
            lock (p.rt.sync) return new ZCelItems(items.Where(i => Matches(strFilter, i.VariableName)).ToList());
        }

        void ICel.WriteCelString(string strCelString) => throw ZenonRuntime.NotCalled();
        void ICel.WriteCelStringEx(string strCelString, string szPvName, int iGroup, int iClass, object Value, int Status) => throw ZenonRuntime.NotCalled();
        void ICel.WriteCelStringTimestamp(string strCelString, string szPvName, int iGroup, int iClass, object Value, int Status, int Time, short TimeMilliSec) => throw ZenonRuntime.NotCalled();
        void ICel.ResetQueryFilter() => throw ZenonRuntime.NotCalled();
        string ICel.CelItemsAsXml(string strFilter) => throw ZenonRuntime.NotCalled();
        object ICel.get_DynProperties(string bsPath) => throw ZenonRuntime.NotCalled();
        void ICel.set_DynProperties(string bsPath, object p1) => throw ZenonRuntime.NotCalled();
        object ICel.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
    }

    class ZCelItems : CelItems
    {
        readonly List<CelItem> items;
        public ZCelItems(List<CelItem> items) { this.items = items; }
        public CelItem Item(object vIndex) => ZenonRuntime.Pick(items, vIndex, i => i.Text);
    }

    class ZCelItem : CelItem
    {
        public string Text { get; set; }
        public DateTime Time { get; set; }
        public dynamic Value { get; set; }
        public string User { get; set; }
        public string VariableName { get; set; }
        object ICelItem.get_DynProperties(string bsPath) => throw ZenonRuntime.NotCalled();
        object ICelItem.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
        void ICelItem.set_DynProperties(string bsPath, object p1) => throw ZenonRuntime.NotCalled();
    }
}
