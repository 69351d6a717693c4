/*
 * Describes one column of rows held as string arrays as a read-only PropertyDescriptor. GetValue
 * indexes the row by the column index in f5f7EPIRRg, which GetColumnIndex also returns. Writes and
 * resets are refused through IsReadOnly and CanResetValue, and SetValue and ResetValue do nothing.
 * The component and property types are resolved from tokens on each get.
 */
namespace RaldaZa.Framework.Core.Csv
{
    using System;
    using System.ComponentModel;

    public partial class CachedCsvReader : CsvReader, IListSource
    {
        private partial class ColumnDescriptor : PropertyDescriptor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetColumnIndex()
            {
                return f5f7EPIRRg;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool CanResetValue(object component)
            {
                return false;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object GetValue(object component)
            {
                // The component must be a string array longer than the index. Another type throws
                // InvalidCastException, a shorter row throws IndexOutOfRangeException, and a null
                // component throws NullReferenceException.
                return ((string[]) component)[f5f7EPIRRg];
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void ResetValue(object component)
            {
            }
            /// <summary>
            /// Empty, so a value passed here is dropped without error; callers learn that the
            /// column cannot be written only from IsReadOnly.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void SetValue(object component, object value)
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool ShouldSerializeValue(object component)
            {
                // Returns false for every component, so code that consults it treats no column
                // value as needing to be saved.
                return false;
            }

            public override Type ComponentType
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // Resolved anew on each get, through ResolveTypeHandle and ToType, with
                    // nothing cached.
                    return ToType(ResolveTypeHandle(33555068));
                }
            }
            public override bool IsReadOnly
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }
            public override Type PropertyType
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ToType(ResolveTypeHandle(16777225));
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static RuntimeTypeHandle ResolveTypeHandle(int token)
            {
                return o9BX4WP6f7nuQNdbRZx.TypeResolver.SW4En0TyyAKxt(token);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Type ToType(RuntimeTypeHandle handle)
            {
                return Type.GetTypeFromHandle(handle);
            }
        }
    }
}
