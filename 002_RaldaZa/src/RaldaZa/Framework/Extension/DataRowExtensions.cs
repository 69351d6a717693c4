/*
 * Offers the same typed-field helpers as the data reader version, but over a DataRow, and every
 * failure returns the supplied default.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data;

namespace RaldaZa.Framework.Extension
{
    public static class DataRowExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FieldAs<T>(this DataRow dataRow, string fieldName)
        {

            return FieldAsDefault<T>(dataRow, fieldName, default(T));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FieldAsDefault<T>(this DataRow dataRow, string fieldName, T defValue)
        {
            // There is no DBNull check: a null column fails the cast and returns defValue, except
            // when T is object, where DBNull.Value itself comes back.
            try
            {
                return (T)dataRow[fieldName];
            }
            catch (Exception)
            {
                return defValue;
            }
        }
        /// <summary>
        /// As in the reader version, a value equal to default(T) is treated as missing and the next
        /// field is tried.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FieldAs<T>(this DataRow dataRow, params string[] fieldName)
        {
            var defValue = default(T);
            foreach (var field in fieldName)
            {
                var val = FieldAsDefault<T>(dataRow, field, defValue);
                if (val != null && !val.Equals(defValue)) return val;
            }
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FieldAsString(this DataRow dataRow, string fieldName, string defValue = "")
        {
            return FieldAsDefault(dataRow, fieldName, defValue);
        }
    }
}
