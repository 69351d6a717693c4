// Hidden-string accessor: returns the key it is given, never the text; no decoder.
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    internal static class HiddenStringExtensions
    {
        public static string HS2HX7(this string s) => s;
    }
}
