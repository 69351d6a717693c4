// Hidden-string accessor, returns string.Empty; no decoder.
namespace RaldaZa
{
    public static class StringTable
    {
        public static readonly Reader Default = new Reader();
        public static string Get(int id) => string.Empty;
        public static string YOOnZ6LLN90(int id) => string.Empty;

        public sealed class Reader
        {
            public string Get(int id) => string.Empty;
        }
    }
}
