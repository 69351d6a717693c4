// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace RaldaZa
{
    public static class StringTable
    {
        public static readonly Reader Default = new Reader();
        public static string Get(int id) => "s" + id;
        public static string YOOnZ6LLN90(int id) => "s" + id;

        public sealed class Reader
        {
            public string Get(int id) => "s" + id;
        }
    }
}
