/*
 * Builds dictionaries from sequences without the exceptions of a plain ToDictionary: all three
 * overloads walk the source once, skip elements whose key is null (or, for string keys, empty),
 * and keep the first element for a repeated key. The string-keyed overloads compare keys with
 * OrdinalIgnoreCase, so "Id" and "ID" collide and the later one is dropped.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// 扩展枚举的方法
    /// </summary>
    public static class EnumerableExtension
    {
        /// <summary>
        /// 转化为字典
        /// </summary>
        /// <typeparam name="TSource">源类型</typeparam>
        /// <typeparam name="TKey">字典的键类型</typeparam>
        /// <typeparam name="TElement">结果类型</typeparam>
        /// <param name="source">枚举值</param>
        /// <param name="keySelector">键的选择器</param>
        /// <param name="elementSelector">结果选择器</param>
        /// <param name="comparer">键的比较器</param>
        /// <returns>指定类型的字典</returns>
        public static Dictionary<TKey, TElement> ToDictionaryEx<TSource, TKey, TElement>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector,
            Func<TSource, TElement> elementSelector,
            IEqualityComparer<TKey> comparer
            )
        {
            // A null comparer makes the dictionary use the default comparer for TKey; a custom one
            // decides which keys count as duplicates.
            var dict = new Dictionary<TKey, TElement>(comparer);
            // A null source throws NullReferenceException here, since extension methods can be
            // called on null.
            foreach (var element in source)
            {
                var key = keySelector(element);
                // For a value-type TKey this test is never true, so every key, including 0, is
                // kept.
                if (key == null)
                {
                    continue;
                }

                // The first occurrence wins; e.g. keys a, b, a keep the element from the first a,
                // and elementSelector runs only for kept elements.
                if (dict.ContainsKey(key))
                {
                    continue;
                }

                dict.Add(key, elementSelector(element));
            }

            return dict;
        }

        /// <summary>
        /// 指定键值为字符串类型后的字典扩展方法
        /// </summary>
        /// <typeparam name="TSource">源类型</typeparam>
        /// <typeparam name="TElement">键值类型</typeparam>
        /// <param name="source">源</param>
        /// <param name="keySelector">键值选择器</param>
        /// <param name="elementSelector">元素选择器</param>
        /// <returns>字符串类型的字典</returns>
        public static Dictionary<string, TElement> ToDictionaryEx<TSource, TElement>(this IEnumerable<TSource> source, Func<TSource, string> keySelector, Func<TSource, TElement> elementSelector)
        {
            var dict = new Dictionary<string, TElement>(StringComparer.OrdinalIgnoreCase);
            foreach (var element in source)
            {
                var key = keySelector(element);
                // Drops both null and "" keys, unlike the generic overload, which keeps empty
                // strings.
                if (string.IsNullOrEmpty(key))
                {
                    continue;
                }

                if (dict.ContainsKey(key))
                {
                    continue;
                }

                dict.Add(key, elementSelector(element));
            }

            return dict;
        }

        /// <summary>
        /// 将可枚举的类型数据中的若干个元素转化为字典
        /// </summary>
        /// <typeparam name="TElement">转化后的键值对中的value类型</typeparam>
        /// <param name="elements">原始的可枚举类型</param>
        /// <param name="keyFunc">用于键值转化的表达式</param>
        /// <returns>返回转化后的字典</returns>
        public static Dictionary<string, TElement> ToDictionaryEx<TElement>(
            this IEnumerable<TElement> elements,
            Func<TElement, string> keyFunc)
        {
            // The same rules apply as in the overload above, but each element itself becomes the
            // value, so no element selector is needed.
            var dict = new Dictionary<string, TElement>(StringComparer.OrdinalIgnoreCase);
            foreach (var element in elements)
            {
                var key = keyFunc(element);
                if (string.IsNullOrEmpty(key))
                {
                    continue;
                }

                if (dict.ContainsKey(key))
                {
                    continue;
                }

                dict.Add(key, element);
            }

            return dict;
        }
    }
}
