// Hidden-string accessor, returns string.Empty; no decoder.
namespace HwHp17KdMbb9H16exS3
{
    public static class STR
    {
        public static string _139552 => string.Empty;
        public static string _350782 => string.Empty;
        public static string _350796 => string.Empty;
        public static string _350854 => string.Empty;
        public static string _350944 => string.Empty;
    }
}
