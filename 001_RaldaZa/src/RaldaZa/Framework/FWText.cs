// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace RaldaZa.Framework
{
    public static class FWText
    {
        public static string GetWord(int id) => "s" + id;
    }
}
