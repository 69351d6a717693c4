/*
 * Static 3DES helpers that pass every call to a TripleDESService, either one shared instance built
 * once from a fixed key or a new one built from the caller's key.
 */
using System.Security.Cryptography;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 类的实现描述：3DES加密解密帮助类
    /// </summary>
    public sealed class TripleDESUtil
    {
        /// <summary>
        /// Both keyless overloads share this instance, so text from Encrypt(source) is meant for
        /// Decrypt(source).
        /// </summary>
        private static readonly TripleDESService tripleDesService = new TripleDESService("#820511#");

        public static string Encrypt(string source)
        {
            return tripleDesService.Encrypt(source);
        }

        public static string Decrypt(string source)
        {
            return tripleDesService.Decrypt(source);
        }

        public static string Encrypt(string key, string source)
        {
            return new TripleDESService(key).Encrypt(source);
        }
        
        public static string Decrypt(string key, string source)
        {
            return new TripleDESService(key).Decrypt(source);
        }
    }
}
