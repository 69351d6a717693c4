// Hidden-string fields, string.Empty; no decoder.
namespace QDDocument
{
    public static class AbsManage
    {
        public static readonly string TEXT_23 = string.Empty, TEXT_24 = string.Empty, TEXT_25 = string.Empty, TEXT_26 = string.Empty;
        public static readonly string TEXT_198 = string.Empty, TEXT_199 = string.Empty, TEXT_200 = string.Empty;
    }
}
