using System;
using System.Collections.Generic;

namespace RaldaZa.Framework.Extension
{
    public static class ListExtension
    {
        /// <summary>第一个满足条件的元素的位置，没有时为 -1（同 List&lt;T&gt;.FindIndex）</summary>
        public static int FindIndex<T>(this IList<T> list, Predicate<T> match)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (match(list[i]))
                    return i;
            }
            return -1;
        }
    }
}
