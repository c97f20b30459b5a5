/*
 * Holds one subscription's name, interval, two boolean tag names, logging times and item value
 * results keyed by string.
 */
using Opc;
using Opc.Da;
using System;
using System.Collections.Generic;

namespace OPCClassicClient
{
    public class ReSubscription
    {
    
        public string Name { get; set; }
        public int Interval { get; set; }
        public string FirstBoolTag { get; set; }
        public string SecondBoolTag { get; set; }
        public DateTime NextLoggingInterval { get; set; }
        public DateTime CurrentLoggingInterval { get; set; }
        public Dictionary<string, ItemValueResult> _OpcClassicMonitoredItemDic = new Dictionary<string, ItemValueResult>();
        /// <summary>
        /// Integer division rounds the ticks up to a multiple of d: with d of 10 ticks, 23 becomes
        /// (23+9)/10*10 = 30, while 30 stays 30.
        /// </summary>
        public DateTime RoundUp(DateTime dt, TimeSpan d)
        {
            return new DateTime((dt.Ticks + d.Ticks - 1) / d.Ticks * d.Ticks, dt.Kind);
        }
    }
}
