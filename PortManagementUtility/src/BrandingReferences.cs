/*
 * Holds process-wide branding settings as static fields with built-in defaults, and overwrites
 * them from the "brandInfo" section of an INI file read through IniFile. InitializeBranding must
 * run before other code reads the fields if they are to see configured values. Fields with no
 * default (logo path, brand name, icon path) stay null until then. Problems are written by
 * LogError to a log.txt next to the executable rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PortManagementUtility
{
  
   
        internal static class BrandingReferences
        {
            public static string LOGO_PATH;
            public static string BrandName;
        public static string PRODUCTNAME_LONG_CAMEL_CASE = "Jalvino Analytics";
            public static string PRODUCTNAME_SHORT_CAMEL_CASE = "Jalvino";
            public static string ICON_NAME = "jalvino.ico";
            public static bool LICENSE_AGGREMENT_READ = false;
            public static bool SHOW_SLIDES = true;
            public static string PRODUCTNAME_FLAG = "Jalvino Analytics";
             public static string ICON_PATH;
        /// <summary>
        /// Expands environment variables in the path, then reads each "key=value" string from the
        /// section. Recognised keys replace the matching field, and unknown keys are ignored. Any
        /// exception, such as Boolean.Parse rejecting "yes", ends the loop: entries after the
        /// failing one are not applied, while earlier ones stay set.
        /// </summary>
        public static void InitializeBranding(string configFilePath)
            {
            try
            {

                string configFile = Environment.ExpandEnvironmentVariables(configFilePath);
                IniFile iniFile = new IniFile(configFile);
                List<string> entries = iniFile.ListEntries("brandInfo");
                foreach (string config in entries)
                {
                    string[] info=config.Split('=');
                    // A value that itself contains '=' splits into more than two parts, so
                    // "LOGO_PATH=a=b" is logged as unformatted and skipped.
                    if (info.Length == 2)
                    {
                        string key = info[0].Trim();
                        string value = info[1].Trim();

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
                                LICENSE_AGGREMENT_READ = Boolean.Parse(value);
                                break;
                            case "SHOW_SLIDES":
                                SHOW_SLIDES = Boolean.Parse(value);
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
                LogError("Error parsing config.ini file: " + ex.Message);
            }
        }

            /// <summary>
            /// Appends one timestamped line per call. If the file cannot be written, the failure is
            /// shown to the user in a message box instead of propagating to the caller.
            /// </summary>
            public static void LogError(string errorMessage)
            {
                try
                {
                    string logFile = Path.Combine(Application.StartupPath, "log.txt");


                    if (!File.Exists(logFile))
                    {

                        File.Create(logFile).Close();
                    }


                    using (StreamWriter sw = File.AppendText(logFile))
                    {

                        sw.WriteLine($"{DateTime.Now.ToString()}: {errorMessage}");
                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show("Error writing to log file: " + ex.Message);
                }
            }
        }
    
}
