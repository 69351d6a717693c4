using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.Service
{
    /// <summary>
    /// 企业数据服务：在程序的通讯服务器上（CommunicationServer.xml，如 UcSysAPI 所读），以登录账户的令牌为服务码
    /// </summary>
    public class EnterpriseDataAPI
    {
        /// <summary>服务的地址，以 / 结尾；程序旁没有通讯服务器的设置时为空</summary>
        public static string GetHostUrl()
        {
            try
            {
                return new RaldaZa.Framework.Core.CXAPI.UcSysAPI().CommunicationUrl.TrimEnd('/') + "/";
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }

        /// <summary>登录账户的令牌；未登录时为空</summary>
        public static string GetServiceCode() => UserInfo.TokenID ?? string.Empty;
    }

    /// <summary>
    /// 企业数据服务的请求：data 为空时 GET，否则以 data 为正文 POST；令牌在请求头 token 中，timeout 以秒计。
    /// 服务没有答复或拒绝时为 null（ResultMessage 则是拒绝的答复），原因连同 desc 记入跟踪
    /// </summary>
    public static class BaseAPI
    {
        public static string RequestGet(string url, string data, int timeout, string desc, string token, bool a, bool b, bool c)
        {
            byte[] body = Request(url, data, timeout, desc, token, out bool refused);
            return body == null || refused ? null : Encoding.UTF8.GetString(body);
        }

        public static Stream RequestGetStream(string url, string data, int timeout, string desc, string token, bool a, bool b, bool c)
        {
            byte[] body = Request(url, data, timeout, desc, token, out bool refused);
            return body == null || refused ? null : new MemoryStream(body);
        }

        public static ResultMessage RequestGetResultMessage(string url, string data, int timeout, string desc, string token, bool a, bool b)
        {
            byte[] body = Request(url, data, timeout, desc, token, out _);
            return body == null ? null : JsonConvert.DeserializeObject<ResultMessage>(Encoding.UTF8.GetString(body));
        }

        // 答复的正文；refused：服务以错误状态拒绝（正文为其答复）
        private static byte[] Request(string url, string data, int timeout, string desc, string token, out bool refused)
        {
            refused = false;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout * 1000;
                request.Headers["token"] = token ?? "";
                if (!string.IsNullOrEmpty(data))
                {
                    byte[] content = Encoding.UTF8.GetBytes(data);
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    using (Stream s = request.GetRequestStream())
                        s.Write(content, 0, content.Length);
                }
                using (WebResponse response = request.GetResponse())
                    return ReadAll(response);
            }
            catch (WebException e) when (e.Response != null)
            {
                refused = true;
                Trace.WriteLine(desc + ": " + e.Message);
                using (e.Response)
                    return ReadAll(e.Response);
            }
            catch (Exception e)
            {
                Trace.WriteLine(desc + ": " + e.Message);
                return null;
            }
        }

        private static byte[] ReadAll(WebResponse response)
        {
            using (var copy = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(copy);
                return copy.ToArray();
            }
        }
    }

    public class ResultMessage
    {
        public int ErrId { get; set; }

        public string Message { get; set; }
    }
}
