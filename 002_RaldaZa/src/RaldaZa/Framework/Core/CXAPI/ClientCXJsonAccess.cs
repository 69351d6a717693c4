/*
 * Helpers for a remote API: Base64 text conversion, reading a quoted field out of raw JSON text by
 * string search, fetching an HTTP GET response body, and building an MD5 request signature.
 * GetBackSign depends on GetMD5Hash, and the one-argument Base64 overloads pass code page 65001 to
 * the overloads that take an Encoding.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Security.Cryptography;
using System;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Core.CXAPI
{
    public class ClientCXJsonAccess
    {
        public static string EncodingForString(string sourceString)
        {
            return ClientCXJsonAccess.EncodingForString(sourceString, Encoding.GetEncoding(65001));
        }
        public static string EncodingForString(string sourceString, Encoding ens)
        {
            return Convert.ToBase64String(ens.GetBytes(sourceString));
        }
        public static string DecodingForString(string base64String, Encoding ens)
        {
            return ens.GetString(Convert.FromBase64String(base64String));
        }
        public static string ToStrParam(string strJson, string ParamName)
        {
            if (strJson == "")
            {
                return "";
            }
            // This matches only a quoted string value written as "name":"value" with no spaces
            // around the colon, so a numeric or spaced value returns an empty string.
            int start = strJson.IndexOf("\"" + ParamName + "\":\"");
            if (start < 0)
            {
                return "";
            }
            // The offset skips the opening quote, the name and the three characters after it. For
            // {"id":"42"} with name id, start is 1, num is 7, the closing quote is at 9, and the
            // result is 42.
            int num = start + ParamName.Length + 3 + 1;
            int end = strJson.IndexOf("\"", num);
            if (end < 0)
            {
                return "";
            }
            return strJson.Substring(num, end - num);
        }
        public static string DecodingForString(string base64String)
        {
            return ClientCXJsonAccess.DecodingForString(base64String, Encoding.GetEncoding(65001));
        }
        public static string GetBackJsonData(string url)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.ServicePoint.Expect100Continue = false;
            httpWebRequest.ServicePoint.UseNagleAlgorithm = false;
            httpWebRequest.ServicePoint.ConnectionLimit = 65500;
            httpWebRequest.AllowWriteStreamBuffering = false;
            httpWebRequest.Proxy = null;
            WebResponse response = httpWebRequest.GetResponse();
            StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
            StringBuilder stringBuilder = new StringBuilder();
            string value;
            // Lines are appended without their line breaks, so a body that spans several lines
            // comes back as one joined string.
            while ((value = streamReader.ReadLine()) != null)
            {
                stringBuilder.Append(value);
            }
            response.Close();
            httpWebRequest.Abort();
            return stringBuilder.ToString();
        }
        public static string GetBackSign(string[] arr_paramname, string InputInfo, string CommunicationKey)
        {
            string text = "";
            // 请求内容是 {name=value&...} 的形式，不是 JSON
            var form = InputInfo.Trim('{', '}').ParseQueryString();
            // Values are joined in the order of arr_paramname, not their order in the request, and
            // the key goes last, so the caller's list order decides the signature.
            int i = 0;
            while (i < arr_paramname.Length)
            {
                text += form[arr_paramname[i]];
                i++;
            }
            text += CommunicationKey;
            return ClientCXJsonAccess.GetMD5Hash(text);
        }
        public static string GetMD5Hash(string input)
        {
            StringBuilder stringBuilder = new StringBuilder();
            byte[] array = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(input));
            int i = 0;
            while (i < array.Length)
            {
                byte b = array[i];
                // Each of the 16 hash bytes becomes two uppercase hex digits, which gives a
                // 32-character string.
                stringBuilder.Append(b.ToString("X2").ToUpper());
                i++;
            }
            return stringBuilder.ToString();
        }
        public static string GetIP()
        {
            // This returns the first address that the local host name resolves to, and it throws
            // if the list is empty.
            return Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();
        }
    }
}
