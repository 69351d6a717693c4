/*
 * Holds one TripleDES instance, keyed from the caller's string and given a constant IV, and offers
 * paired Encrypt/Decrypt overloads for strings, byte arrays and files. The constructor sets Key
 * and IV before any method runs, and every method builds a fresh transform from that shared
 * object. The string form encodes the text as UTF-8 and returns the ciphertext as Base64. The byte
 * form returns raw ciphertext, and the file form streams from one path to another. Failures are
 * rethrown with a Chinese message plus the inner message.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RaldaZa.Framework.Core
{
	/// <summary>
	/// 三重DES是对称性的算法
	/// 密钥必须是1个24字节（192bit）的ASCII码字符串。
	/// </summary>
	public class TripleDESService : IDisposable
	{
		// des algorithm must need 
		private TripleDES des;
		// encrypt and decrypt by key
		// key must 24 bytes (192bit)
		private string key;
		// iv 8 bytes
		private string iv;

		/// <summary>
		/// sample key:
		/// aaaaaaaabbbbbbbbcccccccc
		/// 3 group 8 bytes ASCII based character
		/// </summary>
		/// <param name="key">encrypt key</param>
		public TripleDESService(string key)
		{
			// Only Key and IV are set, so the provider's default CBC mode and PKCS7 padding apply
			// to both encryption and decryption.
			this.des = new TripleDESCryptoServiceProvider();
			//TripleDES要求密钥必须是一个24字节（192bit）的ASCII码字符串。
			this.key = key;
			// Every instance gets the same IV, so two instances built with the same key encrypt
			// identical input to identical output and can read each other's ciphertext.
			this.iv = "AB0PHU01";

			//非弱密钥必须和相应的密钥向量同时使用。
			//使用IsWeakKey方法可以检测TripleDES对象是否使用了弱密钥，
			//用此方法可以检测指定的密钥是否为弱密钥。
			this.des.Key = GetLegalKey();
			// GetLegalKey reads this.key, so that field must be assigned first; a null key fails
			// here on Length.
			this.des.IV = GetLegalIV();
		}

		/// <summary>
		/// get legal key.
		/// </summary>
		/// <returns></returns>
		private byte[] GetLegalKey()
		{
			// Forces the key to exactly 24 characters: "abc" becomes "abc" plus 21 spaces, and a
			// 30-character key keeps only its first 24.
			string sTemp;
			//TripleDES要求密钥必须是一个24字节（192bit）的ASCII码字符串。
			if (key.Length > 24)
			{
				sTemp = key.Substring(0, 24);
			}
			else
			{
				//fill the key if not equal
				sTemp = key.PadRight(24, ' ');
			}

			// ASCII encoding turns any non-ASCII character into '?', so the result is always 24
			// bytes, but different keys can map to the same bytes.
			byte[] byteTemp;
			//非弱密钥必须和相应的密钥向量同时使用。
			//使用IsWeakKey方法可以检测TripleDES对象是否使用了弱密钥，
			//用此方法可以检测指定的密钥是否为弱密钥。
			byteTemp = Encoding.ASCII.GetBytes(sTemp);
			// A key whose 8-byte thirds repeat, such as 24 copies of one letter, is rejected. An
			// empty key pads to 24 spaces and fails this check, and the message shows the key as
			// passed in.
			if (TripleDES.IsWeakKey(byteTemp))
			{
				throw new CryptographicException(string.Format("密钥【{0}】是弱密钥。", this.key));
			}

			return byteTemp;
		}

		/// <summary>
		/// get legal iv.
		/// </summary>
		/// <returns></returns>
		private byte[] GetLegalIV()
		{
			string sTemp = "";
			byte[] bytes;
			// Forces the IV to 8 bytes, the DES block size; the constant is already 8 characters,
			// so neither branch changes it.
			if (iv.Length > 8)
			{
				sTemp = iv.Substring(0, 8);
			}
			else
			{
				sTemp = iv.PadRight(8, ' ');
			}
			bytes = Encoding.ASCII.GetBytes(sTemp);

			return bytes;
		}

		/// <summary>
		/// String encrypt.
		/// </summary>
		/// <param name="input">The string need encrypt.</param>
		/// <returns>Encrypted result.</returns>
		public string Encrypt(string input)
		{
			try
			{
				// A null input throws here and reaches the generic catch, so it comes back as a
				// plain Exception.
				byte[] bytes = Encoding.UTF8.GetBytes(input);
				using (MemoryStream mStream = new MemoryStream())
				{
					ICryptoTransform encryptor = this.des.CreateEncryptor();
					using (CryptoStream cStream = new CryptoStream(mStream, encryptor, CryptoStreamMode.Write))
					{
						cStream.Write(bytes, 0, bytes.Length);
						// Writes the padded final block, so ciphertext length rounds up to the
						// next multiple of 8: 5 bytes give 8, and 8 bytes give 16.
						cStream.FlushFinalBlock();
						mStream.Close();
						// MemoryStream.ToArray still returns the contents after Close.
						return Convert.ToBase64String(mStream.ToArray());
					}
				}
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(string.Format("加密字符串时发生错误。\r\n错误【{0}】", ex.Message));
			}
			catch (Exception ex)
			{
				throw new Exception("加密字符串时发生错误。\r\n" + ex.Message);
			}
		}

		/// <summary>
		/// String decrypt.
		/// </summary>
		/// <param name="input">Encrypted string.</param>
		/// <returns>string</returns>
		public string Decrypt(string input)
		{
			try
			{
				byte[] bytes = Convert.FromBase64String(input);
				using (MemoryStream mStream = new MemoryStream(bytes, 0, bytes.Length))
				{
					ICryptoTransform decryptor = this.des.CreateDecryptor();
					using (CryptoStream cStream = new CryptoStream(mStream, decryptor, CryptoStreamMode.Read))
					{
						using (StreamReader reader = new StreamReader(cStream))
						{
							// StreamReader defaults to UTF-8, which matches Encrypt. A wrong key
							// or altered data usually throws a padding CryptographicException when
							// the last block is read.
							return reader.ReadToEnd();
						}
					}
				}
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(string.Format("解密字符串时发生错误。\r\n错误【{0}】", ex.Message));
			}
			catch (Exception ex)
			{
				throw new Exception("解密字符串时发生错误。\r\n" + ex.Message);
			}
		}

		/// <summary>
		/// byte[] encrypt.
		/// </summary>
		/// <param name="input">The string need encrypt.</param>
		/// <returns>Encrypted result.</returns>
		public byte[] Encrypt(byte[] input)
		{
			try
			{
				// This catch does not separate CryptographicException, so every failure comes back
				// as a plain Exception.
				byte[] bytes = input;
				using (MemoryStream mStream = new MemoryStream())
				{
					ICryptoTransform encryptor = this.des.CreateEncryptor();
					using (CryptoStream cStream = new CryptoStream(mStream, encryptor, CryptoStreamMode.Write))
					{
						cStream.Write(bytes, 0, bytes.Length);
						cStream.FlushFinalBlock();
						mStream.Close();
						return mStream.ToArray();
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("加密字符串时发生错误。\r\n" + ex.Message);
			}
		}

		/// <summary>
		/// byte[] decrypt.
		/// </summary>
		/// <param name="input">Encrypted string.</param>
		/// <returns>string</returns>
		public byte[] Decrypt(byte[] input)
		{
			try
			{
				byte[] bytes = input;
				using (MemoryStream mStream = new MemoryStream(bytes, 0, bytes.Length))
				{
					ICryptoTransform decryptor = this.des.CreateDecryptor();
					using (CryptoStream cStream = new CryptoStream(mStream, decryptor, CryptoStreamMode.Read))
					{
						using (MemoryStream outStream = new MemoryStream())
						{
							// CopyTo pulls the whole input through the decryptor and strips the
							// padding at the end.
							cStream.CopyTo(outStream);
							return outStream.ToArray();
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("解密字符串时发生错误。\r\n" + ex.Message);
			}
		}

		/// <summary>
		/// File encrypt.
		/// </summary>
		/// <param name="inFileName">the file need encrypt.</param>
		/// <param name="outFileName">the outFile path.</param>
		public void Encrypt(string inFileName, string outFileName)
		{
			try
			{
				using (FileStream inFile = new FileStream(inFileName, FileMode.Open, FileAccess.Read))
				{
					long fileLength = inFile.Length;
					using (FileStream outFile = new FileStream(outFileName, FileMode.OpenOrCreate, FileAccess.Write))
					{
						// Truncates an existing output file, since OpenOrCreate alone would leave
						// the tail of a longer old file.
						outFile.SetLength(0);
						long i = 0;
						ICryptoTransform encryptor = this.des.CreateEncryptor();
						using (CryptoStream cStream = new CryptoStream(outFile, encryptor, CryptoStreamMode.Write))
						{
							byte[] array = new byte[100];
							while (i < fileLength)
							{
								// Reads up to 100 bytes per pass and counts the bytes actually
								// read, so a 250-byte file goes as 100, 100 and 50, and the loop
								// ends exactly.
								int length = inFile.Read(array, 0, 100);
								cStream.Write(array, 0, length);
								i += length;
							}

							// Closing the CryptoStream writes the final padded block into outFile.
							cStream.Close();
						}
						outFile.Close();
					}
					inFile.Close();
				}
			}
			catch (Exception ex)
			{
				throw new Exception("加密文件时发生错误。\r\n" + ex.Message);
			}
		}

		/// <summary>
		/// File decrypt
		/// </summary>
		/// <param name="inFileName">the file need decrypt.</param>
		/// <param name="outFileName">the outFile path.</param>
		public void Decrypt(string inFileName, string outFileName)
		{
			try
			{
				using (FileStream inFile = new FileStream(inFileName, FileMode.Open, FileAccess.Read))
				{
					long fileLength = inFile.Length;
					using (FileStream outFile = new FileStream(outFileName, FileMode.OpenOrCreate, FileAccess.Write))
					{
						outFile.SetLength(0);
						long i = 0;
						// Streams the same way as file Encrypt, but the padding is checked only
						// when cStream closes, so a wrong key fails after part of the output is
						// already written.
						ICryptoTransform encryptor = this.des.CreateDecryptor();
						using (CryptoStream cStream = new CryptoStream(outFile, encryptor, CryptoStreamMode.Write))
						{
							byte[] array = new byte[100];
							while (i < fileLength)
							{
								int length = inFile.Read(array, 0, 100);
								cStream.Write(array, 0, length);
								i += length;
							}
							cStream.Close();
						}
						outFile.Close();
					}
					inFile.Close();
				}
			}
			catch (Exception ex)
			{
				throw new Exception("解密文件时发生错误。\r\n" + ex.Message);
			}
		}

		public void Dispose()
		{
		}
	}
}
