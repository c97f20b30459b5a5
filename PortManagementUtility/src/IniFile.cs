/*
 * Wraps the Win32 private-profile functions to read and write one INI file whose path is fixed at
 * construction. ListEntries combines the other readers: it fetches every key name in a section,
 * then each key's value, and returns them as "key=value" strings. Both of those readers grow their
 * buffers until the result fits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Text;

namespace PortManagementUtility
{
    class IniFile
    {
        public string path;


        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// This overload takes the key as an integer, so passing 0 gives a null key, which makes
        /// the API return all key names in the section.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, int Key, string Value,
            [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);
        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        public string IniReadValue(string Section, string Key)
        {
            var temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();

        }

        public List<string> ListEntries(string sectionName)
        {
            List<string> values = new List<string>();
            var keys = GetEntryKeyNames(sectionName);

            if (keys != null)
            {
                values = new List<string>();
                foreach (string key in keys)
                    values.Add(key + "=" + GetEntryKeyValue(sectionName, key));
            }

            return values;
        }

        /// <summary>
        /// Keys come back null-separated with an extra null at the end. A truncated result reports
        /// size - 2 chars, so the buffer doubles until the count is below that. For keys "A" and
        /// "BC" the buffer holds "A\0BC\0\0", 5 is returned, 4 chars are decoded and the split
        /// yields ["A","BC"]. An empty or missing section returns an empty array.
        /// </summary>
        public string[] GetEntryKeyNames(string section)
        {
            byte[] returnString;
            int size = 500;

            while (true)
            {
                returnString = new byte[size];

                int charsReturned = GetPrivateProfileString(section, 0, "", returnString, size, this.path);


                if (charsReturned < size - 2)
                {
                    if (charsReturned == 0)
                    {
                        return new string[0];
                    }
                    //Convert the char array to strings...
                    string returnValue = Encoding.ASCII.GetString(returnString, 0, charsReturned - (charsReturned > 0 ? 1 : 0));
                    return returnValue.Split('\0');
                }
                else
                {
                    size *= 2;
                }
            }
        }

        public object GetEntryKeyValue(string section, string entry)
        {
            int size = 250; //initial buffer size

            while (true)
            {
                var temp = new StringBuilder(size);
                int returnsize = GetPrivateProfileString(section, entry, "", temp, size, this.path);

                // A truncated value reports size - 1 characters, so that count means the text may
                // be cut off, and the buffer doubles from 250 to 500 and onward.
                if (returnsize < size - 1)
                {
                    return (temp.ToString());
                }
                else
                {
                    size *= 2;
                }
            }

        }


    }
}
