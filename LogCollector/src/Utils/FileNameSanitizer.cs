/*
 * Returns "unnamed" for null or empty input; otherwise each run of characters that the platform
 * forbids in file names, and any run of trailing dots, becomes one underscore, so "a<>b..." gives
 * "a_b_".
 */
using System.IO;
using System.Text.RegularExpressions;

namespace LogCollector.Utils
{
    public class FileNameSanitizer
    {
        public string MakeSafeFilename(string input)
        {
            if (string.IsNullOrEmpty(input)) return "unnamed";

            // Replace invalid characters and trailing dots with an underscore
            string invalid = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            string pattern = $@"([{invalid}]*\.+$)|([{invalid}]+)";
            return Regex.Replace(input, pattern, "_");
        }
    }
}
