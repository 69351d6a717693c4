using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using RaldaZa.Framework.Core.CXAPI;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总.造价助手
{
    /// <summary>提交给造价助手统计的一条材料</summary>
    public class tj_cl
    {
        public string bh { get; set; }
        public string mc { get; set; }
        public string gg { get; set; }
        public string dw { get; set; }
        public string no { get; set; }
    }

    /// <summary>统计请求：材料的 JSON 与其签名</summary>
    public class tj_body
    {
        public string ids { get; set; }
        public string sign { get; set; }
    }

    public class tj_result_data
    {
        public string on { get; set; }
    }

    /// <summary>统计结果：on 为本次查询的单号</summary>
    public class tj_result
    {
        public string code { get; set; }
        public string message { get; set; }
        public tj_result_data data { get; set; }
    }

    public class cx_result_lixm
    {
        public string id { get; set; }
        public string no { get; set; }
        public string oldid { get; set; }
        public string price { get; set; }
    }

    public class cx_result_data
    {
        public List<cx_result_lixm> li { get; set; } = new List<cx_result_lixm>();
    }

    /// <summary>按单号查回的信息价</summary>
    public class cx_result
    {
        public string code { get; set; }
        public string message { get; set; }
        public cx_result_data data { get; set; }
    }

    /// <summary>造价助手（在线信息价）服务：经通讯服务器（Setup/CommunicationServer.xml）提交统计、查询信息价</summary>
    public static class CostAssistantHelper
    {
        private static UcSysAPI Api => new UcSysAPI();

        /// <summary>已载入信息价的材料的出处编号，逗号分隔</summary>
        public static string GetNos(List<ClHzItem> clhzs)
        {
            return string.Join(",", clhzs.Select(c => c.XXJ_NO).Where(n => !string.IsNullOrEmpty(n)).Distinct());
        }

        public static void OpenNos(Process process, string no)
        {
            Open(process, Api.CommunicationUrl + "/xxj/no?no=" + Uri.EscapeDataString(no ?? ""));
        }

        public static void ShowQueryForm(Process process, tj_result result, string title)
        {
            Open(process, Api.CommunicationUrl + "/xxj/query?on=" + Uri.EscapeDataString(result.data.on) + "&title=" + Uri.EscapeDataString(title ?? ""));
        }

        private static void Open(Process process, string url)
        {
            if (process != null && !process.HasExited)
                return;
            Process.Start(url);
        }

        public static List<tj_cl> LoadAllFilesData(List<ClHzItem> list)
        {
            return list.Select(c => new tj_cl { bh = c.BH, mc = c.MC, gg = c.GG, dw = c.DW, no = c.XXJ_NO }).ToList();
        }

        public static string GetJson(List<tj_cl> cls)
        {
            return JsonConvert.SerializeObject(cls);
        }

        /// <summary>用通讯密钥对内容签名（MD5 十六进制）；没有密钥时为空</summary>
        public static string GetSignedData(string ids)
        {
            string key = Api.CommunicationKey;
            if (string.IsNullOrEmpty(key))
                return "";
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(ids + key)).Select(b => b.ToString("x2")));
        }

        /// <summary>提交统计；服务给出单号时为真</summary>
        public static bool tj(tj_body body, ref tj_result result)
        {
            result = Call<tj_result>("/xxj/tj", JsonConvert.SerializeObject(body));
            return result != null && result.data != null && !string.IsNullOrEmpty(result.data.on);
        }

        /// <summary>按单号取信息价；服务有回应时为真</summary>
        public static bool GetXxjData(string on, ref cx_result cx)
        {
            cx = Call<cx_result>("/xxj/cx", JsonConvert.SerializeObject(new { on }));
            return cx != null && cx.data != null;
        }

        /// <summary>向通讯服务器 POST；回应是 JSON 或其 Base64。连不上或读不懂时为 null</summary>
        private static T Call<T>(string path, string json) where T : class
        {
            try
            {
                string text;
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    text = client.UploadString(Api.CommunicationUrl + path, json);
                }
                if (!text.TrimStart().StartsWith("{"))
                    text = Encoding.UTF8.GetString(Convert.FromBase64String(text));
                return JsonConvert.DeserializeObject<T>(text);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
