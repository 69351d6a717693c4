using System.Collections.Generic;

namespace RaldaZa.QD2013
{
    public static class ListIndexExtension
    {
        /// <summary>index 是列表中的位置（0 到 Count - 1）</summary>
        public static bool IsValidIndex<T>(this IList<T> list, int index)
        {
            return list != null && index >= 0 && index < list.Count;
        }
    }
}
