/*
 * Wraps the Windows ANSI profile functions from kernel32 so that callers can read and write keys
 * in an INI file by section and key name. Each instance is bound to one file path, which every
 * call reuses. ListEntries gets the section's key names from GetEntryKeyNames and then looks up
 * each key's value with GetEntryKeyValue. Both of those methods retry with a doubled buffer until
 * the result fits.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

/// <see cref="https://learn.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-getprivateprofilestring"/>
class IniFile
{
    public string path; // Public field

    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

    /// <summary>
    /// Passing the key as an int lets 0 reach the API as a null key. The API then fills the byte
    /// buffer with every key name in the section, each ended by a null character, and adds one more
    /// null at the end.
    /// </summary>
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string Section, int Key, string Value, [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);
    public IniFile(string INIPath)
    {
        path = INIPath;
    }

    public void IniWriteValue(string Section, string Key, string Value)
    {
        WritePrivateProfileString(Section, Key, Value, path);
    }

    public string IniReadValue(string Section, string Key)
    {
        StringBuilder temp = new StringBuilder(255);
        // A missing key yields the empty default. There is no retry, so a value longer than 254
        // characters comes back cut short.
        int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
        return temp.ToString();
    }

    public List<string> ListEntries(string sectionName)
    {
        List<string> items = new List<string>();
        string[] keyNames = GetEntryKeyNames(sectionName);
        if (keyNames == null) return items;

        items = new List<string>();
        foreach (string keyName in keyNames)
            items.Add(keyName + "=" + GetEntryKeyValue(sectionName, keyName)?.ToString());

        return items;
    }

    public string[] GetEntryKeyNames(string section)
    {
        int bufferSize = 500;
        while (true)
        {
            byte[] charBuffer = new byte[bufferSize];
            int returnSize = GetPrivateProfileString(section, 0, "", charBuffer, bufferSize, path);         
            // When the names don't fit, the API returns bufferSize - 2. Any smaller count means
            // the whole list was copied.
            if (returnSize < bufferSize - 2)
            {
                // The count excludes the final terminator, so this drops only the last name's
                // null. For example, keys "a" and "bc" give "a\0bc\0\0" with a count of 5, and the
                // first 4 bytes split into ["a", "bc"].
                string entries = Encoding.ASCII.GetString(charBuffer, 0, returnSize - ((returnSize > 0) ? 1 : 0));
                return entries.Split('\0');
            }

            bufferSize *= 2;
        }
    }

    public object GetEntryKeyValue(string section, string entry)
    {
        int bufferSize = 250;
        while (true)
        {
            StringBuilder temp = new StringBuilder(bufferSize);
            int sectionResultLenght = GetPrivateProfileString(section, entry, "", temp, bufferSize, path);
            // A value that doesn't fit is returned as bufferSize - 1 characters. A smaller length
            // therefore means it is complete; otherwise the buffer grows 250, 500, 1000 and so on.
            if (sectionResultLenght < bufferSize - 1)
            {
                return temp.ToString();
            }

            bufferSize *= 2;
        }
    }
}
