using System;

namespace BelmeTor
{
    /// <summary>
    /// Encrypts the backup and evacuation passwords that ExportImport_Backup and
    /// ExportImport_Evacuation send to the connector service, and decrypts those it reads back.
    /// Not written yet: the backup and evacuation jobs are the Data-Source Manager window issue's.
    /// </summary>
    public static class encrypt_decrypt
    {
        public static string Encrypt(string text)
        {
            throw new NotImplementedException("encrypt_decrypt.Encrypt");
        }

        public static string Decrypt(string text)
        {
            throw new NotImplementedException("encrypt_decrypt.Decrypt");
        }
    }
}
