using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.ComponentModel;

namespace Ixritra.PM.Security
{
	/// <summary>
	/// Service for encrypting and decrypting data that has security built into how data is being encrypted.
	/// </summary>
	internal static class EncryptVersion3
	{
		/// <summary>
		/// The number of bytes that represent the encrypted type information.  This is an 8 bit code of 0s and 1s
		/// that is converted to a subset of lower and upper case letters from a..z and A..Z.
		/// </summary>
		private const int EncodedNumberLength = 8;

		/// <summary>
		/// The length of the AES block.
		/// </summary>
		/// <remarks>
		/// This number is simply the bit size 128 divided by 8 to make it bytes.
		/// </remarks>
		private const int AesBlockLength = 16;

		/// <summary>
		/// The length of the Triple DES block.
		/// </summary>
		/// <remarks>
		/// This number is simply the bit size 64 divided by 8 to make it bytes.
		/// </remarks>
		private const int TripleDesBlockLength = 8;

		/// <summary>
		/// The encryption key for AES.
		/// </summary>
		private static readonly byte[] AesKey =
			{
			  (byte)'P', 
			  (byte)'L', 
			  (byte)'A', 
			  (byte)'C', 
			  (byte)'E', 
			  (byte)'H', 
			  (byte)'O', 
			  (byte)'L', 
			  (byte)'D', 
			  (byte)'E', 
			  (byte)'R', 
			  (byte)'_', 
			  (byte)'A', 
			  (byte)'E', 
			  (byte)'S', 
			  (byte)'_', 
			  (byte)'K', 
			  (byte)'E', 
			  (byte)'Y', 
			  (byte)'_', 
			  (byte)'0', 
			  (byte)'1', 
			  (byte)'2', 
			  (byte)'3', 
			  (byte)'4', 
			  (byte)'5', 
			  (byte)'6', 
			  (byte)'7', 
			  (byte)'8', 
			  (byte)'9', 
			  (byte)'A', 
			  (byte)'B'
			  };

		/// <summary>
		/// The encryption key.
		/// </summary>
		/// <remarks>The triple DES cryptography provider utilizes 24 bytes for the key.</remarks>
		private static readonly byte[] TripleDesKey =
			{
			  (byte)'P', 
			  (byte)'L', 
			  (byte)'A', 
			  (byte)'C', 
			  (byte)'E', 
			  (byte)'H', 
			  (byte)'O', 
			  (byte)'L', 
			  (byte)'D', 
			  (byte)'E', 
			  (byte)'R', 
			  (byte)'_', 
			  (byte)'3', 
			  (byte)'D', 
			  (byte)'E', 
			  (byte)'S', 
			  (byte)'_', 
			  (byte)'K', 
			  (byte)'E', 
			  (byte)'Y', 
			  (byte)'_', 
			  (byte)'X', 
			  (byte)'Y', 
			  (byte)'Z'
			  };

		/// <summary>
		/// The default encryption method.
		/// </summary>
		private static readonly EncryptionType EncryptType = EncryptionType.TripleDES;

		/// <summary>
		/// The random number generator.
		/// </summary>
		private static Random random = null;

		/// <summary>
		/// List of bit0 on values.
		/// </summary>
		private static List<int> bit0OnList = new List<int>();

		/// <summary>
		/// List of bit1 on values.
		/// </summary>
		private static List<int> bit1OnList = new List<int>();

		/// <summary>
		/// List of bit2 on values.
		/// </summary>
		private static List<int> bit2OnList = new List<int>();

		/// <summary>
		/// List of bit3 on values.
		/// </summary>
		private static List<int> bit3OnList = new List<int>();

		/// <summary>
		/// List of bit0 off values.
		/// </summary>
		private static List<int> bit0OffList = new List<int>();

		/// <summary>
		/// List of bit1 off values.
		/// </summary>
		private static List<int> bit1OffList = new List<int>();

