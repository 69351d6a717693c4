/*
 * Converts loosely typed values into requested CLR types and reads XML attributes as text or typed
 * values. ConvertToType picks a branch by comparing the target type with types resolved from
 * metadata tokens. It handles text that yields booleans and single-argument generic wrappers, and
 * otherwise falls back to Convert.ChangeType with the invariant culture. The wrapper branch
 * recurses on its inner type argument through ConvertValue. The property-name helpers list a
 * type's public property names, optionally sorted. XmlAttributeReader fetches an attribute from an
 * element, treats a missing one as an empty string, and passes non-empty text to an external typed
 * converter.
 */
#pragma warning disable 0169,0414,0108,0169
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace ValueConversion
{
   internal static class ValueConverter
   {
      /// <summary>
      /// A null value yields string.Empty; any other value uses its own ToString override.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static string ToStringOrEmpty(this object a)
      {
         if (a != null)
         {
            return a.ToString();
         }
         return string.Empty;
      }
      /// <summary>
      /// Null gives 0.0, and a boxed double is unboxed directly. Float and int are widened through
      /// Convert, and any other value is parsed from its ToString text, so 5L becomes "5" and then
      /// 5.0.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double ToDouble(this object a)
      {
         if (a == null)
         {
            return 0.0;
         }
         if (a is double)
         {
            return (double)a;
         }
         if (a is float || a is int)
         {
            return Convert.ToDouble(a);
         }
         return ParseDouble(a.ToString());
      }
      /// <summary>
      /// Succeeds only for a constructed generic type whose definition equals the token-resolved
      /// type, and returns its first type argument. Non-generic types and other generic definitions
      /// give false with a null out value.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static bool TryGetGenericArgument(Type a, out Type b)
      {
         if (a.IsGenericType && AreSameType(a.GetGenericTypeDefinition(), GetTypeFromHandle(GetTypeHandleFromToken(16777305))))
         {
            b = a.GetGenericArguments()[0];
            return true;
         }
         b = null;
         return false;
      }
      /// <summary>
      /// Branch order matters: each token-resolved type is tested before the generic-wrapper check.
      /// A type matching none of them falls through to Convert.ChangeType, which throws for values
      /// it cannot convert.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static object ConvertToType(this object a, Type b)
      {
         if (AreSameType(b, GetTypeFromHandle(GetTypeHandleFromToken(16777409))))
         {
            return ChangeType(a, b, GetInvariantCulture());
         }
         if (AreSameType(b, GetTypeFromHandle(GetTypeHandleFromToken(16777220))))
         {
            // Text is trimmed and lower-cased before comparison, so surrounding spaces and letter
            // case do not affect the match. A null value throws here because ToString is called on
            // it.
            string text = (string)ToLowerString(TrimString(a.ToString()));
            if (StringEquals(text, ResourceStrings.StringTable.lCt3WjtfUFd(51808))
               || StringEquals(text, ResourceStrings.StringTable.lCt3WjtfUFd(51822))
               || StringEquals(text, ResourceStrings.StringTable.lCt3WjtfUFd(31912)))
            {
               return false;
            }
            if (StringEquals(text, ResourceStrings.StringTable.lCt3WjtfUFd(51830))
               || StringEquals(text, ResourceStrings.StringTable.lCt3WjtfUFd(51842))
               || StringEquals(text, ResourceStrings.StringTable.lCt3WjtfUFd(31918)))
            {
               return true;
            }
            // Text matching none of the six words is read as an integer: "0" gives false and any
            // other integer, such as "-3", gives true. Non-numeric text throws, with the text
            // appended to the message.
            int number;
            if (!int.TryParse(text, out number))
            {
               throw new Exception((string)ConcatStrings(ResourceStrings.StringTable.lCt3WjtfUFd(51852), text));
            }
            return number != 0;
         }
         if (AreSameType(b, GetTypeFromHandle(GetTypeHandleFromToken(16777517))))
         {
            return new Guid(a.ToString());
         }
         Type innerType;
         if (TryGetGenericArgument(b, out innerType))
         {
            // For the wrapper type, null or a value whose text is empty maps to null instead of
            // being converted.
            if (a == null)
            {
               return null;
            }
            if (StringEquals(a.ToString(), string.Empty))
            {
               return null;
            }
            // Recurses with the inner type, so a wrapper over a type handled above is converted by
            // that branch.
            return ConvertValue(a, innerType);
         }
         return ChangeType(a, b, GetInvariantCulture());
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static List<string> GetObjectPropertyNames(this object a)
      {
         if (a == null)
         {
            return new List<string>();
         }
         return GetOrderedPropertyNames(a.GetType());
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static List<string> GetOrderedPropertyNames(this Type a)
      {
         return GetPropertyNames(a, true);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static List<string> GetPropertyNames(this Type a, bool b)
      {
         if (a == (Type)null)
         {
            return new List<string>();
         }
         // GetProperties returns public properties in no guaranteed order, so sorting by
         // MetadataToken gives a repeatable order when b is true.
         IQueryable<PropertyInfo> queryable = a.GetProperties().AsQueryable<PropertyInfo>();
         if (b)
         {
            queryable = queryable.OrderBy(property => property.MetadataToken);
         }
         return queryable.Select(property => property.Name).ToList();
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static double ParseDouble(object a)
      {
         // double.Parse without a format provider uses the current culture, unlike ChangeType,
         // which is given the invariant culture.
         return double.Parse((string)a);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
      {
         // Resolves a metadata token to a runtime type handle through an external resolver;
         // ConvertToType compares the resulting types with its target.
         return YtX4wQpO9sxRniQm1VI.TokenResolver.IIefnHOSQ2SFc(token);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
      {
         return Type.GetTypeFromHandle(a);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool AreSameType(Type a, Type b)
      {
         return a == b;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetInvariantCulture()
      {
         return CultureInfo.InvariantCulture;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object ChangeType(object a, Type b, object c)
      {
         return Convert.ChangeType(a, b, (IFormatProvider)c);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object TrimString(object a)
      {
         return ((string)a).Trim();
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object ToLowerString(object a)
      {
         return ((string)a).ToLower();
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool StringEquals(object a, object b)
      {
         // String equality is ordinal and case-sensitive, so case folding has to happen earlier,
         // in ToLowerString.
         return (string)a == (string)b;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object ConcatStrings(object a, object b)
      {
         return string.Concat((string)a, (string)b);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object ConvertValue(object a, Type b)
      {
         return ConvertToType(a, b);
      }
   }
}
namespace XmlAttributes
{
   internal static class XmlAttributeReader
   {
      /// <summary>
      /// Only a non-empty attribute value reaches the converter; a missing attribute or an empty
      /// value returns defaultValue directly.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static T GetAttributeAs<T>(this object a, object b, T defaultValue = default(T))
      {
         string text = GetAttributeString(a, b);
         if (!string.IsNullOrEmpty(text))
         {
            return SxNeeusLSLCSypetBWr.Yv0GcysCZRc1CZZl0dB.aQOMv25Lq1S<T>(text, defaultValue);
         }
         return defaultValue;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static string GetAttributeString(this object a, object b)
      {
         // A missing attribute yields an empty string rather than null, and GetAttributeAs treats
         // that as absent.
         XAttribute xAttribute = (XAttribute)GetAttribute(a, b);
         string result;
         if (xAttribute != null)
         {
            result = (string)GetAttributeValue(xAttribute);
         }
         else
         {
            result = "";
         }
         return result;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetAttribute(object a, object b)
      {
         // a must be an XElement and b an XName, or the casts throw.
         return ((XElement)a).Attribute((XName)b);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetAttributeValue(object a)
      {
         return ((XAttribute)a).Value;
      }
   }
}
