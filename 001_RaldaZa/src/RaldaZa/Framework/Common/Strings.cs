namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// Resource strings of this namespace; their text is not in the tree, so each is empty.
    /// </summary>
    internal static class Strings
    {
        internal static string SiphonIOException
        {
            get { return string.Empty; }
        }
    }
}
