using System;
using System.IO;
using System.Security.Cryptography;

namespace Core.Security {
    /// <summary>
    /// Works with RSA keys stored in a named CSP key container.
    /// </summary>
    public class RSACryptoProvider {
        // Generate a public/private key pair.  
        public static void GenKey_SaveInContainer(string ContainerName) {
            // Creating the provider with a container name creates and persists a 2048-bit key pair
            // there if the container has none.
            CspParameters cspParams = new CspParameters();
            // Specify the key container name.  
            cspParams.KeyContainerName = ContainerName;

            // Create a new instance of RSACryptoServiceProvider. Pass  
            // the CspParameters class to use the key container.  
            RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(2048, cspParams);
        }

        /// <summary>
        /// Opens the named container, creating its key if needed, and returns base64 of the public
        /// key as a DER SEQUENCE of two INTEGERs, the modulus and the exponent.
        /// </summary>
        public static string GetPublicKeyFromContainer(string ContainerName) {
            CspParameters cspParams = new CspParameters();
            // Specify the key container name.  
            cspParams.KeyContainerName = ContainerName;

            // Create a new instance of RSACryptoServiceProvider. Pass  
            // the CspParameters class to use the key container.  
            RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(2048, cspParams);

            // Exports only the public parameters; the private fields come back null.
            RSAParameters rsaParams = rsaKey.ExportParameters(includePrivateParameters: false);
            rsaKey.Dispose();
            string publicKeyString = null;

            // Write the encoded public key  
            using (MemoryStream stream = new MemoryStream()) {
                BinaryWriter writer = new BinaryWriter(stream);
                // The SEQUENCE length has to come before its content, so the integers are written
                // to an inner stream first and then measured.
                writer.Write((byte)0x30); // SEQUENCE  
                using (MemoryStream innerStream = new MemoryStream()) {
                    BinaryWriter innerWriter = new BinaryWriter(innerStream);
                    EncodeIntegerBigEndian(innerWriter, rsaParams.Modulus);
                    EncodeIntegerBigEndian(innerWriter, rsaParams.Exponent);

                    int length = (int)innerStream.Length;
                    EncodeLength(writer, length);
                    // GetBuffer can be longer than the data, so only the real length is copied to
                    // avoid trailing zero bytes.
                    writer.Write(innerStream.GetBuffer(), 0, length);
                }

                // Uses stream.Length for the same reason, so the unused buffer tail is not
                // encoded.
                publicKeyString = Convert.ToBase64String(stream.GetBuffer(), 0, (int)stream.Length);
            }

            return publicKeyString;

        }

        /// <summary>
        /// DER length: values under 128 take one byte. Larger values take 0x80|n, then n big-endian
        /// bytes, so 300 (0x012C) is written as 82 01 2C.
        /// </summary>
        private static void EncodeLength(BinaryWriter stream, int length) {
            if (length < 0)
                throw new ArgumentOutOfRangeException("length", "Length must be non-negative");
            if (length < 0x80) {
                // Short form
                stream.Write((byte)length);
            } else {
                // Long form
                int temp = length;
                // Counts the significant bytes of length. For example, 129 needs 1 byte and is
                // written as 81 81.
                int bytesRequired = 0;
                while (temp > 0) {
                    temp >>= 8;
                    bytesRequired++;
                }
                stream.Write((byte)(bytesRequired | 0x80));
                for (int i = bytesRequired - 1; i >= 0; i--) {
                    stream.Write((byte)(length >> (8 * i) & 0xff));
                }
            }
        }

        /// <summary>
        /// Writes a DER INTEGER with leading zero bytes removed. An empty or all-zero value becomes
        /// a single 0 byte.
        /// </summary>
        private static void EncodeIntegerBigEndian(BinaryWriter stream, byte[] value, bool forceUnsigned = true) {
            stream.Write((byte)0x02); // INTEGER  
            int prefixZeros = 0;
            for (int i = 0; i < value.Length; i++) {
                if (value[i] != 0) break;
                prefixZeros++;
            }
            if (value.Length - prefixZeros == 0) {
                EncodeLength(stream, 1);
                stream.Write((byte)0);
            } else {
                // A top byte above 0x7F would read as negative, so a 0x00 is added first. A
                // 128-byte value starting 0xC3 gets length 129.
                if (forceUnsigned && value[prefixZeros] > 0x7f) {


                    // Add a prefix zero to force unsigned if the MSB is 1  
                    EncodeLength(stream, value.Length - prefixZeros + 1);
                    stream.Write((byte)0);
                } else {
                    EncodeLength(stream, value.Length - prefixZeros);
                }
                for (int i = prefixZeros; i < value.Length; i++) {
                    stream.Write(value[i]);
                }
            }

        }

        /// <summary>
        /// Setting PersistKeyInCsp to false before Clear removes the key from the container.
        /// Creating the provider first adds a key if the container is empty.
        /// </summary>
        public static void DeleteKeyFromContainer(string ContainerName) {

            CspParameters cspParams = new CspParameters();


            // Specify the key container name.  

            cspParams.KeyContainerName = ContainerName;


            // Create a new instance of RSACryptoServiceProvider. Pass  

            // the CspParameters class to use the key container.  

            RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(2048, cspParams);


            // Delete the key entry in the container.  

            rsaKey.PersistKeyInCsp = false;


            // Call Clear to release resources and delete the key from the container.  

            rsaKey.Clear();

        }




    }
}
