using System;
using System.ComponentModel;
using System.Reflection;

namespace EnumDescriptions
{
    internal static class EnumDescriptionExtensions
    {
        public static string GetDescription(this Enum value)
        {
            // GetField returns null for values that match no declared member, such as combined
            // flags.
            DescriptionAttribute[] attributes = value.GetType().GetField(value.ToString()).GetDescriptionAttributes();
            if (attributes == null || attributes.Length == 0)
            {
                // With no Description attribute, the member name is used as the display text.
                return value.ToString();
            }
            return attributes[0].Description;
        }

        public static DescriptionAttribute[] GetDescriptionAttributes(this object member)
        {
            FieldInfo field = (FieldInfo)member;
            if (field != null)
            {
                return (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            }
            return null;
        }
    }
}
