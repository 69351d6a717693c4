/*
 * Picks the first price entry whose name contains both the parsed year with 建议 and the matching 季度
 * number.
 */
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class NewProjectGuideFrm0 : Form
    {
        private InfoPrice gotoYear(string adviceYear, List<InfoPrice> list)
        {
            int tbYear = 0;
            // Input that does not parse yields 0, so the search then looks for "0建议".
            Func<string, int> parseYear = jxtbyear => int.TryParse(jxtbyear.Replace(@"建议", ""), out tbYear) ? tbYear : 0;
            int yearNum = parseYear(adviceYear);
            // For example, "建议3" gives 3, so jd is 4 and the name must contain "3建议" and "4季度";
            // years above 4 use 12.
            int jd = yearNum <= 4 ? 4 : 12;

            InfoPrice price = list.Find(x => {

                bool dddd = !string.IsNullOrEmpty(x.Name) && x.Name.Contains(yearNum + @"建议") && x.Name.Contains(jd + @"季度");

                return dddd;

            });

            // This is null when nothing matches, because Find returns the default value.
            return price;
        }
    }
}
