/*
 * Reads a typed DataRow column through Field<T> and returns default(T) whenever that throws, for
 * example on a missing column or a wrong type.
 */
using System.Data;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.Data.Common.Utils;

public static class DataRowExtensions2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static T ValueAs<T>(this DataRow row, string columnName)
    {
        try
        {
            return row.Field<T>(columnName);
        }
        catch
        {
            return default(T);
        }
    }
}
