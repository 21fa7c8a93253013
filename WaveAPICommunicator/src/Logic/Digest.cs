/*
 * Turns a server's nonce and realm plus a user's credentials into a Base64 token, chaining three
 * MD5 hex hashes in the style of HTTP digest authentication. Calculate builds the strings, and
 * GetMd5Hex hashes each of them.
 */
using Polly;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Wave_API_Communicator.Models;

namespace Wave_API_Communicator.Logic
{
    internal class Digest
    {
        public static string Calculate(NonceRealm nonceRealm, string userName, string password, string url = "")
        {
            string nonce = nonceRealm.reply.nonce;
            string realm = nonceRealm.reply.realm;

            string hash1 = GetMd5Hex(userName + ":" + realm + ":" + password);
            // The second hash is over the fixed text "GET:", so it is the same on every call.
            string hash2 = GetMd5Hex("GET:");

            string response = GetMd5Hex(hash1 + ":" + nonce + ":" + hash2);

            // The token is "user:nonce:response" encoded as UTF-8 and then Base64, with response
            // being the 32-character hex hash computed above.
            return System.Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + nonce + ":" + response));
        }

        public static string GetMd5Hex(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            byte[] hash = MD5.Create().ComputeHash(bytes);

            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, so a 16-byte MD5 hash becomes
                // a 32-character string.
                sBuilder.Append(hash[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }
    }
}
