using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.ComponentModel;

namespace Ixritra.PM.Security
{
    /// <summary>
    /// This class is responsible for encrypting and decrypting strings.  This class
    /// provides support for many encryption versions.
    /// </summary>
    public static class Encrypt
    {
        const int EncryptionVersion = 4;
        const int EncodedNumberLength = 8;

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
        /// Gets the prefix to the encrypted text is returned when pass on the property name.
        /// </summary>
        public static string EncryptedTextPrefix
        {
            get
            {
                return ("#vencrypted#");
            }
        }

        /// <summary>
        /// Initializes the <see cref="Encrypt"/> class
        /// </summary>
        static Encrypt()
        {
            //Evaluate each ascii number and determine where it should be placed
            int addToLowercase = (int)'a' - (int)'A';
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
        /// Encrypts the specified clear text 
        /// </summary>
        /// <param name="unencryptedText">The unencrypted text.
        /// </param>
        /// <remarks>This method calls the overloaded <see cref="VersionedEncrypt(string,bool)" /> method passing false for the value of includePrefix parameter.</remarks>
        /// <returns>The encrypted text.</returns>
        public static string VersionedEncrypt(string unencryptedText)
        {
            return VersionedEncrypt(unencryptedText, false);
        }
        

        /// <summary>
        /// Encrypts the specified unencrypted text and optionally includes a prefix to indicate that the text has
        /// been encrypted.
        /// </summary>
        /// <param name="unencryptedText">
        /// The unencrypted text.
        /// </param>
        /// <param name="includePrefix">
        /// if set to <c>true</c> [include prefix].
        /// </param>
        /// <returns>
        /// The encrypted text.
        /// </returns>
        public static string VersionedEncrypt(string unencryptedText, bool includePrefix)
        {
            if (string.IsNullOrEmpty(unencryptedText))
            {
                return unencryptedText;
            }

            string encryptedText = EncryptVersion4.Encrypt(unencryptedText);
            return PrependEncryptedStringWithEncryptionVersion(encryptedText, EncryptionVersion, includePrefix);
        }
        
        /// <summary>
        /// Determines what version of encryption was used to encrypt the specified text
        /// and decrypts it using that specific version and returns the decrypted text.
        /// </summary>
        /// <param name="encryptedText">The encrypted text.</param>
        /// <returns>The decrypted text.</returns>
        public static string VersionedDecrypt(string encryptedText)
        {
            //If the string is null or empty, return it.
            if (string.IsNullOrEmpty(encryptedText))
            {
                return (encryptedText);
            }

            //If the string is prefixed with the encryption prefix string, remove it as it will break our algorithm
            if (encryptedText.StartsWith(EncryptedTextPrefix, StringComparison.OrdinalIgnoreCase))
            {
                encryptedText = encryptedText.Substring(EncryptedTextPrefix.Length);
            }

            //Extract the version from the start of the encrypted string
            string firstEncodedNumber = encryptedText.Substring(0, EncodedNumberLength);
            int version = DecodeNumber(firstEncodedNumber);

            //Remove the version identifier from the encrypted string.
            encryptedText = encryptedText.Substring(EncodedNumberLength);

            //Determine the encryption version to use to decrypt
            string decryptedText;
            switch (version)
            {
            case 1:
                decryptedText = EncryptVersion1.Decrypt(encryptedText);
                break;
            case 2:
                decryptedText = EncryptVersion2.Decrypt(encryptedText);
                break;
            case 3:
                decryptedText = EncryptVersion3.Decrypt(encryptedText);
                break;
            case 4:
                decryptedText = EncryptVersion4.Decrypt(encryptedText);
                break;
            default:
                throw new InvalidOperationException("The string was encrypted with an unknown version of " + version.ToString() + ".");
            }
            
            return (decryptedText);
        }
        
        /// <summary>
        /// Gets the encryption method used to encrypt the text.
        /// </summary>
        /// <param name="encryptedText">The encrypted text.</param>
        /// <returns>A text representation of the encryption method.</returns>
        /// <remarks>
        /// The string will have a description of the encryption type if encryption was used as 
        /// well as the encryption type used if encryption was used.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string GetEncryptionMethod(string encryptedText)
        {
            //If the string is null or empty, return it.
            if (string.IsNullOrEmpty(encryptedText))
            {
                return (encryptedText);
            }

            //If the string is prefixed with the encryption prefix string, remove it as it will break our algorithm
            if (encryptedText.StartsWith(EncryptedTextPrefix, StringComparison.OrdinalIgnoreCase))
            {
                encryptedText = encryptedText.Substring(EncryptedTextPrefix.Length);
            }

            //If the length of the text is less than the encoded encryption version size, then return an invalid result.
            if (encryptedText.Length < EncodedNumberLength)
            {
                return ("<Invalid>");
            }

            //Extract the version from the start of the encrypted string
            string firstEncodedNumber = encryptedText.Substring(0, EncodedNumberLength);
            int version = DecodeNumber(firstEncodedNumber);

            //Remove the version identifier from the encrypted string.
            encryptedText = encryptedText.Substring(EncodedNumberLength);

            //Determine the encryption version to use to decrypt
            string encryptionMethodRepresentation = "Version: ";
            string encryptionMethod;
            switch (version)
            {
                case 1:
                    encryptionMethod = null;
                    encryptionMethodRepresentation += "1";
                    break;
                case 2:
                    encryptionMethod = EncryptVersion2.GetEncryptionMethod(encryptedText);
                    encryptionMethodRepresentation += "2";
                    break;
                case 3:
                    encryptionMethod = EncryptVersion3.GetEncryptionMethod(encryptedText);
                    encryptionMethodRepresentation += "3";
                    break;
                case 4:
                    encryptionMethod = EncryptVersion4.GetEncryptionMethod(encryptedText);
                    encryptionMethodRepresentation += "4";
                    break;
                default:
                    encryptionMethod = null;
                    encryptionMethodRepresentation += "<Invalid>";
                    break;
            }

            if (encryptionMethod != null)
            {
                encryptionMethodRepresentation += " (" + encryptionMethod + ")";
            }

            return (encryptionMethodRepresentation);
        }
        
        /// <summary>
        /// Encrypts the specified unencrypted text and prepends it with an indication
        /// that this plain text had been encrypted.  In our case, we are encrypting 
        /// it with the a pre-100100401 method (DES)
        /// </summary>
        /// <param name="encryptedText">The encrypted text.</param>
        /// <returns>A string that is prepended with the pre-100401 encrypted version</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string EncryptForPre100401(string encryptedText)
        {
            string plainText = VersionedDecrypt(encryptedText);
            string texteEncrypted = EncryptVersion2.Encrypt(plainText);
            return PrependEncryptedStringWithEncryptionVersion(texteEncrypted, 2, true);
            
        }
        
        /// <summary>
        /// This routine takes a string of bytes which we know to be a string that 
        /// has been encrypted, decrypts the string and returns the unencrypted string.
        /// </summary>
        /// <param name="encryptedBytes">Encrypted bytes</param>
        /// <returns>Clear (unencrypted) string</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string DecryptString(byte[] encryptedBytes)
        {
            //Create a Byte Key and an Initialization Vector.
            byte[] key = { 1, 2, 3, 4, 5, 6, 7, 8 }; 
            byte[] iv = { 8, 7, 6, 5, 4, 3, 2, 1 };

            //Set up the memory stream to write out the encrypted password.
            MemoryStream ms = new MemoryStream();
            DESCryptoServiceProvider cryptProvide = new DESCryptoServiceProvider();
            ICryptoTransform ict = cryptProvide.CreateDecryptor(key, iv);
            CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
            cs.Write(encryptedBytes, 0, encryptedBytes.Length);
            cs.FlushFinalBlock();
            cs.Close();
            ms.Flush();

            //Store the unencrypted string in a String and return it to the caller.
            System.Text.Encoding encoder = System.Text.Encoding.Unicode;
            string unencryptedString = encoder.GetString(ms.ToArray());
            ms.Close();
            
            return (unencryptedString);
        }
        
        /// <summary>
        /// This routine takes a string which we know to be a base-64 encoded
        /// and encrypted string and decrypts it into a string.
        /// </summary>
        /// <param name="encryptedString">Encrypted string</param>
        /// <returns>Clear string</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string DecryptStringFromBase64String(string encryptedString)
        {
            string decryptedString = encryptedString;

            if (encryptedString != null && encryptedString.Length > 0)
            {
                byte[] encryptedBytes = Convert.FromBase64String(encryptedString);
                decryptedString = DecryptString(encryptedBytes);
            }

            return decryptedString;
        }



        
        /// <summary>
        /// Prepends a string with an encryption version number.
        /// </summary>
        /// <param name="encryptedText">The encrypted text.</param>
        /// <param name="encryptedWithVersion">The encrypted with version.</param>
        /// <param name="includePrefix">if set to <c>true</c> [include prefix].</param>
        /// <returns>
        /// The prepended version
        /// </returns>
        public static string PrependEncryptedStringWithEncryptionVersion(string encryptedText, int encryptedWithVersion, bool includePrefix)
        {
            if (string.IsNullOrEmpty(encryptedText))
            {
                return (encryptedText);
            }

            string encryptedVersion = EncodeNumber(encryptedWithVersion);
            string includedVersion = encryptedVersion + encryptedText;

            if (includePrefix)
            {
                includedVersion = EncryptedTextPrefix + includedVersion;
            }

            return (includedVersion);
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
            random = new Random();
            StringBuilder encodedNumber = new StringBuilder();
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
        /// Getss the bit character.
        /// </summary>
        /// <param name="number">
        ///The number.
        ///</param>
        /// <param name="bitPosition">
        ///The bit position.
        ///</param>
        /// <returns>
        /// A character to use.
        /// </returns>
        private static char GetBitCharacter(int number, int bitPosition)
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
            if ((number & bitPosition) == bitPosition)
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
    }
}
