using System;
using System.Runtime.InteropServices;

namespace ZenonConnector
{
    /// <summary>
    /// One INI file through the Windows profile API; values go to the [OnlineVariables] section.
    /// </summary>
    class IniFile
    {
        public string path;
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void Write(string Key, string Value)
        {
            WritePrivateProfileString("OnlineVariables", Key, Value, this.path);
        }
    }
}
