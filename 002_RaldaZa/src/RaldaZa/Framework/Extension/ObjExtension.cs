/*
 * Extension methods for loose type conversion, string helpers and reflection lookups, most of
 * which avoid throwing. The To family converts an IConvertible with Convert.ChangeType; the
 * OrDefault/OrOther/OrNull variants wrap that call and swallow any exception. ConvertBasicType
 * does special cases first: DateTime through ParseTimeZoneDateTime, bool words and integers, Guid
 * and Nullable<T>. Only then does it fall back to ChangeType with the invariant culture.
 * GetPropertyNames builds expression-tree lambdas over a queryable of PropertyInfo to sort and
 * project the property names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// 对象转换扩展类
    /// </summary>
    [CLSCompliant(false)]
    public static partial class ObjExtension
    {
        /// <summary>
        /// 转型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T To<T>(this IConvertible obj)
        {
    // ChangeType uses the current culture here, and any failure surfaces as its exception
    // (InvalidCast, Format, Overflow); the wrappers below depend on that throwing.
    return (T)System.Convert.ChangeType(obj, typeof(T));
        }
        /// <summary>
        /// 安全转型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToOrDefault<T>(this IConvertible obj)
        {
            // The catch-all also absorbs overflow, e.g. "300" converted to byte yields default 0,
            // and "abc" converted to int yields 0.
            try
            {
                return obj.To<T>();
            }
            catch
            {
                return default(T);
            }
        }
        /// <summary>
        /// 安全转型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToOrDefault<T>(this IConvertible obj, out T newObj)
        {
            // Returns true only when the conversion succeeded, so callers can tell a converted 0
            // from a failed one.
            try
            {
                newObj = obj.To<T>();
                return true;
            }
            catch
            {
                newObj = default(T);
                return false;
            }
        }
        /// <summary>
        /// 安全转型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToOrOther<T>(this IConvertible obj, T other)
        {
            // Same as ToOrDefault but the fallback is supplied, e.g. "x".ToOrOther<int>(-1) gives
            // -1.
            try
            {
                return obj.To<T>();
            }
            catch
            {
                return other;
            }
        }
        /// <summary>
        /// 安全转型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToOrOther<T>(this IConvertible obj, out T newObj, T other)
        {
            // newObj is assigned on both paths, as an out parameter must be; the bool reports
            // which path ran.
            try
            {
                newObj = obj.To<T>();
                return true;
            }
            catch
            {
                newObj = other;
                return false;
            }
        }
        /// <summary>
        /// 安全转型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToOrNull<T>(this IConvertible obj) where T : class
        {
            // Restricted to reference types so the failure result can be null rather than default.
            try
            {
                return obj.To<T>();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 安全转型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToOrNull<T>(this IConvertible obj, out T newObj) where T : class
        {
            try
            {
                newObj = obj.To<T>();
                return true;
            }
            catch
            {
                newObj = null;
                return false;
            }
        }

        /// <summary>
        /// 转字符串
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToStr(this object obj)
        {
            // Null maps to the empty string instead of throwing, so chained calls like
            // ToStr().Trim() are safe on null.
            if (obj != null)
            {
                return obj.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 字符串比较
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEqual(this string obj, string obj1)
        {
            // Null and "" count as equal; otherwise this is ordinal == comparison, so case
            // differences make it false.
            return (obj == obj1 || (string.IsNullOrEmpty(obj) && string.IsNullOrEmpty(obj1)));
        }

        /// <summary>
        /// 转浮点类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloat(this object obj)
        {
            // Boxed double, float and Int32 are unboxed directly; anything else is converted
            // through its text form.
            if (obj == null) return 0;
            if (obj is double)
            {
                return (double)obj;
            }
            if (obj is float)
            {
                return (double)(float)obj;
            }
            if (obj is Int32)
            {
                return Convert.ToDouble(obj);
            }
            return obj.ToString().ToFloat();
        }

        /// <summary>
        /// 转整型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this object obj)
        {
            // Only a boxed Int32 is unboxed; a boxed long or double goes through its text form
            // instead.
            if (obj == null) return 0;
            if (obj is Int32)
            {
                return (int)obj;
            }
            return obj.ToString().ToInt();

        }

        /// <summary>
        /// 判断是否可转换为值类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullable(Type type, out Type valueType)
        {
            // Only Nullable<X> qualifies; valueType receives X, e.g. int? gives typeof(int), and
            // stays null otherwise.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                valueType = type.GetGenericArguments()[0];
                return true;
            }
            valueType = null;
            return false;
        }

        /// <summary>
        /// 解析日期的时区
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DateTime ParseTimeZoneDateTime(object a, object b)
        {
            // Parsing failure yields DateTime.MinValue rather than an exception, so
            // ConvertBasicType never throws for DateTime text.
            DateTimeOffset dateTimeOffset;
            // The cast requires a string; the culture passed as the second argument is used as the
            // format provider for parsing.
            if (!DateTimeOffset.TryParse((string)a, b as IFormatProvider, DateTimeStyles.None, out dateTimeOffset))
            {
                return DateTime.MinValue;
            }
            // A zero offset returns a Utc-kind value; any other offset returns the clock time as
            // written (e.g. text ending +08:00 keeps its 08:00-zone hour), not shifted to UTC.
            if (dateTimeOffset.Offset == TimeSpan.Zero)
            {
                return dateTimeOffset.UtcDateTime;
            }
            else
            {
                return dateTimeOffset.DateTime;
            }
        }

        /// <summary>
        /// 类型之间互转
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ConvertBasicType(this object value, Type dstType)
        {
            //! DateTime
            //! 只考虑.Net原生实现
            if (dstType == typeof(DateTime))
            {
                // value must be non-null here and in the bool and Guid branches, because ToString
                // is called before any null check.
                return ParseTimeZoneDateTime(value.ToString(), CultureInfo.InvariantCulture);
            }

            //! 如果为bool类型
            if ((dstType == typeof(bool)))
            {
                // The text is trimmed and lowercased before the word checks; text matching no
                // listed word must be an integer.
                var tempv = value.ToString().Trim();
                tempv = tempv.ToLower();
                if (tempv == "FALSE_TEXT_1" || tempv == "FALSE_TEXT_2" || tempv == "FALSE_TEXT_3")
                {
                    return false;
                }
                if (tempv == "TRUE_TEXT_1" || tempv == "TRUE_TEXT_2" || tempv == "TRUE_TEXT_3")
                {
                    return true;
                }
                int outp;
                // Nonzero integers mean true: "2" gives true, "0" gives false, and text that is
                // not an integer throws.
                if (!int.TryParse(tempv, out outp))
                {
                    throw new Exception("不能将字符串类型转换为:" + tempv);
                }
                return outp != 0;
            }

            // Guid text must be in a format the Guid constructor accepts, otherwise it throws.
            if (dstType == typeof(Guid))
            {
                return new System.Guid(value.ToString());
            }
            Type underlyingType;
            // Nullable targets such as DateTime? miss the exact-type checks above and land here;
            // they recurse with the underlying type, e.g. "5" to int? yields boxed 5.
            if (ObjExtension.IsNullable(dstType, out underlyingType))
            {
                if (value == null)
                {
                    return null;
                }
                // Empty text becomes null for nullable targets, so a blank field maps to "no
                // value" rather than failing.
                if (string.IsNullOrEmpty(value.ToString()))
                {
                    return null;
                }
                else
                {
                    return ConvertBasicType(value, underlyingType);
                }
            }

            //! 其他类型
            return System.Convert.ChangeType(value, dstType, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// 获得属性名集合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetPropertyNames(this object source)
        {
            // Null input gives an empty list instead of throwing; the Type overload used next
            // defaults to declaration order.
            if (source == null)
            {
                return new List<string>();
            }
            return source.GetType().GetPropertyNames();
        }

        /// <summary>
        /// 获得属性集合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetPropertyNames(this Type source)
        {
            return source.GetPropertyNames(true);
        }
        /// <summary>
        /// 获得属性集合
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetPropertyNames(this Type source, bool declarationOrder)
        {
            if (source == null)
            {
                return new List<string>();
            }
            // GetProperties returns public instance and static properties; AsQueryable lets the
            // expression-tree lambdas below be applied.
            var result = source.GetProperties().AsQueryable();
            if (declarationOrder)
            {
                // 按声明顺序排序
                var parameter = Expression.Parameter(typeof(PropertyInfo), "p");
                // Sorts by each property's MetadataToken, read through the get_MetadataToken
                // accessor on MemberInfo.
                var orderLambda = Expression.Lambda<Func<PropertyInfo, int>>(Expression.Property(parameter, typeof(MemberInfo).GetMethod("get_MetadataToken")), parameter);
                result = result.OrderBy(orderLambda);
            }
            // 获得名称
            {
                var parameter = Expression.Parameter(typeof(PropertyInfo), "p");
                // Projects each PropertyInfo to its Name, read through get_Name, then materialises
                // the list.
                var selectLambda = Expression.Lambda<Func<PropertyInfo, string>>(Expression.Property(parameter, typeof(MemberInfo).GetMethod("get_Name")), parameter);
                return result.Select(selectLambda).ToList();
            }

        }

        /// <summary>
        /// 是否空对象，只应用于数字与字符串类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEmptyValue(this object value)
        {
            // Null, empty text and numeric text equal to zero count as empty; e.g. "0.00" is
            // empty, while "abc" and "1" are not.
            if (value == null)
            {
                return true;
            }
            string temp = value.ToString();
            if (string.IsNullOrEmpty(temp))
            {
                return true;
            }
            double dvalue = 0;
            // double.TryParse uses the current culture, so decimal separators follow that culture.
            if (double.TryParse(temp, out dvalue))
            {
                if (DoubleExtensions.IsEqZero(dvalue))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
