/*
 * Turns an enum value into display text. GetDescription looks up the field named after the value
 * and asks GetDescriptionAttributes for that field's DescriptionAttribute entries. It returns the
 * first entry's Description, or the value's ToString when there is none. The small internal
 * methods each wrap a single cast or reflection call, and GetDescriptionAttributes resolves the
 * attribute type from a numeric token at run time.
 */
namespace InfoPriceMaintenance.Extensions
{
    using System;
    using System.Reflection;
    using System.ComponentModel;

    internal static class EnumExtensions
    {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static object FindDescriptionAttributes(object member)
         {
             // Forwards to GetDescriptionAttributes, so a member that is not a FieldInfo yields
             // null here.
             return GetDescriptionAttributes(member);
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static object GetDescriptionText(object attribute)
         {
             return (attribute as System.ComponentModel.DescriptionAttribute).Description;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static bool AreDifferentFields(object left, object right)
         {
             // Callers pass null as right, so this is true only when left is a non-null FieldInfo;
             // any other object becomes null through the as cast and gives false.
             return !(left as System.Reflection.FieldInfo == right as System.Reflection.FieldInfo);
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
         {
             return (tVY4Fg5FqPtCj9eZRUY.aCm37v5lI6VuUWsh0fj.BwujMWq71VECj(token));
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
         {
             return (System.Type.GetTypeFromHandle(handle));
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static object GetCustomAttributes(object member, System.Type attributeType, bool inherit)
         {
             return (member as System.Reflection.MemberInfo).GetCustomAttributes(attributeType, inherit);
         }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDescription(this System.Enum value)
        {
            Type type = value.GetType();
            // For a value that has no field of its own, GetField returns null and the ToString
            // fallback below is used. Examples are an undefined number such as 7, or a flags
            // combination printed as "A, B".
            FieldInfo fieldInfo = type.GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])FindDescriptionAttributes(fieldInfo);

            // Both cases occur: null comes back for a missing field, and an empty array for a
            // field without the attribute.
            if (attributes == null || attributes.Length == 0)
            {
                return value.ToString();
            }
            else
            {
                return (string)GetDescriptionText(attributes[0]);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DescriptionAttribute[] GetDescriptionAttributes(this object member)
        {
            if (AreDifferentFields(member, null))
            {
                // The attribute type is built from ResolveTypeHandle and GetTypeFromHandle.
                // Inherited attributes are ignored, and the returned array is cast to
                // DescriptionAttribute[].
                return (DescriptionAttribute[])GetCustomAttributes(member, GetTypeFromHandle(ResolveTypeHandle(16777767)), false);
            }
            return null;
        }
    }
}
