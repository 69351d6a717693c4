/*
 * Reads typed values from IDataReader columns and falls back to a default when a column is
 * missing, null or of another type. It also maps rows onto new objects by matching column names to
 * property names. The single-field, multi-field and string readers and Get all go through
 * FieldAsDefault. ToList reads the reader's current result set to its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Data;
using System.Reflection;

namespace RaldaZa.Framework.Extension
{
    public static class DataReaderExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FieldAsDefault<T>(this IDataReader dr, string fieldName, T defValue)
        {
            // Any exception, such as an unknown column name or an unboxing cast to a different
            // type (an Int32 column read as long), is swallowed and yields defValue.
            try
            {
                var val = dr[fieldName];
                return val == DBNull.Value ? defValue : (T)val;
            }
            catch (Exception)
            {
                return defValue;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FieldAs<T>(this IDataReader dataRow, string fieldName)
        {

            return FieldAsDefault<T>(dataRow, fieldName, default(T));
        }
        /// <summary>
        /// Returns the first field whose value differs from default(T), so a real 0 or false counts
        /// as absent: for fields A=0 and B=5 the result is 5, and if every field matches the
        /// default it returns default(T).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FieldAs<T>(this IDataReader dataRow, params string[] fieldName)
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
        public static string FieldAsString(this IDataReader dataRow, string fieldName, string defValue = "")
        {
            return FieldAsDefault(dataRow, fieldName, defValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TResult> ToList<TResult>(this IDataReader dr,
            Func<string, string> field2PropFunc = null,
            Func<TResult, bool> isCanAddFunc = null) where TResult : new()
        {
            if (dr == null) return null;
            List<TResult> result = new List<TResult>();
            Dictionary<int, PropertyInfo> dic = new Dictionary<int, PropertyInfo>();
            // Keys are upper-cased property names compared ordinally, so field2PropFunc, which
            // receives the upper-cased column name, must return an upper-cased name; two
            // properties differing only in case make ToDictionary throw.
            Dictionary<string, PropertyInfo> dicField = typeof(TResult).GetProperties().ToDictionary(p => p.Name.ToUpper());
            // The column-to-property map is built once before any row is read; columns with no
            // matching property are ignored.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                var fieldName = dr.GetName(i).ToUpper();
                var propName = field2PropFunc == null ? fieldName : field2PropFunc(fieldName);
                PropertyInfo prop;
                if (!string.IsNullOrEmpty(propName) && dicField.TryGetValue(propName, out prop) && prop != null)
                {
                    dic.Add(i, prop);
                }
            }
            while (dr.Read())
            {
                TResult t = new TResult();
                foreach (var item in dic)
                {
                    var fieldVal = dr[item.Key];
                    // A null column leaves the property at the value its constructor gave it.
                    if (fieldVal is DBNull) continue;
                    var prop = item.Value;
                    // Only a value whose runtime type differs from the property's type goes
                    // through ConvertBasicType.
                    if (prop.PropertyType != fieldVal.GetType())
                    {
                        var val = fieldVal.ConvertBasicType(prop.PropertyType);
                        prop.SetValue(t, val, null);
                    }
                    else
                    {
                        prop.SetValue(t, fieldVal, null);
                    }
                }
                // Rows rejected by isCanAddFunc are read but not returned.
                if (isCanAddFunc == null || isCanAddFunc(t))
                {
                    result.Add(t);
                }
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Get<T>(this IDataReader reader, String field)
        {
            return reader.FieldAsDefault<T>(field, default(T));
        }
    }
}
