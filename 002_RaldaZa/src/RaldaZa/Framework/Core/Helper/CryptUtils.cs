using System;
using System.Security.Cryptography;
using System.Text;

namespace RaldaZa.Framework.Core.Helper
{
    /// <summary>
    /// DES (CBC, PKCS7) of UTF-8 text to Base64 and back. The callers pass no key and the tree holds
    /// none (the original's key is not known): key and IV are the empty key padded to 8 bytes with
    /// spaces, as TripleDESService pads its keys.
    /// </summary>
    public static class CryptUtils
    {
        private static readonly byte[] DesKey = Encoding.ASCII.GetBytes(string.Empty.PadRight(8, ' '));

        public static string DesEncrypt(string text)
        {
            using (DES des = DES.Create())
            using (ICryptoTransform encryptor = des.CreateEncryptor(DesKey, DesKey))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static string DesDecrypt(string text)
        {
            using (DES des = DES.Create())
            using (ICryptoTransform decryptor = des.CreateDecryptor(DesKey, DesKey))
            {
                byte[] bytes = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static string SHA256(string text)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            aes.Key = PadKey(key, 32);
            aes.IV = PadKey(key, 16);
            return aes;
        }

        private static byte[] PadKey(string key, int size)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(key.PadRight(size, ' '));
            Array.Resize(ref bytes, size);
            return bytes;
        }

        /// <summary>
        /// AES (CBC, PKCS7) of UTF-8 text to Base64; key and IV are the key padded with spaces.
        /// </summary>
        public static string AES_Encrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static System.IO.Stream AesEncrypt(System.IO.Stream stream, string key)
        {
            var result = new System.IO.MemoryStream();
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                var crypto = new CryptoStream(result, encryptor, CryptoStreamMode.Write);
                stream.CopyTo(crypto);
                crypto.FlushFinalBlock();
            }
            result.Position = 0;
            return result;
        }
    }
}
