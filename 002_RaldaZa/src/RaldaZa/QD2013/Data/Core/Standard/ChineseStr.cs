// Hidden-string fields, string.Empty; no decoder.
namespace RaldaZa.QD2013.Data.Core.Standard
{
    internal static class ChineseStr
    {
        public static readonly string _ = string.Empty, 大图纸规格 = string.Empty, 大图纸尺寸宽换 = string.Empty;
    }
}
