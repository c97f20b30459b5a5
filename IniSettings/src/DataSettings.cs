/*
 * Exposes OPC, OPCDA and OPCAE settings as static properties backed by a Settings.ini file in the
 * executing assembly's directory. The static constructor stores one IniFile for that path in
 * _inIFile, and every property goes through GetValue and SetValue on that shared instance.
 * GetValue trims what it reads and substitutes the caller's default when the result is empty, and
 * typed properties parse that text into bools or numbers.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace IniSettings

{
    public class DataSettings
    {
        private static string _ApplicationPath;

        /// <summary>
        /// This runs before any static member is used, so _inIFile is set before the first GetValue
        /// or SetValue call. The inIFile getter builds it from GetSettingPath, which in turn
        /// resolves ApplicationPath.
        /// </summary>
        static DataSettings()//静态构造函数
        {
            _inIFile = inIFile;
        }

        private static IniFile _inIFile { get; set; }

        public static bool Browsecache
        {
            set
            {
                SetValue("OPCDA", "Browsecache", value.ToString());
            }
            get
            {
                // The setter writes bool.ToString() ("True" or "False"), so the comparison
                // lowercases first. Any other text, such as "yes", reads as false, and a missing
                // key defaults to true.
                String str = GetValue("OPCDA", "Browsecache", "true");
                if (str.ToLower() == "true" || str.ToLower() == "1")
                {
                    return true;
                }
                return false;
            }
        }
        public static int Ackbit
        {
            set
            {
                SetValue("OPCAE", "Ackbit", value.ToString());
            }
            get
            {
                string str = GetValue("OPCAE", "Ackbit", "4");
                // ToUInt16 accepts only 0 to 65535, so a stored "-1" throws OverflowException and
                // non-numeric text throws FormatException.
                return Convert.ToUInt16(str);
            }
        }
        public static string UserName
        {
            set
            {
                SetValue("OPC", "userName", value.ToString());
            }
            get
            {
                return GetValue("OPC", "userName");
            }
        }

        public static string Password
        {
            set
            {
                SetValue("OPC", "password", value.ToString());
            }
            get
            {
                return GetValue("OPC", "password");
            }
        }
        public static string Domain
        {
            set
            {
                SetValue("OPC", "domain", value.ToString());
            }
            get
            {
                return GetValue("OPC", "domain");
            }
        }

        public static int DataChangeWaitInterval
        {
            set
            {
                SetValue("OPCDA", "DataChangeWaitInterval", value.ToString());
            }
            get
            {
                string str = GetValue("OPCDA", "DataChangeWaitInterval", "10");
                // A missing or blank key yields 10, and the same 0 to 65535 parsing rule as Ackbit
                // applies.
                return Convert.ToUInt16(str);
            }
        }

        public static int SubscriptionWaitIntervalafterConnect
        {
            set
            {
                SetValue("OPCDA", "SubscriptionWaitIntervalafterConnect", value.ToString());
            }
            get
            {
                string str = GetValue("OPCDA", "SubscriptionWaitIntervalafterConnect", "10");
                return Convert.ToUInt16(str);
            }
        }

        /// <summary>
        /// 插件的程序集位置
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                // The path is computed once and cached in _ApplicationPath, and later calls reuse
                // it.
                if (string.IsNullOrEmpty(_ApplicationPath))
                {
                    // CodeBase is a URI ("file:///C:/..." on Windows, "file:///..." under Mono);
                    // its local path is the path on disk.
                    _ApplicationPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                }
                if (_ApplicationPath.Contains("file:\\"))
                {
                    _ApplicationPath = _ApplicationPath.Replace("file:\\", "");
                }
                return _ApplicationPath;
            }
        }
        /// <summary>
        /// 获取Setting所在路径
        /// </summary>
        /// <returns>路径</returns>
        public static String GetSettingPath()
        {
            // For example, an assembly in C:\App\bin gives C:\App\bin\Settings.ini.
            return ApplicationPath + "\\Settings.ini";
        }

        public static IniFile inIFile
        {
            set
            {
                _inIFile = value;
            }
            get
            {
                // This returns a fresh IniFile on each call rather than _inIFile, while assigning
                // through the setter replaces the instance used by GetValue and SetValue.
                return new IniFile(GetSettingPath());
            }
        }

        /// <summary>
        /// 获取ini
        /// </summary>
        /// <param name="section">所在区段</param>
        /// <returns>读取的配置文件值</returns>
        public static String GetValue(String section, String key, String defaultValue = "")
        {
            string v = _inIFile.ReadValue(section, key);
            // Trimming makes whitespace-only values count as missing, so "  " falls back to
            // defaultValue.
            v = v.Trim();
            if (String.IsNullOrEmpty(v))
            {
                v = defaultValue;
            }
            return v;
        }
        public static void SetValue(string section, string key, string value)
        {
            // This writes through the same _inIFile instance that GetValue reads from.
            _inIFile.WriteValue(section, key, Convert.ToString(value));
        }
    }
}
