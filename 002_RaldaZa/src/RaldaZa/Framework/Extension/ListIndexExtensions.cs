using System;
using System.Collections.Generic;

namespace RaldaZa.Framework.Extension
{
    public static class ListIndexExtensions
    {
        /// <summary>
        /// 第一个符合条件的项的位置；没有时为 -1
        /// </summary>
        public static int FindIndex<T>(this IList<T> list, Predicate<T> match)
        {
            for (int i = 0; i < list.Count; i++)
                if (match(list[i]))
                    return i;
            return -1;
        }
    }
}