		/// <summary>
		/// List of bit2 off values.
		/// </summary>
		private static List<int> bit2OffList = new List<int>();

		/// <summary>
		/// List of bit3 off values.
		/// </summary>
		private static List<int> bit3OffList = new List<int>();

		/// <summary>
		/// Prepares the class for use.
		/// </summary>
		static EncryptVersion3()
		{
			// Lowercase letters sit 0x20 above their uppercase ones, so each pair shares the low
			// four bits and lands in the same lists. Each bit has an on list and an off list that
			// together hold all 52 letters, and every list has at least 22 entries, so
			// GetBitCharacter never picks from an empty one. For example 'C' is 0x43, so 'C' and
			// 'c' go into the bit0 and bit1 on lists and the bit2 and bit3 off lists.
			int bitDifference = 'a' - 'A';
			for (int i = 'A'; i <= 'Z'; i++)
			{
				if ((i & 0x01) == 0x01)
				{
					bit0OnList.Add(i);
					bit0OnList.Add(i + bitDifference);
				}
				else
				{
					bit0OffList.Add(i);
					bit0OffList.Add(i + bitDifference);
				}

				if ((i & 0x02) == 0x02)
				{
					bit1OnList.Add(i);
					bit1OnList.Add(i + bitDifference);
				}
				else
				{
					bit1OffList.Add(i);
					bit1OffList.Add(i + bitDifference);
				}

				if ((i & 0x04) == 0x04)
				{
					bit2OnList.Add(i);
					bit2OnList.Add(i + bitDifference);
				}
				else
				{
					bit2OffList.Add(i);
					bit2OffList.Add(i + bitDifference);
				}

				if ((i & 0x08) == 0x08)
				{
					bit3OnList.Add(i);
					bit3OnList.Add(i + bitDifference);
				}
				else
				{
					bit3OffList.Add(i);
					bit3OffList.Add(i + bitDifference);
				}
			}
		}

		/// <summary>
		/// Encrypts the unencrypted string.
		/// </summary>
		/// <param name="unencryptedString">The unencrypted string.</param>
		/// <returns>An encrypted string.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string Encrypt(string unencryptedString)
		{
			// Null and empty pass through unchanged, as they do in Decrypt, so they round-trip
			// without a prefix.
			if (String.IsNullOrEmpty(unencryptedString))
			{
				return unencryptedString;
			}

			byte[] initializationVector;
			byte[] encryptionKey;
			int encryptionKeyBlockLength;
			// EncryptType is only ever TripleDES here, so only that branch runs when encrypting.
			switch (EncryptType)
			{
				case EncryptionType.AES:
					throw new InvalidOperationException(
						"Cannot encrypt using the AesCryptoServiceProvider from legacy common.");

				case EncryptionType.TripleDES:
					// A new provider generates a random IV, so encrypting the same text twice
					// gives different output; the IV is stored in the result so Decrypt can
					// recover it.
					using (TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider())
					{
						initializationVector = tripleDes.IV;
					}
					encryptionKey = TripleDesKey;
					encryptionKeyBlockLength = TripleDesBlockLength;
					break;

				default:
					throw new InvalidOperationException("The encryption type called '" + EncryptType.ToString() + 
						"' is not supported.");
			}

			UTF8Encoding encoder = new UTF8Encoding();
			byte[] unencryptedData = encoder.GetBytes(unencryptedString);
			byte[] encryptedData = EncryptDecrypt(unencryptedData, EncryptType, encryptionKey, initializationVector, 
				EncryptMode.Encrypt);

			// The returned string is eight prefix letters followed by Base64 of the ciphertext
			// with the IV interleaved. For a 5-byte UTF-8 input that is 8 ciphertext bytes, 16
			// merged bytes, 24 Base64 characters and 32 characters in total.
			encryptedData = MergeInitializationVector(encryptedData, initializationVector, encryptionKeyBlockLength);
			string encryptedDataString = Convert.ToBase64String(encryptedData);

			string encryptTypeAsLetters = EncodeNumber((int)EncryptType);
			encryptedDataString = encryptTypeAsLetters + encryptedDataString;

			return encryptedDataString;
		}

