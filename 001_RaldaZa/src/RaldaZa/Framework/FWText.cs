// Hidden-string accessor, returns string.Empty; no decoder.
namespace RaldaZa.Framework
{
    public static class FWText
    {
        public static string GetWord(int id) => string.Empty;
    }
}
