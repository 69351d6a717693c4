// Hidden-string table: each entry is a stable key made from its own number ("s" + n), never the text; no decoder.
namespace RaldaZa.QD2013.QDCommon
{
    internal static class LoaderStr
    {
        public static readonly Table logger1 = new Table();

        public sealed class Table
        {
            public string this[int id] => "s" + id;
        }
    }
}
