// Hidden-string accessor, returns string.Empty; no decoder.
namespace ResourceStrings
{
    public static class ResourceStrings
    {
        public static string Get(int id) => string.Empty;
        public static string GetString(int id) => string.Empty;
        public static string BVFctyIUC6u(int id) => string.Empty;
    }

    public static class StringTable
    {
        public static string Get(int id) => string.Empty;
        public static string GetString(int id) => string.Empty;
        public static string lCt3WjtfUFd(int id) => string.Empty;
    }
}
