/*
 * Tests the crypto helpers. An RSA key is kept in a named container, and its Base64 public key is
 * parsed as DER and compared with the parameters the CSP exports. Other tests cover the AES key
 * size, Decrypt's size check and the fixed outputs of the hashing helpers. DerIntegers and
 * DerLength share a position that each read moves forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Core.Security;
using Core.Util;
using Xunit;

namespace Core.Tests
{
    public class SecurityTests
    {
        private const string AbcHex = "BA-78-16-BF-8F-01-CF-EA-41-41-40-DE-5D-AE-22-23-B0-03-61-A3-96-17-7A-9C-B4-10-FF-61-F2-00-15-AD";

        /// <summary>
        /// Below 0x80 the byte is the length itself; otherwise its low seven bits count the
        /// big-endian bytes that follow, so 0x82 0x01 0x0A gives 266.
        /// </summary>
        private static int DerLength(byte[] der, ref int position)
        {
            int first = der[position++];
            if (first < 0x80) return first;
            int length = 0;
            for (int i = 0; i < (first & 0x7f); i++) length = length * 256 + der[position++];
            return length;
        }

        /// <summary>
        /// The INTEGERs of a DER SEQUENCE that fills the whole buffer.
        /// </summary>
        private static List<byte[]> DerIntegers(byte[] der)
        {
            int position = 0;
            Assert.Equal(0x30, der[position++]);
            int sequence = DerLength(der, ref position);
            // The sequence must end exactly at the end of the buffer.
            Assert.Equal(der.Length - position, sequence);
            var integers = new List<byte[]>();
            while (position < der.Length)
            {
                Assert.Equal(0x02, der[position++]);
                int length = DerLength(der, ref position);
                // Content bytes are copied as stored, including any leading zero.
                integers.Add(der.Skip(position).Take(length).ToArray());
                position += length;
            }
            return integers;
        }

        [Fact]
        public void RsaContainerKeysAreKeptExportedAndDeleted()
        {
            // A fresh container name keeps the test from picking up an existing key.
            var container = "core-tests-" + Guid.NewGuid().ToString("N");
            RSACryptoProvider.GenKey_SaveInContainer(container);
            var first = RSACryptoProvider.GetPublicKeyFromContainer(container);
            // A second read returns the same key, so the key persists in the container.
            Assert.Equal(first, RSACryptoProvider.GetPublicKeyFromContainer(container));

            // The public key alone: the modulus of a 2048-bit key and the exponent.
            var integers = DerIntegers(Convert.FromBase64String(first));
            var key = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = container }).ExportParameters(false);
            Assert.Equal(2, integers.Count);
            Assert.Equal(256, key.Modulus.Length);
            // 256 bytes is 2048 bits; a DER INTEGER is signed, so a modulus with its top bit set
            // carries a leading zero byte, which is skipped here.
            Assert.Equal(key.Modulus, integers[0].SkipWhile(b => b == 0));
            Assert.Equal(key.Exponent, integers[1]);

            RSACryptoProvider.DeleteKeyFromContainer(container);
            // Reading after deletion yields a different key, and the second delete removes that
            // one too.
            Assert.NotEqual(first, RSACryptoProvider.GetPublicKeyFromContainer(container));
            RSACryptoProvider.DeleteKeyFromContainer(container);
        }

        [Fact]
        public void AesKeysAre256BitsAndDecryptRefusesOtherSizes()
        {
            Assert.Equal(32, Convert.FromBase64String(AesCryptoProvider.GetKey()).Length);
            AesCryptoProvider.Decrypt(new byte[32], new byte[16]);
            // Decrypt accepts a 32-byte first argument but throws for one of 10 bytes.
            Assert.ThrowsAny<CryptographicException>(() => AesCryptoProvider.Decrypt(new byte[10], new byte[16]));
        }

        [Fact]
        public void HashesAreSha256OfTheKeyThenTheInput()
        {
            // Both calls must give the same hyphenated hex digest, so the second argument is
            // hashed ahead of the first: "ab" + "c" and "" + "abc".
            Assert.Equal(AbcHex, SHA256CryptoProvider.ComputeHash("c", "ab"));
            Assert.Equal(AbcHex, SHA256CryptoProvider.ComputeHash("abc", ""));
            Assert.Equal("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=", HashHelper.GetHash("abc"));
            Assert.Equal("YWJj", HashHelper.Base64Encode("abc"));
            Assert.Equal("68-E5-E6-86-C1-09-4A-9E-76-76-AB-C9-8C-27-3A-B8-B1-62-B2-0D-8D-4B-13-8C-77-28-2F-BD-BA-EC-D5-3A", IntercomHelper.GetUserHash("user@example.com"));
        }
    }
}
