// Hidden-string table, every entry string.Empty; no decoder.
namespace RaldaZa.QD2013.QDCommon
{
    internal static class LoaderStr
    {
        public static readonly Table logger1 = new Table();

        public sealed class Table
        {
            public string this[int id] => string.Empty;
        }
    }
}
