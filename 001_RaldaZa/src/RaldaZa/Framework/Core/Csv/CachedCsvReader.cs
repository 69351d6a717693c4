/*
 * A read-only PropertyDescriptor over one column of a row. GetValue treats the component as a
 * string array and returns the element at the stored index, which apKhAlHPI0 also returns.
 * SetValue and ResetValue do nothing, CanResetValue and ShouldSerializeValue return false, and
 * IsReadOnly is true, so data binding can only read through it. ComponentType and PropertyType
 * come from type tokens turned into types by ResolveTypeHandle and TypeFromHandle.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Core.Csv
{
    public partial class CachedCsvReader : CsvReader, IListSource
    {
        private partial class yhS5ViXFZqaVGshls4Y : PropertyDescriptor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int apKhAlHPI0()
            {
                return QEBheaxFE0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool CanResetValue(object component)
            {
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object GetValue(object component)
            {
                // The component must be a string[] longer than the index. Otherwise the cast
                // throws InvalidCastException or the access throws IndexOutOfRangeException. For
                // example, with index 2 and {"a", "b", "c"} the result is "c".
                return ((string[])component)[QEBheaxFE0];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void ResetValue(object component)
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void SetValue(object component, object value)
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
            public override Type ComponentType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return TypeFromHandle(ResolveTypeHandle(33555070));
                }
            }
            public override bool IsReadOnly
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }
            public override Type PropertyType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return TypeFromHandle(ResolveTypeHandle(16777225));
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static RuntimeTypeHandle ResolveTypeHandle(int token)
            {
                return BrJmaAKt9iJwMMiNonl.B7ZhccKJM7BHr1OpWdU.Y5I8L3cIkec1v(token);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Type TypeFromHandle(RuntimeTypeHandle handle)
            {
                return Type.GetTypeFromHandle(handle);
            }
        }
    }
}
