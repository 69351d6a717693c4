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
    }
}
