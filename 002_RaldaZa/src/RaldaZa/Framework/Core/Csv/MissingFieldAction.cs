namespace RaldaZa.Framework.Core.Csv
{
    /// <summary>
    /// Enumerates the actions that can be performed if a field is missing.
    /// </summary>
    public enum MissingFieldAction
    {
        /// <summary>
        /// A parsing error will be reported when a field is missing.
        /// </summary>
        ParseError = 0,
        /// <summary>
        /// Missing fields will be replaced by an empty value.
        /// </summary>
        ReplaceByEmpty = 1,
        /// <summary>
        /// Missing fields will be replaced by null ('nothing' in VB).
        /// </summary>
        ReplaceByNull = 2
    }
}
