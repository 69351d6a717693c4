// Hidden-string accessor, returns string.Empty; no decoder.
namespace Resources
{
    public static class StringResources
    {
        public static string GetString(int id) => string.Empty;
        public static string cp20Ar5uOTg(int id) => string.Empty;
    }
}
