/*
 * Holds the product names, icon, logo and display flags as static fields that the rest of the
 * application reads. InitializeBranding replaces them with the "brandInfo" entries of an INI file
 * when that file can be read. Otherwise the initial values stay in place. Any problem is written
 * as a timestamped line to log.txt beside the executable, and a message box is shown only if the
 * log itself cannot be written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RequestFormGenerator
{
    static class BrandingReferences
    {
        /// <summary>
        /// These initial values remain in effect for every field that the config file doesn't set.
        /// </summary>
        public static string PRODUCTNAME_LONG_CAMEL_CASE = "Jalvino Analytics";
        public static string PRODUCTNAME_SHORT_CAMEL_CASE = "Jalvino";

        public static string PRODUCTNAME_LONG_CAPITAL = "JALVINO ANALYTICS";
        public static string PRODUCTNAME_SHORT_CAPITAL = "JALVINO";

        public static string PRODUCTNAME_LONG_SMALL_CASE = "jalvino analytics";
        public static string PRODUCTNAME_SHORT_SMALL_CASE = "jalvino";

        public static string PRODUCTNAME_LONG_SMALL_CASE_WITHOUT_SPACE = "itantaanalytics";
        public static string PRODUCTNAME_LONG_CAMEL_CASE_WITHOUT_SPACE = "JalvinoAnalytics";

        public static string ICON_NAME = "jalvino.ico";
        public static bool LICENSE_AGGREMENT_READ = false;
        public static bool SHOW_SLIDES = true;
        public static string PRODUCTNAME_FLAG = "Jalvino Analytics";
        public static string LOGO_PATH;

        public static void InitializeBranding(string configFilePath)
        {
            try
            {
                // Determine config file path
                if (!File.Exists(configFilePath))
                {
                    // This fallback is taken only when the given path doesn't exist. The existence
                    // check is made before environment variables are expanded.
                    configFilePath = RequestFormGenerator.Properties.Settings.Default.ConfigFilePath2;
                }

                // Expand environment variables in the file path
                string expandedPath = Environment.ExpandEnvironmentVariables(configFilePath);
                IniFile iniFile = new IniFile(expandedPath);

                // Get the list of entries in the "brandInfo" section
                List<string> brandingSettings = iniFile.ListEntries("brandInfo");

                foreach (string setting in brandingSettings)
                {
                    string[] parts = setting.Split('=');
                    // A value that itself contains '=' splits into more than two parts. It is
                    // logged as unformatted and is not applied.
                    if (parts.Length == 2)
                    {
                        string value = parts[1].Trim();
                        // Keys are matched case-sensitively after trimming. Unknown keys are
                        // ignored, but they still trigger the recomputation below.
                        switch (parts[0].Trim())
                        {
                            case "PRODUCTNAME_LONG_CAMEL_CASE":
                                PRODUCTNAME_LONG_CAMEL_CASE = value;
                                break;
                            case "PRODUCTNAME_SHORT_CAMEL_CASE":
                                PRODUCTNAME_SHORT_CAMEL_CASE = value;
                                break;
                            case "ICON_NAME":
                                ICON_NAME = value;
                                break;
                            case "LICENSE_AGGREMENT_READ":
                                // bool.Parse accepts only "true" or "false", ignoring case and
                                // surrounding whitespace. Any other text throws into the outer
                                // catch, which means no later entry in the section is applied.
                                LICENSE_AGGREMENT_READ = bool.Parse(value);
                                break;
                            case "SHOW_SLIDES":
                                SHOW_SLIDES = bool.Parse(value);
                                break;
                            case "PRODUCTNAME_FLAG":
                                PRODUCTNAME_FLAG = value;
                                break;
                            case "LOGO_PATH":
                                LOGO_PATH = value;
                                break;
                        }

                        // The derived spellings are recomputed after every well-formed entry, so
                        // they always follow the current camel-case names; "Jalvino Analytics"
                        // gives "JALVINO ANALYTICS", "jalvino analytics" and "jalvinoanalytics".
                        PRODUCTNAME_LONG_CAPITAL = PRODUCTNAME_LONG_CAMEL_CASE.ToUpper();
                        PRODUCTNAME_SHORT_CAPITAL = PRODUCTNAME_SHORT_CAMEL_CASE.ToUpper();
                        PRODUCTNAME_LONG_SMALL_CASE = PRODUCTNAME_LONG_CAMEL_CASE.ToLower();
                        PRODUCTNAME_SHORT_SMALL_CASE = PRODUCTNAME_SHORT_CAMEL_CASE.ToLower();
                        PRODUCTNAME_LONG_SMALL_CASE_WITHOUT_SPACE = PRODUCTNAME_LONG_SMALL_CASE.Replace(" ", "");
                        PRODUCTNAME_LONG_CAMEL_CASE_WITHOUT_SPACE = PRODUCTNAME_LONG_CAMEL_CASE.Replace(" ", "");
                    }
                    else
                    {
                        LogError("Config file contains unformatted data");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. Fields assigned before the failure keep their new
                // values, and the rest keep their previous ones.
                LogError("Error parsing config.ini file: " + ex.Message);
            }
        }

        public static void LogError(string errorMessage)
        {
            try
            {
                // The log path is fixed to log.txt in the executable's folder, whatever config
                // path was used.
                string logFilePath = Path.Combine(Application.StartupPath, "log.txt");
                if (!File.Exists(logFilePath))
                {
                    File.Create(logFilePath).Close(); // Create the log file if it doesn't exist
                }

                // Every message is appended as one line, prefixed with the local date and time.
                using (StreamWriter logStream = File.AppendText(logFilePath))
                {
                    logStream.WriteLine(DateTime.Now.ToString() + ": " + errorMessage);
                }
            }
            catch (Exception ex)
            {
                // Unable to write to log file, show message box instead
                MessageBox.Show("Error writing to log file: " + ex.Message);
            }
        }
    }
}
