// Stand-in for the enterprise cloud-data service: no signed-in account, so no service code and every request refuses.
using System.IO;

namespace RaldaZa.QD2013.QDBusiness.Service
{
    public class EnterpriseDataAPI
    {
        public static string GetHostUrl() => string.Empty;

        public static string GetServiceCode() => string.Empty;
    }

    public static class BaseAPI
    {
        public static string RequestGet(string url, string data, int timeout, string desc, string token, bool a, bool b, bool c) => null;

        public static Stream RequestGetStream(string url, string data, int timeout, string desc, string token, bool a, bool b, bool c) => null;

        public static ResultMessage RequestGetResultMessage(string url, string data, int timeout, string desc, string token, bool a, bool b) => null;
    }

    public class ResultMessage
    {
        public int ErrId { get; set; }

        public string Message { get; set; }
    }
}
