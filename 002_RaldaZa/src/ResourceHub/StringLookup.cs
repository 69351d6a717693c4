// Hidden-string accessor, returns string.Empty; no decoder.
namespace ResourceHub
{
    public static class StringLookup
    {
        public static string HXmL7Rp51Te(int id) => string.Empty;
    }
}
