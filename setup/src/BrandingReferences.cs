/*
 * Holds the installer's branding names and flags as mutable statics with built-in defaults, and
 * overwrites them from the "brandInfo" section of an INI file. InitializeBranding reads each entry
 * as key=value and assigns the keys it knows. After each entry it rebuilds the upper-case,
 * lower-case and space-free name variants from the two camel-case names. Parse problems go to
 * LogError, which appends timestamped lines to log.txt next to the executable and falls back to a
 * message box. Anything read before InitializeBranding runs sees the defaults.
 */
using System;

namespace setup
{
    static class BrandingReferences
    {

      
        #region Availabe References To Use In All Classes
        public static String PRODUCTNAME_LONG_CAMEL_CASE = "Jalvino Analytics";
        public static String PRODUCTNAME_SHORT_CAMEL_CASE = "Jalvino";
        public static String BrandName = "Jalvino";
        public static String PRODUCTNAME_LONG_CAPITAL = "JALVINO ANALYTICS";
        public static String PRODUCTNAME_SHORT_CAPITAL = "JALVINO";
        public static String PRODUCTNAME_LONG_SMALL_CASE = "jalvino analytics";
        public static String PRODUCTNAME_SHORT_SMALL_CASE = "jalvino";
        public static String PRODUCTNAME_LONG_SMALL_CASE_WITHOUT_SPACE = "itantaanalytics";
        public static String PRODUCTNAME_LONG_CAMEL_CASE_WITHOUT_SPACE = "JalvinoAnalytics";
        public static String ICON_NAME = "jalvino.ico";
        public static bool LICENSE_AGGREMENT_READ = false;
        public static bool SHOW_SLIDES = true;
        public static String PRODUCTNAME_FLAG = "Jalvino Analytics";
        /// <summary>
        /// Both stay null unless the config file sets them.
        /// </summary>
        public static string ICON_PATH;
        public static string LOGO_PATH;

        #endregion
        #region Branding References



        public static void InitializeBranding(string configFilePath)
        {
            try
            {
                // Lets the path contain variables such as %APPDATA%.
                var expandedPath = Environment.ExpandEnvironmentVariables(configFilePath);
                var INI_Config = new IniFile(expandedPath);

                var configData = INI_Config.ListEntries("brandInfo");
                foreach (var config in configData)
                {
                    // A value that itself contains '=' splits into more than two parts and is
                    // rejected as unformatted. "key=" gives two parts with an empty value, which
                    // is accepted.
                    var props = config.Split('=');
                    if (props.Length == 2)
                    {
                        string key = props[0].Trim();
                        string value = props[1].Trim();
                        // Keys match case-sensitively, and unknown keys are ignored.
                        switch(key)
                        {
                            case "BrandName":  BrandName = value;  break;
                            case "PRODUCTNAME_LONG_CAMEL_CASE": PRODUCTNAME_LONG_CAMEL_CASE = value;  break;
                            case "PRODUCTNAME_SHORT_CAMEL_CASE": PRODUCTNAME_SHORT_CAMEL_CASE = value; break;
                            case "ICON_NAME": ICON_NAME = value; break;
                            // bool.Parse accepts only "true" or "false", in any letter case.
                            // Anything else throws, and the outer catch then skips all remaining
                            // entries.
                            case "LICENSE_AGGREMENT_READ" : LICENSE_AGGREMENT_READ = bool.Parse(value);break;
                            case "SHOW_SLIDES": SHOW_SLIDES = bool.Parse(value); break;
                            case "PRODUCTNAME_FLAG": PRODUCTNAME_FLAG = value; break;
                            case "LOGO_PATH": LOGO_PATH = value; break;
                            case "ICON_PATH": ICON_PATH = value; break;
                        }

                        // Runs after every well-formed entry, so SHOW_SLIDES always ends up
                        // decided by the short name and a SHOW_SLIDES entry in the file has no
                        // lasting effect: slides show only when the short name lowercases to
                        // "jalvino".
                        if(PRODUCTNAME_SHORT_CAMEL_CASE.ToLower() == "jalvino")
                        {
                            SHOW_SLIDES = true;
                        }
                        else
                        {
                            SHOW_SLIDES = false;
                        }
                    }
                    else
                    {
                        LogError("Config file contains unformatted data");
                    }

                    // Runs for every entry, malformed ones included. For example, a long name of
                    // "Acme Data" gives "ACME DATA", "acme data", "acmedata" and "AcmeData". With
                    // no entries, these fields keep their defaults.
                    PRODUCTNAME_LONG_CAPITAL = PRODUCTNAME_LONG_CAMEL_CASE.ToUpper();
                    PRODUCTNAME_SHORT_CAPITAL = PRODUCTNAME_SHORT_CAMEL_CASE.ToUpper();

                    PRODUCTNAME_LONG_SMALL_CASE = PRODUCTNAME_LONG_CAMEL_CASE.ToLower();
                    PRODUCTNAME_SHORT_SMALL_CASE = PRODUCTNAME_SHORT_CAMEL_CASE.ToLower();

                    PRODUCTNAME_LONG_SMALL_CASE_WITHOUT_SPACE = PRODUCTNAME_LONG_SMALL_CASE.Replace(" ", "");
                    PRODUCTNAME_LONG_CAMEL_CASE_WITHOUT_SPACE = PRODUCTNAME_LONG_CAMEL_CASE.Replace(" ", "");

                }
            }
            catch(Exception ex)
            {
                // Fields assigned before the exception keep their new values, so branding can end
                // up partly applied.
                LogError("Error parsing config.ini file: " + ex.Message);
            }
        
        }

        public static void LogError(string errorMessage)
        {
            try
            {
                // StartupPath is the folder of the running executable.
                string logFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "log.txt");

                if (!System.IO.File.Exists(logFilePath))
                {
                    // Close releases the stream that Create returns, so the file isn't left open
                    // when AppendText opens it.
                    System.IO.File.Create(logFilePath).Close();
                }

                using (System.IO.StreamWriter writer = System.IO.File.AppendText(logFilePath))
                {
                    writer.WriteLine(DateTime.Now.ToString() + ": " + errorMessage);
                }
            }
            catch (Exception e)
            {
                // Shown when the log can't be written, for example because the folder is
                // read-only.
                System.Windows.Forms.MessageBox.Show("Error writing to log file: " + e.Message);
            }
        }
        #endregion
    }
}
