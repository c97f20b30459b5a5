/*
 * Holds process-wide branding settings as static fields that start with built-in defaults and are
 * overwritten from the brandInfo section of an INI file. InitializeBranding expands environment
 * variables in the path, splits each entry into key and value, and assigns the keys it recognises;
 * it ignores unknown keys. LogError appends any problems to log.txt in the startup folder. If the
 * log itself can't be written, LogError shows a message box instead.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BelmeTor
{
    static class BrandingReferences
    {
        public static string PRODUCTNAME_LONG_CAMEL_CASE = "Jalvino Analytics";
        public static string PRODUCTNAME_SHORT_CAMEL_CASE = "Jalvino";
        public static string ICON_NAME = "jalvino.ico";
        public static bool LICENSE_AGGREMENT_READ = false;
        public static bool SHOW_SLIDES = true;
        public static string PRODUCTNAME_FLAG = "Jalvino Analytics";
        /// <summary>
        /// These three stay null unless the config supplies them, so readers must handle null.
        /// </summary>
        public static string LOGO_PATH = null;
        public static string BrandName = null;
        public static string ICON_PATH = null;
        public static void InitializeBranding(string configFilePath)
        {
            try
            {
                var absoluteConfigFilePath = Environment.ExpandEnvironmentVariables(configFilePath);

                IniFile configFile = new IniFile(absoluteConfigFilePath);
                var brandingInfo = configFile.ListEntries("brandInfo");

                foreach (var branding in brandingInfo)
                {
                    // Splitting on every '=' means a value that itself holds '=' fails the length
                    // check. For example, "LOGO_PATH=a=b" gives three parts, so it is logged as
                    // unformatted and not applied.
                    var keyPair = branding.Split('=');
                    if (keyPair.Length == 2)
                    {
                        var key = keyPair[0].Trim();
                        var value = keyPair[1].Trim();

                        switch (key)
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
                                // bool.Parse accepts "true" or "false" in any case; any other text
                                // throws into the outer catch. That stops all remaining entries,
                                // while values already assigned are kept.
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
                            case "ICON_PATH":
                                ICON_PATH = value;
                                break;
                            case "BrandName":
                                BrandName = value;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        LogError("Config file contains unformatted data");
                    }
                }
            }
            catch (Exception ex)
            {
                // This also catches failures to read the file, so a bad path leaves every default
                // in place.
                LogError($"Error parsing config.ini file: {ex.Message}");
            }
        }
        public static void LogError(string errorMessage)
        {
            try
            {
                string logFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "log.txt");
                if (!System.IO.File.Exists(logFilePath))
                {
                    // File.Create returns an open stream; closing it at once frees the file for
                    // AppendText.
                    System.IO.File.Create(logFilePath).Close();
                }

                using (System.IO.StreamWriter sw = System.IO.File.AppendText(logFilePath))
                {
                    // Each line is prefixed with the local time in the current culture's default
                    // format.
                    sw.WriteLine($"{System.DateTime.Now}: {errorMessage}");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error writing to log file: " + ex.Message);
            }
        }

    }
}
