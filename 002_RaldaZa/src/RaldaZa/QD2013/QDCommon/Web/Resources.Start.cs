// Resource strings with no text in the tree: each answers its own name.
namespace RaldaZa.QD2013.QDCommon.Web
{
    internal static class Resources
    {
        internal static string 材料价XMLConfig => nameof(材料价XMLConfig);
        internal static string 网络地址 => nameof(网络地址);
        internal static string 兑换备案凭证地址 => nameof(兑换备案凭证地址);
        internal static string 获取数据网络地址 => nameof(获取数据网络地址);
    }
}
