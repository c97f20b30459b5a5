/*
 * Resolves a fixed set of service names and port numbers once per process and exposes them as
 * read-only static properties. The static constructor first loads the INI file into a dictionary
 * if it exists, then resolves each setting in turn: the value under the local-machine registry key
 * wins, then the INI entry, then a hard-coded default. A missing registry key makes OpenSubKey
 * return null, and the null-conditional checks then send every setting to the INI and default
 * path. Because all of this runs in the static constructor, later changes to the registry or file
 * are not seen by the same process.
 */
using System;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;

namespace CommonVars
{
    public class VariableManager
    {
        // Private static readonly fields to store registry values
        private static readonly string _db_svc_name;
        /// <summary>
        /// A port value is checked at each source. A registry value that is present but not an
        /// integer falls through to the INI file, not straight to the default.
        /// </summary>
        private static readonly int _redis_port;
        private static readonly int _db_port;
        private static readonly int _rabbit_port;
        private static readonly int _rabbit_mgmt_port;
        private static readonly int _erl_epmd_port;
        private static readonly int _mqtt_port;
        private static readonly string _rabbit_svc_name;

        // Define constants for registry path and INI file path
        private const string REGISTRY_KEY_PATH = @"SOFTWARE\Jalvino\Vars";
        /// <summary>
        /// The INI file is optional; when it is absent, the registry and then the defaults supply
        /// every value.
        /// </summary>
        private const string INI_FILE_PATH = @"C:\ProgramData\iasetup\vars.ini";

        // Load variables from registry, then INI file, then default values
        static VariableManager()
        {
            // The defaults apply only when neither source gives a usable value. For example,
            // REDIS_PORT with registry value "x" and INI line "REDIS_PORT=5000" resolves to 5000;
            // with neither, it takes the default below.
            string _default_db_svc_name = "IA_DB_Server";
            int _default_redis_port = 36937;
            int _default_db_port = 32727;
            int _default_rabbit_port = 36275;
            string _default_rabbit_svc_name = "IA_Messaging_Server";
            int _default_rabbit_mgmt_port = 36276;
            int _default_erl_epmd_port = 34936;
            int _default_mqtt_port = 38183;

            // Initialize the dictionary to store INI values
            Dictionary<string, string> iniValues = new Dictionary<string, string>();

            // If the INI file exists, read its values
            if (File.Exists(INI_FILE_PATH))
            {
                // If the file exists but cannot be read, ReadIniFile returns an empty or partial
                // dictionary, so the constructor still completes.
                iniValues = ReadIniFile(INI_FILE_PATH);
            }

            // Try to open the registry key for local machine
            using (RegistryKey baseKey = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_PATH))
            {
                // DB_SVC_NAME
                _db_svc_name = baseKey?.GetValue("DB_SVC_NAME") != null
                    ? baseKey.GetValue("DB_SVC_NAME").ToString()
                    : GetIniValue(iniValues, "DB_SVC_NAME", _default_db_svc_name);


                // RABBIT_SVC_NAME
                _rabbit_svc_name = baseKey?.GetValue("RABBIT_SVC_NAME") != null
                    ? baseKey.GetValue("RABBIT_SVC_NAME").ToString()
                    : GetIniValue(iniValues, "RABBIT_SVC_NAME", _default_rabbit_svc_name);


                // REDIS_PORT
                _redis_port = baseKey?.GetValue("REDIS_PORT") != null && int.TryParse(baseKey.GetValue("REDIS_PORT").ToString(), out int value1) ?
                    value1 :
                    GetIniIntValue(iniValues, "REDIS_PORT", _default_redis_port);

                // DB_PORT
                _db_port = baseKey?.GetValue("DB_PORT") != null && int.TryParse(baseKey.GetValue("DB_PORT").ToString(), out int value2) ?
                    value2 :
                    GetIniIntValue(iniValues, "DB_PORT", _default_db_port);

                // RABBIT_PORT
                _rabbit_port = baseKey?.GetValue("RABBIT_PORT") != null && int.TryParse(baseKey.GetValue("RABBIT_PORT").ToString(), out int value3) ?
                    value3 :
                    GetIniIntValue(iniValues, "RABBIT_PORT", _default_rabbit_port);

                // RABBIT_MGMT_PORT
                _rabbit_mgmt_port = baseKey?.GetValue("RABBIT_MGMT_PORT") != null && int.TryParse(baseKey.GetValue("RABBIT_MGMT_PORT").ToString(), out int value4) ?
                    value4 :
                    GetIniIntValue(iniValues, "RABBIT_MGMT_PORT", _default_rabbit_mgmt_port);

                // ERL_EPMD_PORT
                _erl_epmd_port = baseKey?.GetValue("ERL_EPMD_PORT") != null && int.TryParse(baseKey.GetValue("ERL_EPMD_PORT").ToString(), out int value5) ?
                    value5 :
                    GetIniIntValue(iniValues, "ERL_EPMD_PORT", _default_erl_epmd_port);

                // MQTT_PORT
                _mqtt_port = baseKey?.GetValue("MQTT_PORT") != null && int.TryParse(baseKey.GetValue("MQTT_PORT").ToString(), out int value6) ?
                    value6 :
                    GetIniIntValue(iniValues, "MQTT_PORT", _default_mqtt_port);
            }
        }

