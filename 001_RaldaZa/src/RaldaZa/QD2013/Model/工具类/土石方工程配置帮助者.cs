using System.Linq;

namespace RaldaZa.QD2013.Model.工具类
{
    /// <summary>土石方工程的识别</summary>
    public static class 土石方工程配置帮助者
    {
        //清单编码前六位：房屋建筑 A.1 土方、石方、回填，市政 土方、石方、回填
        private static readonly string[] QdTfGcPrefixes = { "010101", "010102", "010103", "040101", "040102", "040103" };

        public static bool QdIsTfGc(string bh)
        {
            return !string.IsNullOrEmpty(bh) && QdTfGcPrefixes.Any(bh.StartsWith);
        }

        //定额编号：第一章 土石方工程（A1-）
        public static bool DeIsTfGc(string bh)
        {
            return !string.IsNullOrEmpty(bh) && bh.StartsWith("A1-");
        }
    }
}
