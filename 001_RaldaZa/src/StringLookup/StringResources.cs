// Hidden-string accessor, returns string.Empty; no decoder.
namespace StringLookup
{
    public static class StringResources
    {
        public static string ry2dlVIvIiM(int id) => string.Empty;
    }
}
