// Resource strings with no text in the tree: empty.
namespace RaldaZa.QD2013.QDCommon.Web
{
    internal static class Resources
    {
        internal static string 材料价XMLConfig => string.Empty;
        internal static string 网络地址 => string.Empty;
        internal static string 兑换备案凭证地址 => string.Empty;
        internal static string 获取数据网络地址 => string.Empty;
    }
}
