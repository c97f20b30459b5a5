/*
 * Plain data classes map incoming JSON to typed properties through their JsonProperty names.
 * JasonConverter holds the top-level fields of a message, and its Conf property nests a Conf
 * object with path, database, table and group settings plus an array of
 * DataContractDefinition.OPCItem column entries. Converters.Settings bundles the serializer
 * options that deserialization calls can pass in, so dates and metadata-like keys are handled the
 * same way each time.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace LorsaTec
{
    public class JasonConverter
    {
        [JsonProperty("redundancypairname")]
        public string redundancypairname { get; set; }
        [JsonProperty("primaryservername")]
        public string primaryservername { get; set; }
        [JsonProperty("secondaryservername")]
        public string secondaryservername { get; set; }
        [JsonProperty("connectionmode")]
        public string connectionmode { get; set; }
        [JsonProperty("conf")]
        public Conf Conf { get; set; }
        /// <summary>
        /// Filled from the "updated_at" string by the IsoDateTimeConverter in Converters.Settings,
        /// because the reader leaves dates unparsed under those settings.
        /// </summary>
        [JsonProperty("updated_at")]
        public DateTimeOffset UpdatedAt { get; set; }
        [JsonProperty("datatype")]
        public string Datatype { get; set; }
        [JsonProperty("requesttype")]
        public string Requesttype { get; set; }
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("clientip")]
        public string Clientip { get; set; }
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }
        [JsonProperty("frequency")]
        public long Frequency { get; set; }
        /// <summary>
        /// The JSON key "__v" maps here under a readable name.
        /// </summary>
        [JsonProperty("__v")]
        public long VersionKey { get; set; }
    }

    public class Conf
    {
        [JsonProperty("secondary_table")]
        public object[] SecondaryTable { get; set; }
        [JsonProperty("path")]
        public string Path { get; set; }
        [JsonProperty("dbname")]
        public string Dbname { get; set; }
        [JsonProperty("table")]
        public string Table { get; set; }
        [JsonProperty("groupname")]
        public string Groupname { get; set; }
        [JsonProperty("columninfo")]
        public DataContractDefinition.OPCItem[] Columninfo { get; set; }
    }

    internal static  class Converters
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore reads keys like "$type" or "$id" as ordinary data.
        /// DateParseHandling.None keeps date-like text as strings, so only typed date targets get
        /// parsed, and AssumeUniversal reads a time with no offset as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
