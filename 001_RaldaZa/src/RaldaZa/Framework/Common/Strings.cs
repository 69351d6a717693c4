namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// Resource strings of this namespace; their text is not in the tree, so each answers its own name.
    /// </summary>
    internal static class Strings
    {
        internal static string SiphonIOException
        {
            get { return nameof(SiphonIOException); }
        }
    }
}
