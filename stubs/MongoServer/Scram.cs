// Stands in for a MongoDB server: the server side of a SCRAM-SHA-1 / SCRAM-SHA-256 login (RFC 5802, RFC 7677),
// checking the client's proof against the password of a user the server was given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MongoServer
{
    class Scram
    {
        const int Iterations = 4096;
        readonly bool sha256;
        string password, clientFirstBare, serverFirst, nonce;
        byte[] salt;

        public Scram(string mechanism)
        {
            sha256 = mechanism == "SCRAM-SHA-256";
        }

        public string User { get; private set; }
        public bool Done { get; private set; }

        public static bool Supports(string mechanism) => mechanism == "SCRAM-SHA-1" || mechanism == "SCRAM-SHA-256";

        /// <summary>client-first-message ("n,,n=user,r=nonce") to server-first-message.</summary>
        public string Start(string clientFirst, IDictionary<string, string> users)
        {
            int header = clientFirst.IndexOf(",,", StringComparison.Ordinal);
            if (header < 0) throw Failed();
            clientFirstBare = clientFirst.Substring(header + 2);
            var fields = Fields(clientFirstBare);
            if (!fields.ContainsKey("n") || !fields.ContainsKey("r")) throw Failed();
            User = fields["n"].Replace("=2C", ",").Replace("=3D", "=");
            if (!users.TryGetValue(User, out password)) throw Failed();
            var random = new byte[24];
            salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) { rng.GetBytes(random); rng.GetBytes(salt); }
            nonce = fields["r"] + Convert.ToBase64String(random);
            serverFirst = "r=" + nonce + ",s=" + Convert.ToBase64String(salt) + ",i=" + Iterations;
            return serverFirst;
        }

        /// <summary>client-final-message ("c=biws,r=nonce,p=proof") to server-final-message ("v=signature").</summary>
        public string Finish(string clientFinal)
        {
            var fields = Fields(clientFinal);
            int proofAt = clientFinal.LastIndexOf(",p=", StringComparison.Ordinal);
            if (proofAt < 0 || !fields.ContainsKey("r") || fields["r"] != nonce) throw Failed();
            string authMessage = clientFirstBare + "," + serverFirst + "," + clientFinal.Substring(0, proofAt);
            byte[] salted = Hi(Normalize(password), salt);
            byte[] clientKey = Hmac(salted, "Client Key");
            byte[] storedKey = Hash(clientKey);
            byte[] clientSignature = Hmac(storedKey, authMessage);
            byte[] proof = Convert.FromBase64String(fields["p"]);
            if (proof.Length != clientSignature.Length) throw Failed();
            byte[] recoveredKey = proof.Select((b, i) => (byte)(b ^ clientSignature[i])).ToArray();
            if (!Hash(recoveredKey).SequenceEqual(storedKey)) throw Failed();
            Done = true;
            return "v=" + Convert.ToBase64String(Hmac(Hmac(salted, "Server Key"), authMessage));
        }

        static CommandException Failed() => new CommandException(18, "AuthenticationFailed", "Authentication failed.");

        static Dictionary<string, string> Fields(string message)
        {
            var fields = new Dictionary<string, string>();
            foreach (string part in message.Split(','))
                if (part.Length >= 2 && part[1] == '=') fields[part.Substring(0, 1)] = part.Substring(2);
            return fields;
        }

        // SCRAM-SHA-1 hashes MongoDB's "user:mongo:password" digest; SCRAM-SHA-256 uses the password itself.
        string Normalize(string pw)
        {
            if (sha256) return pw;
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(User + ":mongo:" + pw)).Select(b => b.ToString("x2")));
        }

        HMAC NewHmac(byte[] key) => sha256 ? (HMAC)new HMACSHA256(key) : new HMACSHA1(key);

        byte[] Hmac(byte[] key, string text)
        {
            using (var hmac = NewHmac(key)) return hmac.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        byte[] Hash(byte[] data)
        {
            using (HashAlgorithm h = sha256 ? (HashAlgorithm)SHA256.Create() : SHA1.Create()) return h.ComputeHash(data);
        }

        // PBKDF2 with the mechanism's HMAC, one block.
        byte[] Hi(string pw, byte[] saltBytes)
        {
            using (var hmac = NewHmac(Encoding.UTF8.GetBytes(pw)))
            {
                byte[] u = hmac.ComputeHash(saltBytes.Concat(new byte[] { 0, 0, 0, 1 }).ToArray());
                byte[] result = (byte[])u.Clone();
                for (int i = 1; i < Iterations; i++)
                {
                    u = hmac.ComputeHash(u);
                    for (int j = 0; j < result.Length; j++) result[j] ^= u[j];
                }
                return result;
            }
        }
    }
}
