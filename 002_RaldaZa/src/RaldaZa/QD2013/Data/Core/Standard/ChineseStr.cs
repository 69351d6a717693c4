// Hidden-string fields: each holds a stable key made from its own name, never the text; no decoder.
namespace RaldaZa.QD2013.Data.Core.Standard
{
    internal static class ChineseStr
    {
        public static readonly string _ = nameof(_), 大图纸规格 = nameof(大图纸规格), 大图纸尺寸宽换 = nameof(大图纸尺寸宽换);
    }
}
