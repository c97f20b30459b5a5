using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace FenvoLia
{
    
    public class ZalviDex
    {
        public Dictionary<string, string> GetSerialNumber()
        {
            string UUID = "";
            string SrNum = "";
            try
            {
                // Initialize a ManagementObjectSearcher to fetch the UUID
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT UUID FROM Win32_ComputerSystemProduct");

                // Iterate over the result and store the UUID
                foreach (ManagementObject mo in searcher.Get())
                {
                    // Each row overwrites both values, so with several rows the last one wins;
                    // with no rows both stay empty.
                    UUID = mo["UUID"].ToString();
                    SrNum = ShortenUUID(mo["UUID"].ToString());

                }
            }
            catch (Exception)
            {
                // Reset both so a failure partway never returns a UUID without its matching
                // serial.
                UUID = "";
                SrNum = "";
            }

            // Both keys are always present, even when empty.
            Dictionary<string, string> SrDetail = new Dictionary<string, string>();
            SrDetail["UUID"] = UUID;
            SrDetail["SrNum"] = SrNum;

            return SrDetail;
        }

        public string ShortenUUID(string uuid)
        {
            using (SHA256 sha256 = SHA256.Create()) // Create a new instance of SHA256
            {
                byte[] hashBytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(uuid));
                string base64String = Convert.ToBase64String(hashBytes); // Convert to Base64 string

                // Filter to include only letters and numbers
                StringBuilder filteredString = new StringBuilder();
                foreach (char c in base64String)
                {
                    // A 32-byte SHA-256 hash gives 44 Base64 characters, one of them '=' padding;
                    // dropping '+', '/' and '=' usually leaves far more than 12, and Min guards
                    // the length cap.
                    if (char.IsLetterOrDigit(c))
                    {
                        filteredString.Append(c);
                    }
                }

                // Ensure there are enough characters; minimum length check
                return filteredString.ToString().Substring(0, Math.Min(12, filteredString.Length)).ToUpper();
            }
        }

    }

}
