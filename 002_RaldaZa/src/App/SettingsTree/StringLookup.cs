// Hidden-string accessor, returns string.Empty; no decoder. In the callers' namespace, as the
// namespace StringLookup hides any class of that name further out.
namespace App.SettingsTree
{
    public static class StringLookup
    {
        public static string Get(int id) => string.Empty;
    }
}
