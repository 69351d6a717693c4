/*
 * Provides a guard that throws ArgumentNullException when a reference-type value is null.
 */
using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    public static class ClassExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ThrowIfArgumentIsNull<T>(this T obj, string text) where T : class
        {
            if (obj == null)
            {
                // The single-string constructor takes a parameter name, so the text plus the fixed
                // suffix becomes ParamName.
                throw new ArgumentNullException(text + "不能为空");
            }
        }
    }
}
