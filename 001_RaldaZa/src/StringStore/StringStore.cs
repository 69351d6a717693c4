// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace StringStore
{
    public static class Strings
    {
        public static string Get(int id) => "s" + id;
    }

    public static class Table
    {
        public static string Get(int id) => "s" + id;
    }
}
