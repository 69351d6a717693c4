/*
 * Converts loosely typed values to strings, doubles and requested target types, and lists property
 * names via reflection. ChangeTypeTo handles string, bool and Guid itself. It unwraps Nullable<T>
 * with IsNullableType and recurses on the underlying type. It hands every other type to
 * Convert.ChangeType with the invariant culture. The GetPropertyNames overloads chain from an
 * instance to its runtime type to the ordered form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Globalization;

#nullable disable
namespace ObjectHelpers;

internal static class ObjectExtensions
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToStringOrEmpty(this object a)
    {
        return (a != null) ? a.ToString() : string.Empty;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double ToDouble(this object a)
    {
        if (a == null)
        {
            return 0.0;
        }

        // Only these three boxed types convert directly; any other type, such as long or decimal,
        // goes through text parsing.
        if (a is double || a is float || a is int)
        {
            return Convert.ToDouble(a);
        }

        double result;
        // TryParse uses the current culture and leaves result at 0 on failure, so "abc" gives 0.0
        // instead of throwing.
        double.TryParse(a.ToString(), out result);
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsNullableType(Type a, out Type b)
    {
        if (a.IsGenericType && a.GetGenericTypeDefinition() == typeof(Nullable<>))
        {
            b = a.GetGenericArguments()[0];
            return true;
        }

        b = null;
        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static object ChangeTypeTo(this object a, Type b)
    {
        if (b == typeof(string))
        {
            return Convert.ChangeType(a, b, CultureInfo.InvariantCulture);
        }

        if (b == typeof(bool))
        {
            // Matching ignores case and surrounding whitespace, so " True " becomes "true".
            string text = a.ToString().Trim().ToLower();
            if (text == "false" || text == "0" || text == "f")
            {
                return false;
            }

            if (text == "true" || text == "yes" || text == "t")
            {
                return true;
            }

            int result;
            // Other text must parse as an integer: "2" gives true, and non-numeric text throws.
            if (!int.TryParse(text, out result))
            {
                throw new Exception("对象类型:" + text);
            }

            return result != 0;
        }

        if (b == typeof(Guid))
        {
            return new Guid(a.ToString());
        }

        Type underlyingType;
        if (!IsNullableType(b, out underlyingType))
        {
            return Convert.ChangeType(a, b, CultureInfo.InvariantCulture);
        }

        // For nullable targets, null or an empty string gives null; otherwise "5" with int?
        // recurses with int and returns 5.
        if (a == null)
        {
            return null;
        }

        if (a.ToString().Equals(string.Empty))
        {
            return null;
        }

        return ChangeTypeTo(a, underlyingType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<string> GetPropertyNames(this object a)
    {
        if (a == null)
        {
            return new List<string>();
        }

        return a.GetType().GetPropertyNames();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<string> GetPropertyNames(this Type a)
    {
        return a.GetPropertyNames(turnOrder: true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<string> GetPropertyNames(this Type a, bool turnOrder)
    {
        if (a == null)
        {
            return new List<string>();
        }

        IQueryable<PropertyInfo> queryable = a.GetProperties().AsQueryable();
        if (turnOrder)
        {
            // Sorting by MetadataToken gives a stable sequence that follows metadata order.
            queryable = queryable.OrderBy(p => p.MetadataToken);
        }

        return queryable.Select(p => p.Name).ToList();
    }
}
