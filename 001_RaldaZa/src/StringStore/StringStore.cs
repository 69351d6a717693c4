// Hidden-string accessor, returns string.Empty; no decoder.
namespace StringStore
{
    public static class Strings
    {
        public static string Get(int id) => string.Empty;
    }

    public static class Table
    {
        public static string Get(int id) => string.Empty;
    }
}
