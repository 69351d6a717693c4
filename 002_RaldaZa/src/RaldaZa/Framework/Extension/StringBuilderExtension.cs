/*
 * Empties a StringBuilder and releases its buffer.
 */
using System.Text;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// StringBuilderExtension
    /// </summary>
    public static class StringBuilderExtension
    {
        /// <summary>
        /// Clear
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clear(this StringBuilder value)
        {
            // Length must drop to 0 first, because setting Capacity below the current Length
            // throws ArgumentOutOfRangeException.
            value.Length = 0;
            value.Capacity = 0;
        }
    }
}
