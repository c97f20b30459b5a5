using System;
using System.Security.Cryptography;
using System.Text;

namespace BelmeTor
{
    /// <summary>
    /// Encrypts the backup and evacuation passwords that ExportImport_Backup and
    /// ExportImport_Evacuation send to the connector service, and decrypts those it reads back:
    /// the machine's data protection (the service on the same machine can unprotect them), as Base64.
    /// </summary>
    public static class encrypt_decrypt
    {
        public static string Encrypt(string text)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.LocalMachine));
        }

        public static string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.LocalMachine));
        }
    }
}
