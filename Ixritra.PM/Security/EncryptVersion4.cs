using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.ComponentModel;

namespace Ixritra.PM.Security
{
    /// <summary>
    /// This class is responsible for encrypting and decrypting strings of version 4.
    /// </summary>
    /// <remarks>
    /// Encryption Version 4 takes the init vector and attaches it onto the end of the 
    /// encrypted string so that both strings can be decrypted as one unit as opposed 
    /// to two separate pieces.
    /// </remarks>
    internal static class EncryptVersion4
    {
        /// <summary>
        /// This defines the length for the text indicating the encoded number
        /// that indicates which version of encryption was used to encrypt the value.
        /// </summary>
        const int EncodedNumberLength = 8;

        private static string Encryption = new StringBuilder().Append('#').Append(new string(new char[] { 'e', 'n' })).Append('#').
                                            Append(new string(new char[] { 'c', 'r', '%', 'y', 'p', '%' })).Append(new string(new char[] { 't', 'e', 'd' })).
                                            Append('#').ToString();

        /// <summary>
        /// This defines the length of the bytes used by the AESProvider.
        /// </summary>
        const int AesBlockLength = 16;

        /// <summary>
        /// This defines the length of the bytes used by the TripleDESProvider.
        /// </summary>
        const int TripleDesBlockLength = 8;

        /// <summary>
        /// This defines the salt used in version 4 of the encryption, AES-based.
        /// </summary>
        private static string Salt = "SALT_PLACEHOLDER";

        /// <summary>
        /// This defines the version 4 encryption key when used with the AES encryption method.
        /// </summary>
        private static readonly byte[] AesKey = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 
                                                  0x0d, 0x0e, 0x0f, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18, 
                                                  0x19, 0x1a, 0x1b, 0x1c, 0x1d, 0x1e, 0x1f, 0x20 };

