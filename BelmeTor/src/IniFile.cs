/*
 * Reads and writes an INI file at one path through the Windows kernel32 profile-string functions.
 * Single values use a fixed 255-character buffer. Key listing and per-key lookup instead double
 * their buffer until the result fits. ListEntries combines the two: it lists a section's key
 * names, then looks up each value and joins them as key=value text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace BelmeTor
{
    class IniFile
    {
        /// <summary>
        /// File that every call reads or writes; it is public, so changing it redirects later
        /// calls.
        /// </summary>
        public string path;
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,string key, string val,string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,string def, StringBuilder retVal,int size,string filePath);
        /// <summary>
        /// An int key lets 0 be passed as a null key, which returns all key names of the section as
        /// '\0'-separated bytes.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, int Key, string Value, [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);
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
            StringBuilder retVal = new StringBuilder(255);
            // A missing key yields the empty default, and longer values come back cut to the
            // 255-character buffer.
            int i = GetPrivateProfileString(Section, Key, "", retVal, 255, path);
            return retVal.ToString();
        }
        public List<string> ListEntries(string sectionName)
        {
            List<string> entryList = new List<string>();
            string[] Entries = this.GetEntryKeyNames(sectionName);
            if (Entries != null)
            {
                entryList = new List<string>();
                foreach (string Entry in Entries)
                {
                    // Each key costs one more read of the file through GetEntryKeyValue.
                    entryList.Add(Entry + "=" + this.GetEntryKeyValue(sectionName, Entry));
                }
            }
            return entryList;
        }
        public string[] GetEntryKeyNames(string section)
        {
            int size = 500;
            while (true)
            {
                byte[] bytes = new byte[size];

                int charsReturned = GetPrivateProfileString(section, 0,
                    "", bytes, size, this.path);

                // A list that does not fit returns size - 2, so only a lower count is complete;
                // for example, 498 of 500 retries with 1000 bytes.
                if (charsReturned < size - 2)
                {
                    // The final '\0' is left out, so the split yields no trailing empty name. An
                    // empty section gives no names.
                    if (charsReturned == 0)
                    {
                        return new string[0];
                    }
                    string data =
                        Encoding.ASCII.GetString(bytes, 0,
                        charsReturned - (charsReturned > 0 ? 1 : 0));

                    return data.Split('\0');
                }

                size *= 2;
            }
        }
        public object GetEntryKeyValue(string section, string entry)
        {
            int size = 250;
            while (true)
            {
                StringBuilder sb = new StringBuilder(size);

                int charsReturned = GetPrivateProfileString(section,
                    entry, "", sb, size, this.path);

                // A value that is cut short returns size - 1, so 249 of 250 retries with 500.
                if (charsReturned < size - 1)
                {
                    return sb.ToString();
                }

                size *= 2;
            }
        }
    }
}
