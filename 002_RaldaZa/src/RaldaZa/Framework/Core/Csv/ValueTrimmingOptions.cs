using System;

namespace RaldaZa.Framework.Core.Csv
{   
    /// <summary>
    /// Enumerates which kinds of values are trimmed of white space (Space and Tab). 
    /// Each member can be combined with the binary OR operator.
    /// </summary>
    [Flags]
    public enum ValueTrimmingOptions
    {
        /// <summary>
        /// White space is left untouched.
        /// </summary>
        None = 0,

        /// <summary>
        /// Unquoted values are trimmed.
        /// </summary>
        UnquotedOnly = 1,

        /// <summary>
        /// Quoted values are trimmed.
        /// </summary>
        QuotedOnly = 2,

        /// <summary>
        /// All values are trimmed.
        /// </summary>
        All = UnquotedOnly | QuotedOnly
    }
}
