/*
 * Keeps only the InfoPrice entries whose Name starts with a place filter, ignoring any trailing 市
 * or 县 in that filter.
 */
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public static class InfoPriceExtand
    {
        public static IEnumerable<InfoPrice> Filter(this IEnumerable<InfoPrice> prices, string filter)
        {
            // A blank filter or a bare suffix returns the original sequence as is, not a filtered
            // list.
            if (string.IsNullOrEmpty(filter) || filter == "市" || filter == "县")
            {
                return prices;
            }

            // Trailing 市 characters are removed first, then 县, so "杭州市" becomes "杭州".
            string countyWithoutEndChar = filter.TrimEnd('市').TrimEnd('县');
            return prices.Where(p => p.Name.StartsWith(countyWithoutEndChar)).ToList();
        }
    }
}
