using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.ComponentModel;

namespace Ixritra.PM.Security
{
    /// <summary>
    /// This class can be used to encrypt strings at the Pension Manager Web Service 
    /// level to add a level of obfuscated security. It should not be used outside 
    /// of the Pension Manager Web Service.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class EncryptVersion1
    {
        #region Constants
        /// <summary>
        /// AES always works on 16-byte blocks, and its initialization vector has the same length.
        /// The merged layout interleaves exactly this many bytes of ciphertext with this many bytes
        /// of vector.
        /// </summary>
        const int AesBlockLength = 16; // Length of data used for block encryption by the AES encryption algorithm.
        #endregion

        #region Private Attributes
        // This is being kept as version 1 to support existing encrypted values
        private static readonly byte[] AesKey = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        #endregion

        #region public static string Decrypt(string encryptedString)
        /// <summary>
        /// Given an encrypted string, return the unencrypted string.
        /// </summary>
        /// <param name="encryptedString"></param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string Decrypt(string encryptedString)
        {
            // Null and empty strings come back unchanged, before any Base64 or length check. This
            // keeps blank stored values blank when they are read.
            if (String.IsNullOrEmpty(encryptedString))      // Signed value fails deseiralization when null. Need to detect null and bypass encryption.
            {
                return encryptedString;
            }

            string decryptedString;
            using (RijndaelManaged rijndael = new RijndaelManaged())
            {
                rijndael.Clear();
                decryptedString = DecryptAES(encryptedString);
            }
      
            return decryptedString;
        }
        #endregion

       #region private static string DecryptAES(string base64EncodedEncryptedString)
        /// <summary>
        /// Given an encrypted string, return the unencrypted string.
        /// </summary>
        /// <param name="base64EncodedEncryptedString"></param>
        /// <returns></returns>
        private static string DecryptAES(string base64EncodedEncryptedString)
        {
            // Input that is not valid Base64 throws FormatException here, before the length check
            // in ExtractInitializationVector.
            byte[] encryptedData = Convert.FromBase64String(base64EncodedEncryptedString);
            byte[] initializationVector;
            byte[] initializedEncryptedData;
            // This throws ArgumentException when the decoded data is shorter than 32 bytes, which
            // is one ciphertext block plus the vector.
            ExtractInitializationVector(encryptedData, out initializedEncryptedData, out initializationVector);

		    // Neither mode nor padding is set, so the algorithm defaults apply on both sides (CBC
		    // and PKCS7). A value written with other settings will not decrypt.
		    byte[] unencryptedData = EncryptDecryptAES(initializedEncryptedData, AesKey, initializationVector, EncryptMode.Decrypt);
            UTF8Encoding utf8Encoder = new UTF8Encoding();
            // A default UTF8Encoding does not throw on invalid byte sequences. It replaces them,
            // so bytes that do not form valid UTF-8 give altered text rather than an exception.
            string unencryptedString = utf8Encoder.GetString(unencryptedData);

            return unencryptedString;
        }
        #endregion

        #region  private static string Encrypt(string unencryptedText)
        /// <summary>
        /// Given an unencrypted string, return an encrypted string.
        /// </summary>
        /// <param name="unencryptedText"></param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        private static string Encrypt(string unencryptedText)
        {
            // Blank input is returned as is, matching Decrypt, so blanks stay blank in both
            // directions.
            if (String.IsNullOrEmpty(unencryptedText))      // Bypass blank values.
            {
                return unencryptedText;
            }

            string encryptedString;
            using (RijndaelManaged rijndael = new RijndaelManaged())
            {
                // Only the vector is taken from this instance. A fresh random 16-byte vector on
                // each call makes the same text encrypt to different output each time.
                byte[] initializationVector = rijndael.IV; // RijndaelManaged generates a random vector for each instance whether it is needed or not.
                encryptedString = EncryptAES(unencryptedText, EncryptVersion1.AesKey, initializationVector);
            }

            return encryptedString;
        }
        #endregion

        #region private static string EncryptAES(string unencryptedString, byte[] key, byte[] initializationVector)
        /// <summary>
        /// Encrypts a string with AES and merges the initialization vector into the result.
        /// </summary>
        /// <param name="unencryptedString"></param>
        /// <param name="key"></param>
        /// <param name="initializationVector"></param>
        /// <returns></returns>
        private static string EncryptAES(string unencryptedString, byte[] key, byte[] initializationVector)
        {
            UTF8Encoding utf8Encoder = new UTF8Encoding();
            byte[] unencryptedData = utf8Encoder.GetBytes(unencryptedString);
            // With padding, the ciphertext is always a whole number of 16-byte blocks and never
            // less than one. This keeps the minimum length check in MergeInitializationVector
            // satisfied.
            byte[] encryptedData = EncryptDecryptAES(unencryptedData, key, initializationVector, EncryptMode.Encrypt);

            // The decryption routine requires both the encrypted data and the initialization vector.
            encryptedData = MergeInitializationVector(encryptedData, initializationVector);
            // Example: 5 bytes of text pad to 16 bytes of ciphertext. Merging the 16-byte vector
            // gives 32 bytes, which Base64 turns into 44 characters.
            string encryptedString = Convert.ToBase64String(encryptedData);

	        return encryptedString;
        }
        #endregion

		#region private static void ExtractInitializationVector(byte[] encryptedDataWithInitializationVector, out byte[] encryptedData, out byte[] initializationVector)
        /// <summary>
        /// Separates the initialization vector from the encrypted data.
        /// </summary>
        /// <param name="encryptedDataWithInitializationVector"></param>
        /// <param name="encryptedData"></param>
        /// <param name="initializationVector"></param>
        private static void ExtractInitializationVector(byte[] encryptedDataWithInitializationVector, out byte[] encryptedData, out byte[] initializationVector)
        {
            if (encryptedDataWithInitializationVector == null)
            {
                throw new ArgumentNullException("encryptedDataWithInitializationVector");
            }

            // Even the shortest valid value holds one padded block plus the vector, which is 2 x
            // 16 = 32 bytes. Anything shorter cannot have come from EncryptAES.
            if (encryptedDataWithInitializationVector.Length < (EncryptVersion1.AesBlockLength * 2))
            {
                throw new ArgumentException("The data does not appear to be valid as it is not at least twice the AES block length.");
            }

            initializationVector = new byte[EncryptVersion1.AesBlockLength];
            // The ciphertext is the total minus the vector. For example, 48 merged bytes give 32
            // bytes of ciphertext.
            encryptedData = new byte[(encryptedDataWithInitializationVector.Length - initializationVector.Length)];

            // The interleaved bytes must be unpacked to the AES block length.
            int targetIndex = 0;
            // The first 32 bytes alternate ciphertext and vector. Even indexes go to the
            // ciphertext and odd indexes to the vector, so this must stay the exact mirror of
            // MergeInitializationVector.
            for (int index = 0; index < (EncryptVersion1.AesBlockLength * 2); index += 2)
            {
                encryptedData[targetIndex] = encryptedDataWithInitializationVector[index];
                initializationVector[targetIndex] = encryptedDataWithInitializationVector[index + 1];
                targetIndex++;
            }

            // The remaining bytes are just copied from the encoded with the initialization vector to the encrypted data
            targetIndex = EncryptVersion1.AesBlockLength;
            // Bytes from index 32 onward are the ciphertext blocks after the first. They are
            // copied unchanged to position 16 onward.
            for (int sourceIndex = (EncryptVersion1.AesBlockLength * 2); sourceIndex < encryptedDataWithInitializationVector.Length; sourceIndex++)
            {
                encryptedData[targetIndex] = encryptedDataWithInitializationVector[sourceIndex];
                targetIndex++;
            }
        }
		#endregion 

        #region private static byte[] EncryptDecryptAES(byte[] inputData, byte[] key, byte[] initializationVector, EncryptMode encryptMode)
        /// <summary>
        /// Encrypts or decrypts the input data with AES, depending on the encryptMode parameter.
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="key"></param>
        /// <param name="initializationVector"></param>
        /// <param name="encryptMode"></param>
        /// <returns></returns>
        private static byte[] EncryptDecryptAES(byte[] inputData, byte[] key, byte[] initializationVector, EncryptMode encryptMode)
        {
            //
            // Fill string stream with binary key & initial vector.
            //
            using (Rijndael cypher = Rijndael.Create())
            {
                // The key must be a valid AES length and the vector must be 16 bytes. Otherwise
                // these setters throw CryptographicException.
                cypher.Key = key;
                cypher.IV = initializationVector;

                //
                // Using cypher object, perform encryption or decryption.
                //
                ICryptoTransform transform = null;
                if (encryptMode == EncryptMode.Encrypt)
                {
                    transform = cypher.CreateEncryptor();
                }
                else
                {
                    transform = cypher.CreateDecryptor();
                }

                byte[] outputData;
                using (transform)
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        using (CryptoStream cryptStream = new CryptoStream(memStream, transform, CryptoStreamMode.Write))
                        {
                            //
                            // Write the input data to the memory stream of binary.
                            //
                            cryptStream.Write(inputData, 0, inputData.Length);
                            // Close flushes the final block, which adds padding on encrypt and
                            // checks and strips it on decrypt. A wrong key or corrupted data
                            // usually throws CryptographicException here. Reading memStream before
                            // this point would miss the last block, and ToArray still works on the
                            // closed MemoryStream.
                            cryptStream.Close();

                            //
                            // Copy the memory stream values to output byte array.
                            //
                            outputData = memStream.ToArray();
                            return outputData;
                        }
                    }
                }
            }
        }
        #endregion

        #region private static byte[] MergeInitializationVector(byte[] encryptedData, byte[] initializationVector)
        /// <summary>
        /// Merges the initialization vector inline with the encrypted data. It is required by the encryption
        /// method that the initialization vector be passed back in order to perform decryption of the data.
        /// As a general good practice, that is is merged into the actual encrypted data and once the data is
        /// decrypted, the initialization vector can be thrown away. Under no circumstances do we want to let
        /// the invoking user make an decision on how decrypt occurs.
        /// </summary>
        /// <param name="encryptedData"></param>
        /// <param name="initializationVector"></param>
        /// <returns></returns>
        private static byte[] MergeInitializationVector(byte[] encryptedData, byte[] initializationVector)
        {
            if (encryptedData == null)
            {
                throw new ArgumentNullException("encryptedData");
            }

            if (initializationVector == null)
            {
                throw new ArgumentNullException("initializationVector");
            }

            // The interleave reads exactly AesBlockLength bytes of the vector, so any other vector
            // length is rejected.
            if (initializationVector.Length != AesBlockLength)
            {
                throw new ArgumentException("Initialization vectors must be the same as the AES block length.");
            }

            // The first loop reads 16 ciphertext bytes, so a shorter array would index out of
            // range.
            if (encryptedData.Length < initializationVector.Length)
            {
                throw new ArgumentException("The minimum length of a set of properly encoded bytes should be no smaller than the initialization vector.", "encryptedData");
            }

            // The interleaved merging will be twice the AES block length.
            byte[] newEncryptedData = new byte[(encryptedData.Length + initializationVector.Length)];

            // Interleave the bytes from the initialization vector with the encrypted data.
            int index;
            // Example layout: ciphertext c0..c15 and vector v0..v15 become c0 v0 c1 v1 ... c15
            // v15, followed by c16 onward unchanged.
            for (index = 0; index < EncryptVersion1.AesBlockLength; index++)
            {
                newEncryptedData[index * 2] = encryptedData[index];
                newEncryptedData[index * 2 + 1] = initializationVector[index];
            }

            // Start copying at the end of the combined AES block (AES block + vector)
            int targetIndex = EncryptVersion1.AesBlockLength * 2;
            
            // The remaining bytes are just copied into the buffer.
            for (int sourceIndex = EncryptVersion1.AesBlockLength; sourceIndex < encryptedData.Length; sourceIndex++)
            {
                newEncryptedData[targetIndex] = encryptedData[sourceIndex];
                targetIndex++;
            }

            return newEncryptedData;
        }
		#endregion

        #region private enum EncryptMode
        /// <summary>
        /// Internal routine for consolidation of encryption and decryption code.
        /// </summary>
        private enum EncryptMode
        {
            /// <summary>
            /// These values only choose between encryptor and decryptor. They are never stored.
            /// </summary>
            Encrypt = 0,
            Decrypt
        }
        #endregion
    }
}
