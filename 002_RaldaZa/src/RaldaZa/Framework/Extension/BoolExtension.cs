/*
 * Converts a bool to 1 or 0, or to the letters T or F.
 */
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    public static class BoolExtension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this bool bol)
        {
            if (bol == false) return 0;
            return 1;
        }
        /// <summary>
        /// A call written as b.ToString() binds to bool's own instance method, so this is reached
        /// only as BoolExtension.ToString(b).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToString(this bool bol)
        {
            if (bol == false) return "F";
            return "T";
        }
    }
}
