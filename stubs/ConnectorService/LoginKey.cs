// Stand-in for the platform web app's private key: the Data-Source Manager window and its purge dialog send the
// login password encrypted (RSA, PKCS#1 v1.5, Base64) with the platform's certificate (Settings.CertFilePath),
// and the web app reads it with this key, loaded from a PKCS#12 file (--login-key FILE). A password that is no
// such cipher is read as it is (the program's own login screen sends it plain).
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ConnectorService
{
    public static class LoginKey
    {
        public static RSA Key;

        public static void Load(string pkcs12File)
        {
            Key = (RSA)new X509Certificate2(pkcs12File, "", X509KeyStorageFlags.Exportable).PrivateKey;
        }

        public static string Password(string sent)
        {
            if (Key == null || string.IsNullOrEmpty(sent))
                return sent;
            try
            {
                return Encoding.UTF8.GetString(Key.Decrypt(Convert.FromBase64String(sent), RSAEncryptionPadding.Pkcs1));
            }
            catch (FormatException)
            {
                return sent;
            }
            catch (CryptographicException)
            {
                return sent;
            }
        }
    }
}
