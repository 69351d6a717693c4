using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RaldaZa.Framework.Core
{
    public static class MD5Tools
    {
        /// <summary>
        /// 文件内容的 MD5（十六进制小写）
        /// </summary>
        public static string GetMD5HashFromFile(string fileName)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fileName))
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(stream))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