		/// <summary>
		/// Decrypts the encrypted text.
		/// </summary>
		/// <param name="encryptedText">The encrypted text.</param>
		/// <returns>A normal unencrypted string.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string Decrypt(string encryptedText)
		{
			if (String.IsNullOrEmpty(encryptedText))
			{
				return encryptedText;
			}

			// The first eight characters are the type prefix and are not part of the Base64
			// payload, so they are removed before decoding.
			string encryptTypeEncodedNumberString = encryptedText.Substring(0, EncodedNumberLength);
			EncryptionType encryptType = (EncryptionType)DecodeNumber(encryptTypeEncodedNumberString);
			encryptedText = encryptedText.Substring(EncodedNumberLength);

			byte[] encryptionKey = null;
			int encryptionKeyBlockLength = 0;
			// AES-tagged text passes this switch, but EncryptDecrypt throws
			// InvalidOperationException for it.
			switch (encryptType)
			{
				case EncryptionType.AES:
					encryptionKey = AesKey;
					encryptionKeyBlockLength = AesBlockLength;
					break;

				case EncryptionType.TripleDES:
					encryptionKey = TripleDesKey;
					encryptionKeyBlockLength = TripleDesBlockLength;
					break;

				default:
					throw new InvalidOperationException("The encryption type called '" + encryptType.ToString() +
						"' is not supported.");
			}

			byte[] encryptedDataWithInitializationVector = Convert.FromBase64String(encryptedText);
			byte[] encryptedData;
			byte[] initializationVector;
			ExtractInitializationVector(encryptedDataWithInitializationVector, encryptionKeyBlockLength,
				out encryptedData, out initializationVector);
			byte[] decryptedData = EncryptDecrypt(encryptedData, encryptType, encryptionKey, initializationVector, 
				EncryptMode.Decrypt);

			// The default UTF8Encoding replaces invalid byte sequences instead of throwing.
			UTF8Encoding decoder = new UTF8Encoding();
			string decryptedDataString = decoder.GetString(decryptedData);

			return decryptedDataString;
		}

		/// <summary>
		/// Gets the encryption method used to encrypt the text.
		/// </summary>
		/// <param name="encryptedText">The encrypted text.</param>
		/// <returns>The encryption method.</returns>
		public static string GetEncryptionMethod(string encryptedText)
		{
			// Reports the algorithm named by the prefix without decrypting; null, short or unknown
			// input yields "<Invalid>" rather than an exception.
			if (String.IsNullOrEmpty(encryptedText))
			{
				return "<Invalid>";
			}

			// This check keeps Substring and DecodeNumber from throwing on short text.
			if (encryptedText.Length < EncodedNumberLength)
			{
				return "<Invalid>";
			}
             
			// Get the encryption type by decoding the letters at the start of the text.
			string encryptTypeEncodedNumberString = encryptedText.Substring(0, EncodedNumberLength);
			EncryptionType encryptType = (EncryptionType)DecodeNumber(encryptTypeEncodedNumberString);

			string result;
			switch (encryptType)
			{
				case EncryptionType.AES:
					result = "AesCryptoServiceProvider";
					break;

				case EncryptionType.TripleDES:
					result = "TripleDESCryptoServiceProvider";
					break;

				default:
					result = "<Invalid>";
					break;
			}

			return result;
		}

