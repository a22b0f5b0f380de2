using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;

namespace Ixritra.PM.Security
{
    /// <summary>
    /// This class can be used to encrypt strings at the Pension Manager Web Service 
    /// level to add a level of obfuscated security. It should not be used outside 
    /// of the Pension Manager Web Service.
    /// 
    /// Version records whatever algorithm was used at encrypt time and is 
    /// known at decyrpt time.
    /// 
    /// Fields marked with  FieldChangeNotes should not be modified.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class EncryptVersion2
    {
        #region   FieldChangeNotes#
        //
        // Please note that changes to these fields (type or value) will cause existing 
        // encrypted values to fail at decrypt time. 
        //
        // This version is currently in use.
        //
        private static readonly byte[] AesKey = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        //
        // This key is used whenever the TripleDES encryption type is selected at encrypt 
        // time or found in the prefix of a value at decrypt time.
        //
        private static readonly byte[] TripleDesKey = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
        //
        // This current cryptographic method is being used to encrypt all values fed to this 
        // class and then take a prefix value that is extracted at decrypt time. This can be 
        // modified at any time but is used for tracking which encryption key should be used 
        // at decrypt time.
        //
        private static readonly EncryptionType EncryptType = EncryptionType.AES;
        //
        // These fields are used for converting numbers stored in 8 characters back and forth. 
        // They can not be modified because this class depends on it.
        //
        private const int EncodedNumberLength = 8;
        /// <summary>
        /// EncodeNumber assigns a new instance on every call, and GetBitCharacter reads it. It
        /// stays null until the first Encrypt.
        /// </summary>
        private static Random random = null;
        /// <summary>
        /// Each list holds letter codes, upper and lower case, filled once by the static
        /// constructor. The On list for a bit holds letters with that bit set, and the Off list
        /// holds letters with it clear.
        /// </summary>
        private static List<int> bit0OnList = new List<int>();
        private static List<int> bit1OnList = new List<int>();
        private static List<int> bit2OnList = new List<int>();
        private static List<int> bit3OnList = new List<int>();
        private static List<int> bit0OffList = new List<int>();
        private static List<int> bit1OffList = new List<int>();
        private static List<int> bit2OffList = new List<int>();
        private static List<int> bit3OffList = new List<int>();
        /// <summary>
        /// This is also the AES vector length, so an AES value interleaves 16 + 16 bytes.
        /// </summary>
        private const int AesBlockLength = 16; // Length of data used for block encryption by the AES encryption algorithm.
        /// <summary>
        /// The TripleDES vector is also 8 bytes, so a TripleDES value interleaves 8 + 8 bytes and
        /// its minimum merged length is 16.
        /// </summary>
        private const int TripleDesBlockLength = 8; // Length of data used for block encryption by the TripleDES encryption algorithm.
        #endregion

        #region static EncryptVersion2()
        /// <summary>
        /// This constructor is used for building the numeric encoding list.
        /// </summary>
        static EncryptVersion2()
        {
            //
            // Build a list of characters for storing the numeric encoding.
            //
            // The overall structure is that the number of bit group is the same (4) and therefore 
            // each character contains one bit of information. We walk the uppercase letters and 
            // their lowercase counterparts and the characters are separated into lists according to 
            // whether the value is a 1 or a 0. These lists are then available to be randomly selected 
            // from.
            //
            int deltaMinusCapital = (int)'a' - (int)'A';

            // 'a' - 'A' is 32, which changes only bit 5. Each lowercase letter therefore has the
            // same low four bits as its capital, and DecodeNumber reads either case alike. Every
            // list ends up with at least 22 codes, so the random pick never sees an empty list.
            for (int capital = (int)'A'; capital <= (int)'Z'; ++capital)
            {
                if ((capital & 1) == 1)
                {
                    bit0OnList.Add(capital);
                    bit0OnList.Add(capital + deltaMinusCapital);
                }
                else
                {
                    bit0OffList.Add(capital);
                    bit0OffList.Add(capital + deltaMinusCapital);
                }

                if ((capital & 2) == 2)
                {
                    bit1OnList.Add(capital);
                    bit1OnList.Add(capital + deltaMinusCapital);
                }
                else
                {
                    bit1OffList.Add(capital);
                    bit1OffList.Add(capital + deltaMinusCapital);
                }

                if ((capital & 4) == 4)
                {
                    bit2OnList.Add(capital);
                    bit2OnList.Add(capital + deltaMinusCapital);
                }
                else
                {
                    bit2OffList.Add(capital);
                    bit2OffList.Add(capital + deltaMinusCapital);
                }

                if ((capital & 8) == 8)
                {
                    bit3OnList.Add(capital);
                    bit3OnList.Add(capital + deltaMinusCapital);
                }
                else
                {
                    bit3OffList.Add(capital);
                    bit3OffList.Add(capital + deltaMinusCapital);
                }
            }
        }
        #endregion

        #region public static string Encrypt(string unencryptedString)
        /// <summary>
        /// Given an unencrypted string, return an encrypted string.
        /// </summary>
        /// <param name="unencryptedString">The unencrypted string.</param>
        /// <returns>A Base64 encoded encrypted string.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string Encrypt(string unencryptedString)
        {
            // Blank input is returned without a type prefix, and Decrypt returns blanks unchanged
            // as well.
            if (String.IsNullOrEmpty(unencryptedString))
            {
                return unencryptedString;
            }

            byte[] initializationVector = null;
            byte[] encryptionKey = null;
            int encryptionKeyBlockLength = AesBlockLength;
            // One copy of the setting drives the vector, the key, the cipher and the prefix, so
            // all four agree for this value.
            EncryptionType saveEncryptType = EncryptType;

            //
            // Some of the settings are specific to the encryption method.
            //
            switch (saveEncryptType)
            {
                case EncryptionType.AES:
                    {
                        using (RijndaelManaged rijndael = new RijndaelManaged())
                        {
                            // Only the random 16-byte vector is taken from this instance.
                            initializationVector = rijndael.IV; // RijndaelManaged generates a random vector for each instance whether it is needed or not.
                        }
                        encryptionKey = AesKey;
                        encryptionKeyBlockLength = AesBlockLength;
                    }
                    break;

                case EncryptionType.TripleDES:
                    {
                        using (TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider())
                        {
                            // The TripleDES vector is 8 bytes, which matches TripleDesBlockLength
                            // for the merge below.
                            initializationVector = tripleDES.IV; // TripleDESCryptoServiceProvider generates a random vector for each instance whether it is needed or not.
                        }
                        encryptionKey = TripleDesKey;
                        encryptionKeyBlockLength = TripleDesBlockLength;
                    }
                    break;

                default:
                    {
                        throw new InvalidOperationException("The encryption type called '" + saveEncryptType.ToString() + "' is not supported.");
                    }
            }

            //
            // The encryption method is specified by an enumeration, but the encryption routine wants a Byte array so we have to convert
            // the unencrypted string to Byte array first. A character in an unencryptedString is Unicode, my guess is Rijndael pads multi-byte
            // so single byte encoding would not work.
            //
            UTF8Encoding utf8Encoder = new UTF8Encoding();
            byte[] unencryptedData = utf8Encoder.GetBytes(unencryptedString);
		    // The output is a whole number of blocks, 16 bytes for AES or 8 for TripleDES, and
		    // never less than one block.
		    byte[] encryptedData = EncryptDecrypt(unencryptedData, saveEncryptType, encryptionKey, initializationVector, EncryptMode.Encrypt);

            //
            // The decryption routine requires both the encrypted data AND the initialization vector. Since storing the vector separate from the data is
            // a pain, we simply merge the two and then these are broken apart when required at decrypt time.
            //
            encryptedData = MergeInitializationVector(encryptedData, initializationVector, encryptionKeyBlockLength);
            
            //
            // Now that we have some Byte array, we convert that to a string that happens to be Base64 encoded. This is a convenient way to pass the
            // value around in XML, Oracle, when permanently stored.
            //
            string encryptedString = Convert.ToBase64String(encryptedData);

            //
            // Add an encoded number to the beginning of encrypted string so as to allow tracking the type
            // of encryption without any configuration setting. 
            //
            // This is the string that the above encoded number will be pre-pended to, before being 
            // returned to the caller.
            //
            string encodedNumber = EncodeNumber((int)saveEncryptType);
            // The result is eight letters followed by Base64. Example: 5 bytes under AES give 16 +
            // 16 = 32 bytes, or 44 Base64 characters, for 52 in total. Under TripleDES they give 8
            // + 8 = 16 bytes, or 24 characters, for 32 in total.
            encryptedString = encodedNumber + encryptedString;

            return encryptedString;
        }
        #endregion

        #region public static string Decrypt(string encryptedText)
        /// <summary>
        /// Given an encrypted string, return the unencrypted string.
        /// </summary>
        /// <param name="encryptedText">The encrypted text to decrypt.</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string Decrypt(string encryptedText)
        {
            // Blank text is returned unchanged and has no prefix to read.
            if (String.IsNullOrEmpty(encryptedText))
            {
                return encryptedText;
            }

            //
            // The first bytes of the string will contain an encoded number of exactly the 
            // number of bytes as is set in the EncodedNumberLength constant. This is used to 
            // encode the type of encryption used in the operation.
            //
            string encodedNumberString = encryptedText.Substring(0, EncodedNumberLength);
            // The Substring above throws ArgumentOutOfRangeException for text shorter than eight
            // characters, because there is no length check here. Casting any decoded value from 0
            // to 255 to the enum succeeds, and unknown values throw in the switch below.
            EncryptionType encryptionType = (EncryptionType) DecodeNumber(encodedNumberString);

            //
            // The encoded number was disarded, we must continue decryption on the remainder 
            // of the string.
            //
            encryptedText = encryptedText.Substring(EncodedNumberLength);

            //
            // Now that the encoded number has been peeled off the front of the string, the 
            // decoding can be taken care of.
            //
            byte[] encryptionKey;
            int encryptionKeyBlockLength = 0;
            switch (encryptionType)
            {
                case EncryptionType.AES:
                    {
                        encryptionKey = AesKey;
                        encryptionKeyBlockLength = AesBlockLength;
                    }
                    break;

                case EncryptionType.TripleDES:
                    {
                        encryptionKey = TripleDesKey;
                        encryptionKeyBlockLength = TripleDesBlockLength;
                    }
                    break;

                default:
                    {
                        throw new InvalidOperationException("The encryption type called '" + encryptionType.ToString() + "' is not supported.");
                    }
            }
            
            //
            // The data is encoded as a Base64 string so we must convert back to a Byte array
            // so the decryption algorithm can be applied.
            //
            byte[] encryptedData = Convert.FromBase64String(encryptedText);

            //
            // The encrypted data is stored as an interleaving of the encrypted data and the 
            // initialization vector so we must break the two apart before decryption.
            //
            byte[] initializationVector;
            // The split length comes from the prefix: 16 for AES, 8 for TripleDES. Passing
            // encryptedData both in and out works because the parameter keeps the original array
            // while the out argument is reassigned.
            ExtractInitializationVector(encryptedData, encryptionKeyBlockLength, out encryptedData, out initializationVector);

            //
            // Decrypt the modified encrypted data.
            //
		    byte[] unencryptedData = EncryptDecrypt(encryptedData, encryptionType, encryptionKey, initializationVector, EncryptMode.Decrypt);

            //
            // Now that the decrypted value is allocated as a Byte array, it must be converted to a character string.
            //
            UTF8Encoding utf8Encoder = new UTF8Encoding();
            // A default UTF8Encoding replaces invalid byte sequences instead of throwing.
            string unencryptedString = utf8Encoder.GetString(unencryptedData);

            return unencryptedString;
        }
        #endregion

        #region public static string GetEncryptionMethod(string encryptedText)
        /// <summary>
        /// Given a text string that has been encrypted by this class, return a string representing which
        /// encryption method was used.
        /// 
        /// This was exposed as an API because of the need to test the database to see if any encrypted
        /// value have the correct encryption method. When the application was built, the security standards
        /// specified a certain encryption method but it was changed once the dependancies in another 
        /// project had been removed. This will allow security people to check the encryption method that 
        /// was used to encrypt everyting stored in the database.
        /// </summary>
        public static string GetEncryptionMethod(string encryptedText)
        {
            string encryptionString;

            // Make sure the input string is actually encrypted.
            if ((String.IsNullOrEmpty(encryptedText)) || (encryptedText.Length < EncodedNumberLength))
            {
                // Short or blank text returns "<Invalid>" instead of throwing as Decrypt would.
                // Text of exactly eight characters passes this check.
                return "<Invalid>";
            }

            //
            // The first bytes of the string will contain an encoded number of exactly the 
            // number of bytes as is set in the EncodedNumberLength constant. This is used to 
            // encode the type of encryption used in the operation.
            //
            string encodedNumberString = encryptedText.Substring(0, EncodedNumberLength);
            // Only the eight-character prefix is examined, and the Base64 remainder is never
            // checked. Example: "AAAAAAAA" decodes to 17, which is not a known type, so it reports
            // "<Invalid>".
            EncryptionType encryptionType = (EncryptionType)DecodeNumber(encodedNumberString);

            switch (encryptionType)
            {
                case EncryptionType.AES:
                    {
                        encryptionString = "RijndaelManaged";
                        break;
                    }
                case EncryptionType.TripleDES:
                    {
                        encryptionString = "TripleDESCryptoServiceProvider";
                        break;
                    }
                default:
                    {
                        encryptionString = "<Invalid>";
                    break;
                    }
            }

            return encryptionString;
        }
        #endregion

        #region private static string EncodeNumber(int number)
        /// <summary>
        /// Given an integer, encode it as a string where each of the integer's bits 
        /// are mapped to one of the characters in EncodedNumberLength.
        /// </summary>
        /// <param name="number">An integer to encode</param>
        /// <returns>The encoded string representing the number.</returns>
        private static string EncodeNumber(int number)
        {
            // Each of the bits are represented by one of the characters.
            random = new Random();
            // Characters are written most significant bit first. Character i carries bit 7 - i of
            // number in bit (7 - i) mod 4 of its letter code, and only the low eight bits of
            // number are encoded. Example: AES (0) can come out as "AAABAAAB" and TripleDES (1) as
            // "AAABAAAA", with random case and letter choice.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(GetBitCharacter(number, 128));
            stringBuilder.Append(GetBitCharacter(number, 64));
            stringBuilder.Append(GetBitCharacter(number, 32));
            stringBuilder.Append(GetBitCharacter(number, 16));
            stringBuilder.Append(GetBitCharacter(number, 8));
            stringBuilder.Append(GetBitCharacter(number, 4));
            stringBuilder.Append(GetBitCharacter(number, 2));
            stringBuilder.Append(GetBitCharacter(number, 1));

            return stringBuilder.ToString();
        }
        #endregion

        #region private static int DecodeNumber(string encodedNumberString)
        /// <summary>
        /// Given an encoded number, return the integer that is represents.
        /// </summary>
        /// <param name="encodedNumberString">Letters representing bits of an integer.</param>
        /// <returns>An integer decoded from the input value.</returns>
        /// <remarks>
        /// Each of the characters is mapped back to its bit position and the resulting integer is returned to the caller.
        /// </remarks>
        private static int DecodeNumber(string encodedNumberString)
        {
            // DecodeNumber must be given exactly EncodedNumberLength characters.
            if (encodedNumberString == null)
            {
                throw new ArgumentNullException("encodedNumberString");
            }

            if (encodedNumberString.Length != EncodedNumberLength)
            {
                throw new ArgumentException("The encoded number string is not the correct length.", "encodedNumberString");
            }

            // This reverses EncodeNumber. Positions 0 and 4 read bit 3, positions 1 and 5 read bit
            // 2, positions 2 and 6 read bit 1, and positions 3 and 7 read bit 0. The result is
            // always in the range 0 to 255.
            int encodedNumber = 0;

            if ((encodedNumberString[0] & 8) == 8)
            {
                encodedNumber |= 8;
            }
            if ((encodedNumberString[1] & 4) == 4)
            {
                encodedNumber |= 4;
            }
            if ((encodedNumberString[2] & 2) == 2)
            {
                encodedNumber |= 2;
            }
            if ((encodedNumberString[3] & 1) == 1)
            {
                encodedNumber |= 1;
            }
            // The shift moves the first four decoded bits into the high nibble before the last
            // four are read. Any character is accepted, not only letters; just the one relevant
            // bit of each code is used.
            encodedNumber <<= 4;
            if ((encodedNumberString[4] & 8) == 8)
            {
                encodedNumber |= 8;
            }
            if ((encodedNumberString[5] & 4) == 4)
            {
                encodedNumber |= 4;
            }
            if ((encodedNumberString[6] & 2) == 2)
            {
                encodedNumber |= 2;
            }
            if ((encodedNumberString[7] & 1) == 1)
            {
                encodedNumber |= 1;
            }
            
            return encodedNumber;
        }
        #endregion

        #region private static byte[] EncryptDecrypt(byte[] inputData, EncryptionType encryptionType, byte[] key, byte[] initializationVector, EncryptMode encryptMode)
        /// <summary>
        /// This routine both encrypts and decrypts input string. It differs one from the other by the encryptMode parameter.
        /// </summary>
        /// <param name="inputData">Indicates what string needs to be encrypted or decrypted.</param>
        /// <param name="encryptionType">Type of encryption.</param>
        /// <param name="key">Key used for encryption or decryption.</param>
        /// <param name="initializationVector">Initialization vector.</param>
        /// <param name="encryptMode">Indicates wether encryption or decryption.</param>
        /// <returns></returns>
        private static byte[] EncryptDecrypt(byte[] inputData, EncryptionType encryptionType, byte[] key, byte[] initializationVector, EncryptMode encryptMode)
        {
            //
            // Different encryption method supply the corresponding creation method.
            //
            SymmetricAlgorithm cypher = null;
            // The key and vector lengths must suit the chosen cipher. AES takes a 32-byte key with
            // a 16-byte vector, and TripleDES takes a 24-byte key with an 8-byte vector.
            switch (encryptionType)
            {
                case EncryptionType.AES:
                    {
                        cypher = Rijndael.Create();
                        break;
                    }
                case EncryptionType.TripleDES:
                    {
                        cypher = new TripleDESCryptoServiceProvider();
                        break;
                    }
                default:
                    {
                        throw new InvalidOperationException("The encryption type called '" + encryptionType.ToString() + "' is not supported.");
                    }
            }

            //
            // Fill string stream with binary key & initial vector.
            //
            using (cypher)
            {
                cypher.Key = key;
                cypher.IV = initializationVector;

                //
                // Using transform object and steam object, perform encryption/decryption.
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
                            // Close flushes the final padded block. It also throws
                            // CryptographicException on decrypt when the padding does not check
                            // out.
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

        #region private static byte[] MergeInitializationVector(byte[] encryptedData, byte[] initializationVector, int encryptionKeyBlockLength)
        /// <summary>
        /// Merges the initialization vector inline with the encrypted data.
        /// </summary>
        /// <param name="encryptedData"></param>
        /// <param name="initializationVector"></param>
        /// <param name="encryptionKeyBlockLength"></param>
        /// <returns></returns>
        /// <remarks>
        /// Merges the initialization vector inline with the encrypted data. It is required by the encryption
        /// method that the initialization vector be passed back in order to perform decryption of the data.
        /// As a general good practice, that is is merged into the actual encrypted data and once the data is
        /// decrypted, the initialization vector can be thrown away. Under no circumstances do we want to let
        /// the invoking user make an decision on how decrypt occurs.
        /// </remarks>
        private static byte[] MergeInitializationVector(byte[] encryptedData, byte[] initializationVector, int encryptionKeyBlockLength)
        {
            if (encryptedData == null)
            {
                throw new ArgumentNullException("encryptedData");
            }

            if (initializationVector == null)
            {
                throw new ArgumentNullException("initializationVector");
            }

            // The vector must match the block length for the chosen type: 16 for AES, 8 for
            // TripleDES.
            if (initializationVector.Length != encryptionKeyBlockLength)
            {
                throw new ArgumentException("Initialization vectors must be the same as the encryption key block length.");
            }

            if (encryptedData.Length < initializationVector.Length)
            {
                throw new ArgumentException("The minimum length of a set of properly encoded bytes should be no smaller than the initialization vector.", "encryptedData");
            }

            // The interleaved merging will be twice the encryption stream block length.
            byte[] newEncryptedData = new byte[(encryptedData.Length + initializationVector.Length)];

            // Interleave the bytes from the initialization vector with the encrypted data.
            int index;
            // TripleDES example: c0..c7 and v0..v7 become c0 v0 ... c7 v7, followed by c8 onward.
            for (index = 0; index < encryptionKeyBlockLength; index++)
            {
                newEncryptedData[index * 2] = encryptedData[index];
                newEncryptedData[index * 2 + 1] = initializationVector[index];
            }

            // Start copying at the end of the combined encryption stream (encryption key block + vector)
            int targetIndex = encryptionKeyBlockLength * 2;
            
            // The remaining bytes are just copied into the buffer.
            for (int sourceIndex = encryptionKeyBlockLength; sourceIndex < encryptedData.Length; sourceIndex++)
            {
                newEncryptedData[targetIndex] = encryptedData[sourceIndex];
                targetIndex++;
            }

            return newEncryptedData;
        }
        #endregion

        #region private static void ExtractInitializationVector(byte[] encryptedDataWithInitializationVector, int encryptionKeyBlockLength, out byte[] encryptedData, out byte[] initializationVector)
        /// <summary>
        /// Separates the initialization vector from the encrypted data.
        /// </summary>
        /// <param name="encryptedDataWithInitializationVector"></param>
        /// <param name="encryptionKeyBlockLength"></param>
        /// <param name="encryptedData"></param>
        /// <param name="initializationVector"></param>
        /// <remarks>
        /// Since the encryption methods require their own initializing vector
        /// to decrypt, the combined create the encrypted value must be broken
        /// up.
        /// </remarks>
        private static void ExtractInitializationVector(byte[] encryptedDataWithInitializationVector, int encryptionKeyBlockLength, out byte[] encryptedData, out byte[] initializationVector)
        {
            if (encryptedDataWithInitializationVector == null)
            {
                throw new ArgumentNullException("encryptedDataWithInitializationVector");
            }

            // The minimum length is one block plus the vector: 32 bytes for AES, 16 for TripleDES.
            if (encryptedDataWithInitializationVector.Length < (encryptionKeyBlockLength * 2))
            {
                throw new ArgumentException("The data does not appear to be valid as it is not at least twice the encryption key block length.");
            }

            initializationVector = new byte[encryptionKeyBlockLength];
            encryptedData = new byte[(encryptedDataWithInitializationVector.Length - initializationVector.Length)];

            // The interleaved bytes must be unpacked to the encryption key block length.
            int targetIndex = 0;
            // Even indexes go to the ciphertext and odd indexes to the vector. This must stay the
            // exact mirror of MergeInitializationVector.
            for (int index = 0; index < (encryptionKeyBlockLength * 2); index += 2)
            {
                encryptedData[targetIndex] = encryptedDataWithInitializationVector[index];
                initializationVector[targetIndex] = encryptedDataWithInitializationVector[index + 1];
                targetIndex++;
            }

            // The remaining bytes are just copied from the encoded with the initialization vector to the encrypted data
            targetIndex = encryptionKeyBlockLength;
            for (int sourceIndex = (encryptionKeyBlockLength * 2); sourceIndex < encryptedDataWithInitializationVector.Length; sourceIndex++)
            {
                encryptedData[targetIndex] = encryptedDataWithInitializationVector[sourceIndex];
                targetIndex++;
            }
        }
        #endregion

        #region private static char GetBitCharacter(int encryptionVersion, int bitPosition)
        /// <summary>
        /// Given an encryption version number, return a letter representing the occurence
        /// of a particular set bit in the encryption version.
        /// </summary>
        /// <param name="encryptionVersion">The binary encoding of the encryption type (binary encoding 0="AES/Rijndael", 1="TripleDes").</param>
        /// <param name="bitPosition">The bit position for which to return a coding character.</param>
        /// <returns>A character from the pool of possible characters.</returns>
        private static char GetBitCharacter(int encryptionVersion, int bitPosition)
        {
            List<int> bitOnList = null;
            List<int> bitOffList = null;

            // Positions 16 to 128 reuse the lists for 1 to 8 because the high nibble is written
            // into the same four letter bits as the low nibble. Only single powers of two up to
            // 128 are accepted.
            switch (bitPosition)
            {
                case 1:
                    {
                        bitOnList = bit0OnList;
                        bitOffList = bit0OffList;
                        break;
                    }
                case 2:
                    {
                        bitOnList = bit1OnList;
                        bitOffList = bit1OffList;
                        break;
                    }
                case 4:
                    {
                        bitOnList = bit2OnList;
                        bitOffList = bit2OffList;
                        break;
                    }
                case 8:
                    {
                        bitOnList = bit3OnList;
                        bitOffList = bit3OffList;
                        break;
                    }
                case 16:
                    {
                        bitOnList = bit0OnList;
                        bitOffList = bit0OffList;
                        break;
                    }
                case 32:
                    {
                        bitOnList = bit1OnList;
                        bitOffList = bit1OffList;
                        break;
                    }
                case 64:
                    {
                        bitOnList = bit2OnList;
                        bitOffList = bit2OffList;
                        break;
                    }
                case 128:
                    {
                        bitOnList = bit3OnList;
                        bitOffList = bit3OffList;
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException("bitPosition", bitPosition, "Invalid bit position encountered.");
                    }
            }

            int index;
            char resultValue;

            // Pick an upper or lower case letter at random from the matching list.
            if ((encryptionVersion & bitPosition) == bitPosition)
            {
                // random is set only by EncodeNumber, so this method must not be reached any other
                // way. Next(Count) returns an index from 0 to Count - 1.
                index = random.Next(bitOnList.Count);
                resultValue = (char)bitOnList[index];
            }
            else
            {
                index = random.Next(bitOffList.Count);
                resultValue = (char)bitOffList[index];
            }

            return resultValue;
        }
        #endregion

        #region private enum EncryptionType
        /// <summary>
        /// Provide enumeration of encryption types for easy extendabily.
        /// </summary>
        private enum EncryptionType
        {
            /// <summary>
            /// These numbers are written into every stored prefix, with 0 for AES and 1 for
            /// TripleDES. Renumbering them would misread existing values.
            /// </summary>
            AES = 0,        // Also called Rijndael
            TripleDES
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
