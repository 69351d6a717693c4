/*
 * Describes one column of a cached CSV row for data binding. Each row is passed in as a string
 * array, and GetValue indexes it with the stored column position. The descriptor is read-only:
 * SetValue and ResetValue do nothing, CanResetValue and ShouldSerializeValue return false, and
 * IsReadOnly returns true. ComponentType and PropertyType are resolved at call time from fixed
 * tokens through GetTypeHandleFromToken and then GetTypeFromHandle.
 */
using System;
using System.ComponentModel;

namespace RaldaZa.Framework.Core.Csv
{
    /// <summary>
    /// 一个快速只进只读访问CSV数据读取。
    /// </summary>
    public partial class CachedCsvReader : CsvReader, IListSource
    {
        private partial class ColumnDescriptor : PropertyDescriptor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool CanResetValue(object component)
            {
                return false;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object GetValue(object component)
            {
                // The component must be a string array with more than ColumnIndex() entries. For
                // example, with index 2 and the row {"a","b","c"}, the value is "c". Any other
                // type throws InvalidCastException, and a shorter row throws
                // IndexOutOfRangeException.
                return ((string[])component)[ColumnIndex()];
            }

            /// <summary>
            /// Does nothing, which matches CanResetValue returning false.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void ResetValue(object component)
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public int ColumnIndex()
            {
                return rfwBPggscL;
            }

            /// <summary>
            /// The value is discarded, so the row is never written through this descriptor, which
            /// is consistent with IsReadOnly.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void SetValue(object component, object value)
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            /// <summary>
            /// Each get resolves the type again from its token; nothing is cached.
            /// </summary>
            public override System.Type ComponentType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return GetTypeFromHandle(GetTypeHandleFromToken(33555070)); } }
            public override bool IsReadOnly { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return true; } }
            public override System.Type PropertyType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return GetTypeFromHandle(GetTypeHandleFromToken(16777225)); } }

            /// <summary>
            /// Maps a metadata token to a runtime type handle through the token resolver;
            /// GetTypeFromHandle then turns that handle into a Type.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token)
            {
                return YtX4wQpO9sxRniQm1VI.TokenResolver.IIefnHOSQ2SFc(token);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
            {
                return Type.GetTypeFromHandle(handle);
            }
        }
    }
}
