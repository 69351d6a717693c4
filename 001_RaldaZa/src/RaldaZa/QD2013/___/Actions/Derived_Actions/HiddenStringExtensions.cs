// Hidden-string accessor, returns string.Empty; no decoder.
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    internal static class HiddenStringExtensions
    {
        public static string HS2HX7(this string s) => string.Empty;
    }
}