		/// <summary>
		/// Encodes the number given as a mnumonic.
		/// </summary>
		/// <param name="number">The number.</param>
		/// <returns>An encoded string.</returns>
		private static string EncodeNumber(int number)
		{
			// Create a new random number generator.
			random = new Random();

			// random must be assigned before GetBitCharacter runs, and this method is the only
			// place that assigns it. Each bit becomes a randomly chosen letter, so the same number
			// encodes to many different strings. Only the low eight bits of number are written.
			StringBuilder numberBuilderEncoder = new StringBuilder();
			// Get the MSB first.
			numberBuilderEncoder.Append(GetBitCharacter(number, 0x80));
			numberBuilderEncoder.Append(GetBitCharacter(number, 0x40));
			numberBuilderEncoder.Append(GetBitCharacter(number, 0x20));
			numberBuilderEncoder.Append(GetBitCharacter(number, 0x10));

			// Get the LSB last.
			numberBuilderEncoder.Append(GetBitCharacter(number, 0x08));
			numberBuilderEncoder.Append(GetBitCharacter(number, 0x04));
			numberBuilderEncoder.Append(GetBitCharacter(number, 0x02));
			numberBuilderEncoder.Append(GetBitCharacter(number, 0x01));

			return numberBuilderEncoder.ToString();
		}

		/// <summary>
		/// Decodes the number.
		/// </summary>
		/// <param name="encodedNumberString">The encoded number string.</param>
		/// <returns>A decoded number.</returns>
		private static int DecodeNumber(string encodedNumberString)
		{
			if (encodedNumberString == null)
			{
				throw new ArgumentNullException("encodedNumberString");
			}

			if (encodedNumberString.Length != EncodedNumberLength)
			{
				throw new ArgumentException("The encoded number string is not the correct length.",
					"encodedNumberString");
			}

			// Each character carries one bit, tested with the mask GetBitCharacter used for it:
			// characters 0 and 4 test 0x08, 1 and 5 test 0x04, and so on. Any character is
			// accepted, not only letters. For example "PPPPPPPA" decodes to 1, since 'P' is 0x50
			// with its low four bits clear and 'A' is 0x41 with bit 0 set. The result is always 0
			// to 255.
			int value = 0;

			// Start with the MSB first.
			if ((encodedNumberString[0] & 0x08) == 0x08)
			{
				value |= 0x08;
			}

			if ((encodedNumberString[1] & 0x04) == 0x04)
			{
				value |= 0x04;
			}

			if ((encodedNumberString[2] & 0x02) == 0x02)
			{
				value |= 0x02;
			}

			if ((encodedNumberString[3] & 0x01) == 0x01)
			{
				value |= 0x01;
			}

			// Moves the four high bits into place before the low four are read.
			value <<= 4;

			// And now the LSB.
			if ((encodedNumberString[4] & 0x08) == 0x08)
			{
				value |= 0x08;
			}

			if ((encodedNumberString[5] & 0x04) == 0x04)
			{
				value |= 0x04;
			}

			if ((encodedNumberString[6] & 0x02) == 0x02)
			{
				value |= 0x02;
			}

			if ((encodedNumberString[7] & 0x01) == 0x01)
			{
				value |= 0x01;
			}

			return value;
		}

