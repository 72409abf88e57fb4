/*
 * Turns strings into Base64 text. GetHash encodes the SHA-256 digest of the UTF-8 bytes, and
 * Base64Encode encodes the bytes themselves, so only Base64Encode's output can be decoded back.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Core.Util
{
    public class HashHelper
    {
        /// <summary>
        /// The 32-byte digest always gives 44 characters ending in one "=", whatever the input
        /// length.
        /// </summary>
        public static string GetHash(string input)
        {
            //Prepare
            using (var sha = new SHA256CryptoServiceProvider())
            {
                //Change string to byte[]
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);

                //Process
                byte[] hashedBytes = sha.ComputeHash(inputBytes);

                //Return string
                return Convert.ToBase64String(hashedBytes);
            }
        }

        /// <summary>
        /// For "hi" this returns "aGk=".
        /// </summary>
        public static string Base64Encode(string plaintext)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plaintext);
            return Convert.ToBase64String(plainTextBytes);
        }
    }
}
