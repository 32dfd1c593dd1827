/*
 * Hashes a string with SHA-512 and returns the digest as lowercase hex, optionally appending a
 * salt first. The salt is a new GUID string created once per process, so salted hashes of the same
 * input match only within one run.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DotCommon.Encryption
{
    public static class EncryptionExtensions
    {
        private static readonly string Salt = Guid.NewGuid().ToString();

        public static string GetHash(this string input)
        {
            return GetHash(input, true);
        }

        public static string GetHash(this string input, bool withSalt)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            string salt = withSalt ? Salt : string.Empty;
            // UTF-8 keeps non-ASCII characters distinct and gives ASCII text the same bytes as ASCII.
            byte[] data = Encoding.UTF8.GetBytes(input + salt);
            SHA512Managed shaM = new SHA512Managed();
            data = shaM.ComputeHash(data);

            StringBuilder sb = new StringBuilder();
            foreach (var b in data)
            {
                // Each byte becomes two lowercase hex digits, so the 64-byte digest yields a
                // 128-character string.
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
