using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.OpenSsl;

namespace DalleNix
{
    static class Common
    {
        /// <summary>A value under HKLM (else HKCU) as text; "" when it is missing, as DalleNix.GetRegistryValue.</summary>
        public static string GetRegistryValue(string registryKey, string regValue)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey) ?? Registry.CurrentUser.OpenSubKey(registryKey))
                return key?.GetValue(regValue)?.ToString() ?? "";
        }

        /// <summary>
        /// Decrypts what the setup encrypted with the certificate's public key (base64, PKCS#1 v1.5),
        /// with the matching private key: rsa.key (PEM) in the web server folder.
        /// </summary>
        public static string DecryptUsingPrivateKey(string data)
        {
            using (StreamReader reader = File.OpenText(DalleNix.IAWEBSERVERPATH + @"\rsa.key"))
            {
                object pem = new PemReader(reader).ReadObject();
                Pkcs1Encoding rsa = new Pkcs1Encoding(new RsaEngine());
                rsa.Init(false, pem is AsymmetricCipherKeyPair pair ? pair.Private : (AsymmetricKeyParameter)pem);
                byte[] cipher = Convert.FromBase64String(data);
                return Encoding.UTF8.GetString(rsa.ProcessBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