        /// <summary>
        /// This defines the version 4 encryption key when used with the TripleDES encrypton method.
        /// </summary>
        private static readonly byte[] TripleDesKey = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 
                                                        0x0d, 0x0e, 0x0f, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };



        /// <summary>
        /// Defines the encryption mode
        /// </summary>
        private enum EncryptMode
        {
            Encrypt,
            Decrypt
        };

        /// <summary>
        /// Defines the list of encryption types that can be used
        /// </summary>
        private enum EncryptionType
        {
            AES,
            TripleDES
        }

        /// <summary>
        /// Encrypt always uses this type, so with TripleDES every new value carries the prefix for
        /// 1.
        /// </summary>
        private static readonly EncryptVersion4.EncryptionType EncryptType = EncryptVersion4.EncryptionType.TripleDES;

        #region Bit lists and random number generator

        static Random random = null;
        static List<int> bit0OnList = new List<int>();
        static List<int> bit1OnList = new List<int>();
        static List<int> bit2OnList = new List<int>();
        static List<int> bit3OnList = new List<int>();
        static List<int> bit0OffList = new List<int>();
        static List<int> bit1OffList = new List<int>();
        static List<int> bit2OffList = new List<int>();
        static List<int> bit3OffList = new List<int>();
        #endregion

        /// <summary>
        /// Initializes the <see cref="EncryptVersion4"/> class
        /// </summary>
        static EncryptVersion4()
        {
            //Evaluate each ascii number and determine where it should be placed
            int addToLowercase = (int)'a' - (int)'A';
            // Only A-Z and their lowercase forms are used, so encoded numbers are always letters.
            // Adding 32 ('a' - 'A') leaves bits 0-3 unchanged, which is why each lowercase letter
            // goes into the same lists as its uppercase form. Because 26 consecutive codes are
            // scanned, every on and off list ends up non-empty, which random.Next(Count) in
            // GetBitCharacter needs.
            for (int x = (int)'A'; x <= (int)'Z'; x++)
            {
                //Check for bit0
                if ((x & 1) == 1)
                {
                    bit0OnList.Add(x);
                    bit0OnList.Add(x + addToLowercase);
                }
                else
                {
                    bit0OffList.Add(x);
                    bit0OffList.Add(x + addToLowercase);
                }

                //Check for bit1
                if ((x & 2) == 2)
                {
                    bit1OnList.Add(x);
                    bit1OnList.Add(x + addToLowercase);
                }
                else
                {
                    bit1OffList.Add(x);
                    bit1OffList.Add(x + addToLowercase);
                }

                //Check for bit2
                if ((x & 4) == 4)
                {
                    bit2OnList.Add(x);
                    bit2OnList.Add(x + addToLowercase);
                }
                else
                {
                    bit2OffList.Add(x);
                    bit2OffList.Add(x + addToLowercase);
                }

                //Check for bit3
                if ((x & 8) == 8)
                {
                    bit3OnList.Add(x);
                    bit3OnList.Add(x + addToLowercase);
                }
                else
                {
                    bit3OffList.Add(x);
                    bit3OffList.Add(x + addToLowercase);
                }
            }
        }

        /// <summary>
        /// Encrypts the specified unencrypted text using the specified method.
        /// </summary>
        /// <param name="unencryptedString">The unencrypted string.</param>
        /// <returns>The encrypted text.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string Encrypt(string unencryptedString)
        {
            string encryptedString = string.Empty;

            //If the string is null or empty, return it.
            if (string.IsNullOrEmpty(unencryptedString))
            {
                return unencryptedString;
            }

            //Determine what type of encryption we will use.
            EncryptVersion4.EncryptionType encryptType = EncryptVersion4.EncryptType;
            switch (encryptType)
            {
                case EncryptionType.AES:
                    throw new InvalidOperationException("Cannot encrypt using the AesManaged from legacy common.");

                case EncryptionType.TripleDES:
                    encryptedString = EncryptString(unencryptedString, encryptType);
                    break;

                default:
                    throw new InvalidOperationException("The encryption type called '" + encryptType.ToString() + "' is not supported.");
            }

            return encryptedString;
        }

        
        /// <summary>
        /// Decrypts the specified encrypted text.
        /// </summary>
        /// <param name="encryptedText">The encrypted text.</param>
        /// <returns>The decrypted text.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string Decrypt(string encryptedText)
        {
            //If the string is null or empty, return it.
            if (string.IsNullOrEmpty(encryptedText))
            {
                return encryptedText;
            }
            
            //Extract the encryption method from the string
            string firstEncodedNumber = encryptedText.Substring(0, EncodedNumberLength);
            // Casting an int to an enum never fails, so unknown values reach the default case
            // below and throw there.
            EncryptionType encryptionType = (EncryptionType)DecodeNumber(firstEncodedNumber);

            //Remove the first encoding number from the encrypted text.
            encryptedText = encryptedText.Substring(EncodedNumberLength);
            
            
            byte[] key;
            int encryptionKeyBlockLength = 0;
            
            //Get the key to use.
            switch (encryptionType)
            {
    
                
                // An AES prefix is accepted here, but EncryptDecrypt rejects AES with
                // InvalidOperationException, so only TripleDES text decrypts.
                case EncryptionType.AES:
                    key = AesKey;
                    encryptionKeyBlockLength = AesBlockLength;
                    break;
    
                case EncryptionType.TripleDES:
                    key = TripleDesKey;
                    encryptionKeyBlockLength = TripleDesBlockLength;
                    break;
                
                default:
                    throw new InvalidOperationException("The encryption type called '" + encryptionType.ToString() + "' is not supported.");
            }


            //Convert the encrypted text to bytes from a base64 encoded string.
            byte[] encryptedData = Convert.FromBase64String(encryptedText);

            //Strip off the initialization vector and merge it back into separate arrays.
            byte[] encryptedDataWithoutInitializationVector;
            byte[] initializationVector;
            ExtractInitializationVector(encryptedData, encryptionKeyBlockLength, out encryptedDataWithoutInitializationVector, out initializationVector);
    
            //Create the encrypted data using the initialization vector.
            byte[] unencryptedBytes = EncryptDecrypt(encryptedDataWithoutInitializationVector, encryptionType, key, initializationVector, EncryptMode.Decrypt);

            //	Convert the encryptedText back to a string so that we can return it to the user.
            UTF8Encoding enc = new UTF8Encoding();
            string returner = enc.GetString(unencryptedBytes);

            return returner;
        }

        
        /// <summary>
        /// Gets the encryption method.
        /// </summary>
        /// <param name="encryptedText">The encrypted text.</param>
        /// <returns>A textual representation of the encryption method used.</returns>
        /// <remarks>This method must be called after the version information has been removed from
        /// the encrypted string.</remarks>
        public static string GetEncryptionMethod(string encryptedText)
        {
            //If the string is null or empty, return it.
            if (string.IsNullOrEmpty(encryptedText))
            {
                return ("<Invalid>");
            }

            //If the length of the text is less than the encoded encryption version size, then return an invalid result.
            if (encryptedText.Length < EncodedNumberLength)
            {
                return ("<Invalid>");
            }

            //Extract the encryption method from the string
            string firstEncodedNumber = encryptedText.Substring(0, EncodedNumberLength);
            EncryptionType encryptionType = (EncryptionType)DecodeNumber(firstEncodedNumber);

            //Determine the string to use based on the encryption method
            string returner;
            switch (encryptionType)
            {
                case EncryptionType.AES:
                    returner = "AesManaged";
                    break;
                case EncryptionType.TripleDES:
                    returner = "TripleDESCryptoServiceProvider";
                    break;
                default:
                    returner = "<Invalid>";
                    break;
            }

            return (returner);
        }
        

        /// <summary>
        /// Encodes the number by taking it's bit flags and taking on data from our ruled out 
        /// characters.
        /// </summary>
        /// <param name="number">Number to encode</param>
        /// <returns>8-character string that represents the number</returns>
        /// <remarks>
        /// This hashes a number into a character only so that there is no way to 
        /// extract the actual number.
        /// </remarks>
        private static string EncodeNumber(int number)
        {
            // GetBitCharacter reads this field, so it may only be called after EncodeNumber has
            // assigned it here.
            random = new Random();
            StringBuilder encodedNumber = new StringBuilder();
            // Character 0 carries bit 7 as its own bit 3, character 1 carries bit 6 as bit 2, and
            // so on, with character 4 starting again at bit 3. DecodeNumber reads the same
            // positions. Only bits 0-7 are encoded, so numbers above 255 lose their high bits.
            // Example: TripleDES is 1, so characters 0-6 come from the off lists and character 7
            // is an odd-coded letter such as 'C'.
            encodedNumber.Append(GetBitCharacter(number, 128)); //Bit 7
            encodedNumber.Append(GetBitCharacter(number, 64));  //Bit 6
            encodedNumber.Append(GetBitCharacter(number, 32));  //Bit 5
            encodedNumber.Append(GetBitCharacter(number, 16));  //Bit 4
            encodedNumber.Append(GetBitCharacter(number, 8));   //Bit 3
            encodedNumber.Append(GetBitCharacter(number, 4));   //Bit 2
            encodedNumber.Append(GetBitCharacter(number, 2));   //Bit 1
            encodedNumber.Append(GetBitCharacter(number, 1));   //Bit 0
            return (encodedNumber.ToString());
        }

        /// <summary>
        /// Decodes the encoded number.
        /// </summary>
        /// <param name="encodedNumberString">The encoded number string.</param>
        /// <returns>
        /// The number that was encoded.
        /// </returns>
        private static int DecodeNumber(string encodedNumberString)
        {
            if (encodedNumberString == null)
            {
                throw new ArgumentNullException("encodedNumberString");
            }

            if (encodedNumberString.Length != EncodedNumberLength)
            {
                throw new ArgumentException("The encoded number string is not the correct length.", "encodedNumberString");
            }

            int returner = 0;

            //0000 0000
            if ((encodedNumberString[0] & 8) == 8)
            {
                returner |= 8;
            }
            if ((encodedNumberString[1] & 4) == 4)
            {
                returner |= 4;
            }
            if ((encodedNumberString[2] & 2) == 2)
            {
                returner |= 2;
            }
            if ((encodedNumberString[3] & 1) == 1)
            {
                returner |= 1;
            }

            //Move over 4 zeros
            returner <<= 4;

            //0000 0000
            if ((encodedNumberString[4] & 8) == 8)
            {
                returner |= 8;
            }
            if ((encodedNumberString[5] & 4) == 4)
            {
                returner |= 4;
            }
            if ((encodedNumberString[6] & 2) == 2)
            {
                returner |= 2;
            }
            if ((encodedNumberString[7] & 1) == 1)
            {
                returner |= 1;
            }

            return (returner);
        }

        
        /// <summary>
        /// Encrypts or decrypts data using the specified initialization vector
        /// </summary>
        /// <param name="inputData">
        /// The input data.
        /// </param>
        /// <param name="encryptionType">
        /// Type of the encryption.
        /// </param>
        /// <param name="key">
        /// The key.
        /// </param>
        /// <param name="initializationVector">
        /// The initialization vector.
        /// </param>
        /// <param name="encryptMode">
        /// The encrypt mode.
        /// </param>
        /// <returns>
        /// The unencrypted data.
        /// </returns>
        private static byte[] EncryptDecrypt(byte[] inputData, EncryptionType encryptionType, byte[] key, byte[] initializationVector, EncryptMode encryptMode)
        {
            SymmetricAlgorithm encryptionProvider = null;

            switch (encryptionType)
            {
                case EncryptionType.AES:
                    throw new InvalidOperationException("Encountered a version 4 password that was encrypted using the AesManaged.  This cannot be decrypted from legacy common.");

                case EncryptionType.TripleDES:
                    encryptionProvider = new TripleDESCryptoServiceProvider();
                    break;

                default:
                    throw new InvalidOperationException("The encryption type called '" + encryptionType.ToString() + "' is not supported.");
            }

        
            using (encryptionProvider)
            {
                //Store the key and initialization vector in the encryption provider
                encryptionProvider.Key = key;
                encryptionProvider.IV = initializationVector;

                //Create the encryptor
                ICryptoTransform cryptoTransform = null;
                if (encryptMode == EncryptMode.Encrypt)
                {
                    cryptoTransform = encryptionProvider.CreateEncryptor();
                }
                else
                {
                    cryptoTransform = encryptionProvider.CreateDecryptor();
                }

                //Create the streams
                using (cryptoTransform)
                using (MemoryStream memoryStream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(inputData, 0, inputData.Length);
                    // Closing the CryptoStream flushes the final block, adding padding on encrypt
                    // and removing it on decrypt. Reading memoryStream before this would lose the
                    // last block. ToArray still works on a closed MemoryStream.
                    cryptoStream.Close();

                    return memoryStream.ToArray();
                }
            }
        }


        /// <summary>
        /// Merges the initialization vector.
        /// </summary>
        /// <param name="encryptedData">The encrypted data.</param>
        /// <param name="initializationVector">The initialization vector.</param>
        /// <param name="encryptionKeyBlockLength">Length of the encryption key block.</param>
        /// <returns>The unencrypted data and the initialization vector</returns>
        /// <remarks>This method takes the data and merges it into the same string so that 
        /// it can be encrypted later.</remarks>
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
            if (initializationVector.Length != encryptionKeyBlockLength)
            {
                throw new ArgumentException("Initialization vectors must be the same as the encryption key block length.");
            }
            // The interleave loop reads encryptedData[0..encryptionKeyBlockLength-1], so the
            // ciphertext must be at least one block long. Padded TripleDES output always has at
            // least one 8-byte block.
            if (encryptedData.Length < initializationVector.Length)
            {
                throw new ArgumentException("The minimum length of a set of properly encoded bytes should be no smaller than the initialization vector.", "encryptedData");
            }

            byte[] returner = new byte[encryptedData.Length + initializationVector.Length];
            int x;
            for (x = 0; x < encryptionKeyBlockLength; x++)
            {
                // The first encryptionKeyBlockLength bytes are interleaved as cipher, IV, cipher,
                // IV. With TripleDES (8), bytes 0..15 hold cipher[0], iv[0] through cipher[7],
                // iv[7]. ExtractInitializationVector depends on exactly this layout.
                returner[x*2] = encryptedData[x];
                returner[x*2+1] = initializationVector[x];
            }

            // The rest of the ciphertext follows unchanged from index 2 *
            // encryptionKeyBlockLength. A 16-byte ciphertext plus an 8-byte IV gives 24 bytes,
            // which Base64 turns into 32 characters.
            int newSpot = encryptionKeyBlockLength*2;
            for (int y = encryptionKeyBlockLength; y < encryptedData.Length; y++)
            {
                returner[newSpot] = encryptedData[y];
                newSpot++;
            }

            return (returner);
        }

        /// <summary>
        /// Extracts the initialization vector.
        /// </summary>
        /// <param name="encryptedDataWithInitializationVector">The encrypted data with initialization vector.</param>
        /// <param name="encryptionKeyBlockLength">Length of the encryption key block.</param>
        /// <param name="encryptedData">The encrypted data.</param>
        /// <param name="initializationVector">The initialization vector.</param>
        /// <remarks>This method takes a string that contains both an unencrypted string and an
        /// initialization vector and separates them into two unencrypted strings.</remarks>
        private static void ExtractInitializationVector(byte[] encryptedDataWithInitializationVector, int encryptionKeyBlockLength, out byte[] encryptedData, out byte[] initializationVector)
        {
            if (encryptedDataWithInitializationVector == null)
            {
                throw new ArgumentNullException("encryptedDataWithInitializationVector");
            }
            // Fewer than two blocks cannot hold the whole interleaved region, and the loop below
            // would index past the end.
            if (encryptedDataWithInitializationVector.Length < encryptionKeyBlockLength*2)
            {
                throw new ArgumentException("The data does not appear to be valid as it is not at least twice the encryption key block length.");
            }

            initializationVector = new byte[encryptionKeyBlockLength];
            encryptedData = new byte[(encryptedDataWithInitializationVector.Length - initializationVector.Length)];
            
            int newSpot = 0;
            // Even offsets give back the ciphertext bytes and odd offsets the IV bytes, which
            // undoes MergeInitializationVector.
            for (int x = 0; x < encryptionKeyBlockLength*2; x += 2)
            {
                encryptedData[newSpot] = encryptedDataWithInitializationVector[x];
                initializationVector[newSpot] = encryptedDataWithInitializationVector[x + 1];
                newSpot++;
            }

            // Ciphertext after the interleaved region continues at
            // encryptedData[encryptionKeyBlockLength]. This makes encryptedData exactly Length -
            // encryptionKeyBlockLength bytes long.
            newSpot = encryptionKeyBlockLength;
            for (int x = encryptionKeyBlockLength*2; x < encryptedDataWithInitializationVector.Length; x++)
            {
                encryptedData[newSpot] = encryptedDataWithInitializationVector[x];
                newSpot++;
            }
        }

        /// <summary>
        /// Gettss the bit character.
        /// </summary>
        /// <param name="encryptionVersion">
        /// The encryption version.
        /// </param>
        /// <param name="bitPosition">
        /// The bit position.
        /// </param>
        /// <returns>
        /// A character to use.
        /// </returns>
        private static char GetBitCharacter(int encryptionVersion, int bitPosition)
        {
            List<int> onList = null;
            List<int> offList = null;

            //Determine which list we should be grabbing from
            switch (bitPosition)
            {
                case 1:
                    onList = bit0OnList;
                    offList = bit0OffList;
                    break;
                case 2:
                    onList = bit1OnList;
                    offList = bit1OffList;
                    break;
                case 4:
                    onList = bit2OnList;
                    offList = bit2OffList;
                    break;
                case 8:
                    onList = bit3OnList;
                    offList = bit3OffList;
                    break;
                // Bits 4-7 reuse the lists for bits 0-3 because each character can only carry its
                // own low four bits.
                case 16:
                    onList = bit0OnList;
                    offList = bit0OffList;
                    break;
                case 32:
                    onList = bit1OnList;
                    offList = bit1OffList;
                    break;
                case 64:
                    onList = bit2OnList;
                    offList = bit2OffList;
                    break;
                case 128:
                    onList = bit3OnList;
                    offList = bit3OffList;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("bitPosition", bitPosition, "Invalid bit position encountered.");
            }

            //Determine from the list the notation we should grab
            int character;
            // Choosing a random member of the matching list means the same number encodes to a
            // different string each time.
            if ((encryptionVersion & bitPosition) == bitPosition)
            {
                int pos = random.Next(onList.Count);
                character = onList[pos];
            }
            else
            {
                int pos = random.Next(offList.Count);
                character = offList[pos];
            }

            return ((char)character);
        }


        /// <summary>
        /// Encrypts the specified string with the specified encryption.
        /// </summary>
        /// <param name="unencryptedString">The unencrypted string.</param>
        /// <param name="encryptionType">Type of the encryption.</param>
        /// <returns>The encrypted string</returns>
        private static string EncryptString(string unencryptedString, EncryptVersion4.EncryptionType encryptionType)
        {
            string encryptedString = string.Empty;
            byte[] initializationVector;
            byte[] key;
            int encryptionKeyBlockLength = 0;
            
            //Get the key and initialization from the encryption provider
            switch (encryptionType)
            {
                case EncryptionType.AES:
                    throw new InvalidOperationException("Cannot encrypt using the AesManaged from legacy common.");

                case EncryptionType.TripleDES:
#pragma warning disable 56612  //Obsolete usage
                    // A new provider generates a new random IV on every call, so equal plaintexts
                    // give different output. The IV travels inside the result so Decrypt can
                    // recover it.
                    using (TripleDESCryptoServiceProvider cryptProvider = new TripleDESCryptoServiceProvider())
                    {
                        initializationVector = cryptProvider.IV;
                    }
#pragma warning restore 56612
                    
                    key = TripleDesKey;
                    encryptionKeyBlockLength = TripleDesBlockLength;
                    break;

                default:
                    // Any type other than the two listed returns an empty string instead of
                    // throwing.
                    return encryptedString;
            }

            // Convert the plainText string to a byte array
            UTF8Encoding utf8Encoding = new UTF8Encoding();
            byte[] plainTextBytes = utf8Encoding.GetBytes(unencryptedString);

            //Create the encrypted data using the initialization vector.
            byte[] encryptedBytes = EncryptDecrypt(plainTextBytes, encryptionType, key, initializationVector, EncryptMode.Encrypt);

            //Merge the encrypted data and the initialization vector into one string.
            encryptedBytes = MergeInitializationVector(encryptedBytes, initializationVector, encryptionKeyBlockLength);

            //	Base64 encode the encrypted bytes so that it is stored in a unicode
            //	character format.
            string saveEncryptedText = System.Convert.ToBase64String(encryptedBytes);

            //Provide information as to which encryption type was used to create the encrypted text.
            //We do not need to encrypt this value as the decryption method to be used is always
            //going to be the one that was used to encrypt the data.
            string encodedEncryptionType = EncodeNumber((int)encryptionType);

            //Return the final string
            encryptedString = encodedEncryptionType + saveEncryptedText;

            return encryptedString;
        }
    }
}
