/*
 * Indexes items by the code each one reports, so they can be looked up by that code.
 */
using System.Collections.Generic;

namespace RaldaZa.QD2013.Model
{
    public class ClMcGgDwFinder<TClItem> : ElementFinder<TClItem> where TClItem : IBaseReadClInfo
    {
        public ClMcGgDwFinder(IEnumerable<TClItem> items) : base(items)
        {
        }

        public static string GetCode(TClItem clItem)
        {
            return clItem.GetMcDwGgCode();
        }

        public override void AddItem(TClItem clItem)
        {
            var key = GetCode(clItem);

            // Empty or null codes are skipped, and when a code repeats, the first item added stays
            // cached.
            if (!string.IsNullOrEmpty(key) && !_cache.ContainsKey(key))
                _cache.Add(key, clItem);
        }
    }
}
