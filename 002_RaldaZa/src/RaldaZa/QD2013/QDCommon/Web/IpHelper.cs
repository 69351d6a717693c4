namespace RaldaZa.QD2013.QDCommon.Web
{
    /// <summary>
    /// 信息价服务的地址与状态（written from its callers, the material summary's price page):
    /// 已登录（有令牌）时在线，地址取登录所得的取数地址
    /// </summary>
    public static class IpHelper
    {
        public static string HOST => "http://" + XXJLoginedInfos.ObtainData_Address + "/";

        public static bool IsOnline => !string.IsNullOrEmpty(XXJLoginedInfos.Xxj_Token);

        /// <summary>取数方式（"XXML"：按信息价目录）</summary>
        public static string Mode { get; set; } = "";
    }
}