		/// <summary>
		/// Encrypts or decrypts the input data specified.
		/// </summary>
		/// <param name="inputData">The input data.</param>
		/// <param name="encryptionType">Type of the encryption.</param>
		/// <param name="key">The key - this must be shared between the encrypt and decrypt functions.</param>
		/// <param name="initializationVector">The initialization vector.</param>
		/// <param name="encryptMode">The encrypt mode.</param>
		/// <returns>The encrypted/decrypted data.</returns>
		private static byte[] EncryptDecrypt(byte[] inputData, EncryptionType encryptionType, byte[] key, 
			byte[] initializationVector, EncryptMode encryptMode)
		{
			// Only TripleDES is handled; AES throws.
			SymmetricAlgorithm encryptionAlgorithm = null;

			switch (encryptionType)
			{
				case EncryptionType.AES:
					throw new InvalidOperationException("Encountered a version 3 password that was encrypted " +
						"using the AesCryptoServiceProvider.  This cannot be decrypted from legacy common.");
					
				case EncryptionType.TripleDES:
					encryptionAlgorithm = new TripleDESCryptoServiceProvider();
					break;

				default:
					throw new InvalidOperationException("The encryption type called '" + encryptionType.ToString() +
						"' is not supported.");
			}

			using (encryptionAlgorithm)
			{
				// Key and IV must be set before the transform is created, since it takes them at
				// creation. The default CBC mode and PKCS7 padding apply, so decrypting needs the
				// same key and IV used to encrypt.
				encryptionAlgorithm.Key = key;
				encryptionAlgorithm.IV = initializationVector;

				ICryptoTransform transform = null;
				if (encryptMode == EncryptMode.Encrypt)
				{
					transform = encryptionAlgorithm.CreateEncryptor();
				}
				else
				{
					transform = encryptionAlgorithm.CreateDecryptor();
				}

				using (transform)
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform,
							CryptoStreamMode.Write))
						{
							cryptoStream.Write(inputData, 0, inputData.Length);
							// Closing flushes the final padded block into the memory stream;
							// reading before Close would miss it. With PKCS7 the ciphertext is the
							// input length rounded up to the next multiple of 8, e.g. 5 bytes give
							// 8 and 8 bytes give 16. ToArray still works after the memory stream
							// is closed.
							cryptoStream.Close();

							byte[] outputData = memoryStream.ToArray();
							return outputData;
						}
					}
				}
			}
		}

		/// <summary>
		/// Merges the initialization vector into the encryptedData in the result.
		/// </summary>
		/// <param name="encryptedData">The encrypted data.</param>
		/// <param name="initializationVector">The initialization vector.</param>
		/// <param name="encryptionKeyBlockLength">Length of the encryption key block.</param>
		/// <returns>The merged data.</returns>
		private static byte[] MergeInitializationVector(byte[] encryptedData, byte[] initializationVector, 
			int encryptionKeyBlockLength)
		{
			// This is the inverse of ExtractInitializationVector.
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
				throw new ArgumentException(
					"Initialization vectors must be the same as the encryption key block length.");
			}

			if (encryptedData.Length < initializationVector.Length)
			{
				throw new ArgumentException("The minimum length of a set of properly encoded bytes should be no " +
					"smaller than the initialization vector.", "encryptedData");
			}

			byte[] encryptedDataWithInitializationVector = new byte[encryptedData.Length + 
				initializationVector.Length];

			// First, intersperse the arrays.
			int i;
			// The first blockLength ciphertext bytes alternate with the IV bytes, then the rest
			// follows. With an 8-byte block and 16 ciphertext bytes the result is C0 I0 C1 I1 ...
			// C7 I7 C8 ... C15, 24 bytes. The length check above guarantees encryptedData[i]
			// exists here.
			for (i = 0; i < encryptionKeyBlockLength; i++)
			{
				encryptedDataWithInitializationVector[i * 2] = encryptedData[i];
				encryptedDataWithInitializationVector[i * 2 + 1] = initializationVector[i];
			}

			// Now, copy the rest over.
			int destinationIndex = encryptionKeyBlockLength * 2;
			for (i = encryptionKeyBlockLength; i < encryptedData.Length; i++)
			{
				encryptedDataWithInitializationVector[destinationIndex] = encryptedData[i];
				destinationIndex++;
			}

			return encryptedDataWithInitializationVector;
		}

		/// <summary>
		/// Extracts the initialization vector from the encryptedData and puts the separated initialization vector in
		/// the result.
		/// </summary>
		/// <param name="encryptedDataWithInitializationVector">The encrypted data with initialization vector.</param>
		/// <param name="encryptionKeyBlockLength">Length of the encryption key block.</param>
		/// <param name="encryptedData">The encrypted data.</param>
		/// <param name="initializationVector">The initialization vector.</param>
		private static void ExtractInitializationVector(byte[] encryptedDataWithInitializationVector, 
			int encryptionKeyBlockLength, out byte[] encryptedData, out byte[] initializationVector)
		{
			if (encryptedDataWithInitializationVector == null)
			{
				throw new ArgumentNullException("encryptedDataWithInitializationVector");
			}

			// The first 2 × blockLength bytes are interleaved pairs, so anything shorter cannot
			// hold the IV.
			if (encryptedDataWithInitializationVector.Length < (encryptionKeyBlockLength * 2))
			{
				throw new ArgumentException("The data does not appear to be valid as it is not at least twice the " +
					"encryption key block length.");
			}

			initializationVector = new byte[encryptionKeyBlockLength];
			// Ciphertext is what remains after removing the IV: 24 bytes in give 16 ciphertext
			// bytes and 8 IV bytes.
			encryptedData = new byte[encryptedDataWithInitializationVector.Length - initializationVector.Length];

			// First, interleave while reading in both bytes at a time.
			int i;
			int sourceIndex = 0;
			// Even positions go to the ciphertext and odd positions to the IV, undoing
			// MergeInitializationVector.
			for (i = 0; i < (encryptionKeyBlockLength * 2); i += 2)
			{
				encryptedData[sourceIndex] = encryptedDataWithInitializationVector[i];
				initializationVector[sourceIndex] = encryptedDataWithInitializationVector[i + 1];
				sourceIndex++;
			}

			// Now, populate the remainder of the encrypted data.
			sourceIndex = encryptionKeyBlockLength;
			for (i = (encryptionKeyBlockLength * 2); i < encryptedDataWithInitializationVector.Length; i++)
			{
				encryptedData[sourceIndex] = encryptedDataWithInitializationVector[i];
				sourceIndex++;
			}
		}

		/// <summary>
		/// Gets the bit character.
		/// </summary>
		/// <param name="encryptionVersion">The encryption version.</param>
		/// <param name="bitPosition">The bit position.</param>
		/// <returns>A character encoding the bit position and the encryption version.</returns>
		private static char GetBitCharacter(int encryptionVersion, int bitPosition)
		{
			List<int> onList = null;
			List<int> offList = null;

			// The high bits 0x10 to 0x80 reuse the bit0 to bit3 lists, matching DecodeNumber,
			// which tests each character only against a mask within its low four bits.
			switch (bitPosition)
			{
				case 0x01:
					onList = bit0OnList;
					offList = bit0OffList;
					break;

				case 0x02:
					onList = bit1OnList;
					offList = bit1OffList;
					break;

				case 0x04:
					onList = bit2OnList;
					offList = bit2OffList;
					break;

				case 0x08:
					onList = bit3OnList;
					offList = bit3OffList;
					break;

				case 0x10:
					onList = bit0OnList;
					offList = bit0OffList;
					break;

				case 0x20:
					onList = bit1OnList;
					offList = bit1OffList;
					break;

				case 0x40:
					onList = bit2OnList;
					offList = bit2OffList;
					break;

				case 0x80:
					onList = bit3OnList;
					offList = bit3OffList;
					break;

				default:
					throw new ArgumentOutOfRangeException("bitPosition", bitPosition,
						"Invalid bit position encountered.");
			}

			char encodedCharacter;
			// See if the bit is on and if so, get a random on character.
			if ((encryptionVersion & bitPosition) == bitPosition)
			{
				int randomNumber = random.Next(onList.Count);
				encodedCharacter = (char)onList[randomNumber];
			}
			else
			{
				int randomNumber = random.Next(offList.Count);
				encodedCharacter = (char)offList[randomNumber];
			}

			return encodedCharacter;
		}

		private enum EncryptMode
		{
			Encrypt,
			Decrypt
		} ;

		/// <summary>
		/// The numeric values are written into the prefix (AES is 0, TripleDES is 1), so reordering
		/// or inserting members changes how existing text decodes.
		/// </summary>
		private enum EncryptionType
		{
			/// <summary>
			/// Advanced Encryption Standard
			/// </summary>
			AES,

			/// <summary>
			/// Triple Data Encryption Standard
			/// </summary>
			TripleDES
		} ;
	}
}
