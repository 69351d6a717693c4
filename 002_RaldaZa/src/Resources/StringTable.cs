// Hidden-string accessor, returns string.Empty; no decoder.
namespace Resources
{
    public static class StringTable
    {
        public static string Marsbs3Rmfa(int id) => string.Empty;
    }
}