        // Function to read the INI file
        private static Dictionary<string, string> ReadIniFile(string filePath)
        {
            Dictionary<string, string> iniValues = new Dictionary<string, string>();

            try
            {
                // Section headers are skipped rather than tracked, so keys from all sections share
                // one namespace, and a later duplicate wins: REDIS_PORT=1 under [a] and
                // REDIS_PORT=2 under [b] give "2".
                foreach (var line in File.ReadAllLines(filePath))
                {
                    var trimmedLine = line.Trim();
                    if (!string.IsNullOrEmpty(trimmedLine) && !trimmedLine.StartsWith(";") && !trimmedLine.StartsWith("["))
                    {
                        int separatorIndex = trimmedLine.IndexOf('=');
                        // Requiring an index above zero rejects lines with no '=' and lines that
                        // start with '=' (an empty key). Only the first '=' splits, so "KEY = a=b"
                        // yields key "KEY" and value "a=b".
                        if (separatorIndex > 0)
                        {
                            string key = trimmedLine.Substring(0, separatorIndex).Trim();
                            string value = trimmedLine.Substring(separatorIndex + 1).Trim();
                            // Indexer assignment lets duplicates overwrite instead of throwing as
                            // Add would. The dictionary uses the default comparer, so keys are
                            // case-sensitive and "redis_port" will not match "REDIS_PORT".
                            iniValues[key] = value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is written to the console and swallowed; the caller receives whatever
                // was collected before the failure.
                Console.WriteLine("Error reading INI file: " + ex.Message);
            }

            return iniValues;
        }

        // Helper function to get string value from INI, fallback to default
        private static string GetIniValue(Dictionary<string, string> iniValues, string key, string defaultValue)
        {
            // A key that is present with an empty value returns the empty string, not the default,
            // so "DB_SVC_NAME=" yields "".
            return iniValues.TryGetValue(key, out string value) ? value : defaultValue;
        }

        // Helper function to get int value from INI, fallback to default
        private static int GetIniIntValue(Dictionary<string, string> iniValues, string key, int defaultValue)
        {
            // A missing key or a value that fails int.TryParse gives the default, as with
            // "MQTT_PORT=abc". Any int that parses is accepted, including 0, negatives or values
            // above 65535.
            return iniValues.TryGetValue(key, out string value) && int.TryParse(value, out int result) ? result : defaultValue;
        }

        // Properties to expose the variables
        public static string RABBIT_SVC_NAME => _rabbit_svc_name;

        /// <summary>
        /// These getters return the values fixed by the static constructor. The first access to any
        /// of them triggers the whole resolution.
        /// </summary>
        public static int DB_PORT => _db_port;

        public static int REDIS_PORT => _redis_port;

        public static int RABBIT_PORT => _rabbit_port;

        public static int RABBIT_MGMT_PORT => _rabbit_mgmt_port;

        public static string DB_SVC_NAME => _db_svc_name;

        public static int ERL_EPMD_PORT => _erl_epmd_port;
        
        public static int MQTT_PORT => _mqtt_port;
    }
}
