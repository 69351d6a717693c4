using System.Collections.Generic;

namespace RaldaZa.QD2013.Model
{
    /// <summary>费用项列表的查找</summary>
    public static class FyListExtension
    {
        /// <summary>按名称找费用项：依次查各项及其下级，第一个名称相同的；没有时为 null</summary>
        public static FyItem FindFyItemByMc(this IEnumerable<FyItem> fyItems, string mc)
        {
            foreach (FyItem item in fyItems)
            {
                if (item.MC == mc)
                    return item;
                FyItem child = item.FyItems.FindFyItemByMc(mc);
                if (child != null)
                    return child;
            }
            return null;
        }
    }
}
