using System.Runtime.InteropServices;
using System.Text;

namespace IniSettings
{
    /// <summary>
    /// Reads and writes one INI file through the Windows profile API, like the IniFile classes of
    /// the other projects.
    /// </summary>
    public class IniFile
    {
        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void WriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// A missing key reads as an empty string, never null.
        /// </summary>
        public string ReadValue(string Section, string Key)
        {
            StringBuilder retVal = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", retVal, 255, this.path);
            return retVal.ToString();
        }
    }
}
