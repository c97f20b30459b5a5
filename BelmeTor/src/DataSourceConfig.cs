using System;

namespace BelmeTor
{
    /// <summary>
    /// Holds settings as plain mutable properties with no validation; unset values stay null, zero
    /// or false.
    /// </summary>
    public class DataSourceConfig
    {
        public string CollectionName { get; set; }
        public string IPAddress { get; set; }
        public int Interval { get; set; }
        public string Unit { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Nullable, so having no time recorded is distinct from any real DateTime value.
        /// </summary>
        public DateTime? LastPolled { get; set; }
    }
}
