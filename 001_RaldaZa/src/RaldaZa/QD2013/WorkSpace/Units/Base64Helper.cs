/*
 * Converts strings to and from Base64 text, using UTF-8 unless the caller passes another encoding.
 * Both directions fall back to returning the input unchanged when the conversion throws, so the
 * result alone does not show whether a decode succeeded.
 */
using System;
using System.Text;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    /// <summary>
    /// 专业Base64编码解码函数
    /// </summary>
    public class Base64Helper
    {
        #region Base64Encode

        /// <summary>
        /// 专业Base64编码方法
        /// </summary>
        /// <param name="source">要编码的字符串</param>
        /// <returns>编码后的字符串</returns>
        public static string Base64Encode(string source)
        {
            return Base64Encode(Encoding.UTF8, source);
        }

        /// <summary>
        /// 专业Base64编码
        /// </summary>
        /// <param name="encodeType">编码类型。eg：Encoding.UTF8</param>
        /// <param name="source">要编码的源字符串</param>
        /// <returns>返回编码后的字符串</returns>
        public static string Base64Encode(Encoding encodeType, string source)
        {
            string returnStr = string.Empty;
            // The bytes are taken outside the try, so an exception from the encoding reaches the
            // caller. Example: "abc" in UTF-8 encodes to "YWJj".
            byte[] bytes = encodeType.GetBytes(source);
            try
            {
                returnStr = Convert.ToBase64String(bytes);
            }
            catch
            {
                returnStr = source;
            }
            return returnStr;
        }

        #endregion

        #region Base64Decode
        /// <summary>
        /// 专业Base64解码方法
        /// </summary>
        /// <param name="result">要解码的字符串</param>
        /// <returns>解码后的字符串</returns>
        public static string Base64Decode(string result)
        {
            return Base64Decode(Encoding.UTF8, result);
        }

        /// <summary>
        /// 专业Base64解码
        /// </summary>
        /// <param name="encodeType">编码类型。eg：Encoding.UTF8</param> 
        /// <param name="result">要解码的源字符串</param>
        /// <returns>返回解码后的字符串</returns>
        public static string Base64Decode(Encoding encodeType, string result)
        {
            string returnStr = string.Empty;
            try
            {
                // Input that is not valid Base64, such as text with characters outside the
                // alphabet or a wrong length, makes FromBase64String throw and the original string
                // is returned; "YWJj" decodes to "abc".
                byte[] bytes = Convert.FromBase64String(result);
                returnStr = encodeType.GetString(bytes);
            }
            catch
            {
                returnStr = result;
            }
            return returnStr;
        }

        #endregion
    }
}
