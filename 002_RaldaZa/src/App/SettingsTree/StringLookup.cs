// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder. In the callers' namespace, as the
// namespace StringLookup hides any class of that name further out.
namespace App.SettingsTree
{
    public static class StringLookup
    {
        public static string Get(int id) => "s" + id;
    }
}
