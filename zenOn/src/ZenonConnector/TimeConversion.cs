using System;

namespace ZenonConnector
{
    /// <summary>
    /// Converts between system times and zenon times (seconds since 1970-01-01 UTC, as the archive values carry
    /// them).
    /// </summary>
    static class TimeConversion
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>An unspecified time counts as local time.</summary>
        public static int SystemToZenOn(DateTime time)
        {
            return (int)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }

        /// <summary>Returns local time.</summary>
        public static DateTime ZenOnToSystem(uint time)
        {
            return Epoch.AddSeconds(time).ToLocalTime();
        }
    }
}
