/*
 * Turns enum values and enum types into display text through reflection. GetDescription finds the
 * field named by the value's ToString, reads its DescriptionAttribute through GetDescriptAttr, and
 * falls back to the name when none is found. GetEnumDescriptions and GetEnumNames apply this to
 * each entry of Enum.GetValues in the same order, so their lists line up index by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// 枚举类型扩展
    /// </summary>
    public static class EnumExtension
    {
        /// <summary>
        /// 获取枚举的文本描述
        /// </summary>
        /// <param name="enumName">枚举对象</param>
        /// <returns>获取枚举的文本描述</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDescription(this Enum enumName)
        {
            var result = "";
            if (enumName != null)
            {
                // A combined flags value or an undefined number gives ToString text such as "A, B"
                // or "5" that matches no field, so GetField returns null and GetDescriptAttr
                // returns null.
                var objs = enumName.GetType().GetField(enumName.ToString()).GetDescriptAttr();

                // Both the null and the empty case fall back to the plain name, so the result is
                // never null.
                if (objs == null || objs.Length == 0)
                {
                    result = enumName.ToString();
                }
                else
                {
                    // Only the first DescriptionAttribute is used. Because the lookup passes
                    // inherit false, only attributes declared on the field itself count.
                    result = objs[0].Description;
                }
            }
            return result;
        }

        /// <summary>
        /// 扩展方法，获取DescriptionAttribute属性
        /// </summary>
        /// <param name="fieldInfo">字段信息</param>
        /// <returns>DescriptionAttribute数组，字段为空时返回null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DescriptionAttribute[] GetDescriptAttr(this FieldInfo fieldInfo)
        {
            if (fieldInfo != null)
            {
                return (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取枚举Type给定类型的Text描述列表。**枚举必输打“备注”**
        /// </summary>
        /// <param name="enumType">枚举类型</param>
        /// <returns>描述列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetEnumDescriptions(this Type enumType)
        {
            if (!enumType.IsEnum)
            {
                // A type that is not an enum is rejected here, before Enum.GetValues would fail on
                // it.
                throw new ArgumentException($"参数 enumType 不是枚举类型。", nameof(enumType));
            }

            var lenum = new List<string>();

            foreach (var val in Enum.GetValues(enumType))
            {
                // One entry is added per value, so a value with no Description yields its name
                // rather than being skipped.
                lenum.Add(GetDescription((Enum)val));
            }

            return lenum;
        }

        /// <summary>
        /// 获取枚举Type给定类型的名称列表。
        /// </summary>
        /// <param name="enumType">枚举类型</param>
        /// <returns>名称列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetEnumNames(this Type enumType)
        {
            if (!enumType.IsEnum)
            {
                throw new ArgumentException($"参数 enumType 不是枚举类型。", nameof(enumType));
            }

            var lenum = new List<string>();

            foreach (var val in Enum.GetValues(enumType))
            {
                lenum.Add(((Enum)val).ToString());
            }

            return lenum;
        }
    }
}
