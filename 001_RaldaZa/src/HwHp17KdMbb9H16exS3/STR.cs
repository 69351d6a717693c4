// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace HwHp17KdMbb9H16exS3
{
    public static class STR
    {
        public static string _139552 => "s139552";
        public static string _350782 => "s350782";
        public static string _350796 => "s350796";
        public static string _350854 => "s350854";
        public static string _350944 => "s350944";
    }
}
