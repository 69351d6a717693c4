// Hidden-string fields: each holds a stable key made from its own number ("s" + n), never the text; no decoder.
namespace QDDocument
{
    public static class AbsManage
    {
        public static readonly string TEXT_23 = "s23", TEXT_24 = "s24", TEXT_25 = "s25", TEXT_26 = "s26";
        public static readonly string TEXT_198 = "s198", TEXT_199 = "s199", TEXT_200 = "s200";
    }
}
