/*
 * Crypto helpers. AesCryptoProvider returns a freshly generated random AES key as base64.
 * SHA256CryptoProvider hashes a text input prefixed by a text key and returns the digest as text,
 * so callers can compare values computed from the same input and key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Core.Security {
    public class AesCryptoProvider {
        public static string GetKey() {
            AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();
            aesProvider.GenerateKey();
            return Convert.ToBase64String(aesProvider.Key);
        }

        public static void Decrypt(byte[] key, byte[] iv) {
            var aes = new AesCryptoServiceProvider();

            //decrypt 
            var decryptor = aes.CreateDecryptor(key, iv);
        }
    }
    public class SHA256CryptoProvider {
        public static string ComputeHash(string input, string key) {
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);

            // Key bytes come first, then input bytes, both as UTF-8. Swapping the two strings
            // changes the digest.
            byte[] inputWithKeyBytes = new byte[keyBytes.Length + inputBytes.Length];
            keyBytes.CopyTo(inputWithKeyBytes, 0);
            inputBytes.CopyTo(inputWithKeyBytes, keyBytes.Length);

            SHA256 managed = SHA256.Create();
            var messageHash = managed.ComputeHash(inputWithKeyBytes);
            // The 32-byte digest becomes 95 characters: uppercase hex pairs joined by dashes, as
            // in "3A-0F-…".
            return BitConverter.ToString(messageHash);
        }
    }
}
