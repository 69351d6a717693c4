/*
 * For one unit project, copies imported fee data onto the fee items of its tables. Entries from
 * BkjzList and BkjzListForXmBm that belong to this project are matched by name in the FyCs table
 * and receive their codes, and BkjzList entries also receive a cost value. Each claimed item goes
 * into xmbmForDz so it is claimed only once. The FyCs tree is then scanned for repeated XMBM
 * codes, and the extra items are given new numbered codes. Finally, rates from FyItemInfoList are
 * applied, and other fees are adjusted when match data exists.
 */
using RaldaZa.Framework.FrameworkCore;
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入云南导则20200729 : YnDzTranf, RaldaZa.Framework.Common.IFjDzTranf

    {
        #region methods

        #region public methods

        public void 导入工程项目造价云南导则20200729(Dwgc dwgc)
        {
            this.BkjzList.ForEach(item =>
            {
                FyItem findFy = null;
                if (dwgc == item.dwgc)
                {
                    findFy = dwgc.FyTables.FyCs().FindZjxByName(item.Name, DZerA3VkU0T, dicCsOrZjhzMatches);
                    // Items already in xmbmForDz are skipped, so when two entries resolve to the
                    // same item, the first entry wins.
                    if (findFy != null && !xmbmForDz.Contains(findFy))
                    {
                        double val = 0;
                        findFy.Remark = "" + item.CostBase + "";
                        findFy.IsModified = true;
                        // If parsing fails, val stays 0, so a non-numeric cost base sets a value
                        // of 0 while Remark still keeps the raw text.
                        double.TryParse(item.CostBase, out val);
                        findFy.SetCsValue(val);
                        findFy.XMBM = item.XMBM;
                        xmbmForDz.Add(findFy);
                    }
                }
            });
            this.BkjzListForXmBm.ForEach(item =>
            {
                FyItem findFy = null;
                if (dwgc == item.dwgc)
                {
                    findFy = dwgc.FyTables.FyCs().FindZjxByName(item.Name, DZerA3VkU0T, dicCsOrZjhzMatches);
                    if (findFy != null && !xmbmForDz.Contains(findFy))
                    {
                        findFy.XMBM = item.XMBM;
                        xmbmForDz.Add(findFy);
                    }
                }
            });

            var preXmbms = new List<string>();
            var sameXmbmFys = new Dictionary<FyItem, string>();
            // The delegate is declared as null first so the lambda body can call itself
            // recursively.
            Func<FyList, string, FyItem> actFindAdjustFy = null;
            actFindAdjustFy = (checkFys, xmbm) =>
            {
                // This is a depth-first search that tests each item before its children. It
                // returns the first item with this code that was not claimed by the import and is
                // not already queued for renaming.
                foreach (var fy in checkFys)
                {
                    if (fy.XMBM == xmbm && !xmbmForDz.Contains(fy) && !sameXmbmFys.ContainsKey(fy))
                    {
                        return fy;
                    }
                    var findItem = actFindAdjustFy(fy.FyItems, xmbm);
                    if (findItem != null)
                    {
                        return findItem;
                    }
                }
                return null;
            };
            // The first item seen with each code is only recorded. A later repeat triggers a
            // search from the root, so the item queued may be an earlier unclaimed one. For
            // example, with A and B both coded X and neither claimed, visiting B queues A.
            dwgc.FyTables.FyCs().FyItems.ForEachFyItems(fy =>
            {
                if (string.IsNullOrEmpty(fy.XMBM)) return;
                if (!preXmbms.Contains(fy.XMBM))
                {
                    preXmbms.Add(fy.XMBM);
                    return;
                }
                if (sameXmbmFys.ContainsKey(fy)) return;
                FyItem findItem = actFindAdjustFy(dwgc.FyTables.FyCs().FyItems, fy.XMBM);
                if (findItem != null && !sameXmbmFys.ContainsKey(findItem))
                {
                    sameXmbmFys.Add(findItem, fy.XMBM);
                }
            }, true);

            if (sameXmbmFys.Any())
            {
                foreach (var sameFy in sameXmbmFys)
                {
                    var matches = Regex.Matches(sameFy.Value, "");
                    if (matches.Count == 0) continue;
                    string num = matches[0].Groups[""].Value;
                    decimal index;
                    // If the parse fails, index starts at 0.
                    decimal.TryParse(num, out index);
                    string newXmbm = "";
                    // Each pass tries the next number, e.g. 3 becomes 4, then 5. The result is
                    // left-padded with zeros to the old code's length, and the loop repeats while
                    // HasSameXmbm still finds that code in the FyCs table.
                    do
                    {
                        index++;
                        newXmbm = string.Format("", sameFy.Value.Substring(0, sameFy.Value.Length - num.Length), index);
                        newXmbm = newXmbm.PadLeft(sameFy.Value.Count(), '0');
                    }
                    while (HasSameXmbm(dwgc.FyTables.FyCs().FyItems, newXmbm));
                    // Renaming happens only after the full scan, so each later HasSameXmbm check
                    // sees codes already assigned in this loop.
                    sameFy.Key.XMBM = newXmbm;
                }
            }

            this.FyItemInfoList.ForEach(item =>
            {
                if (dwgc == item.dwgc)
                {
                    var findFy = dwgc.FyTables.FyCs().FindZjxByName(item.Name, DZerA3VkU0T, dicCsOrZjhzMatches);
                    // If no FyCs item matches, the name is looked up in the Qtf table instead.
                    if (findFy == null)
                    {
                        findFy = dwgc.FyTables.Qtf().FindZjxByName(item.Name, DZerA3VkU0T, dicCsOrZjhzMatches);
                    }
                    if (findFy != null)
                    {
                        // A cost base of exactly 100 stores a rate of 0. Any other value is copied
                        // to both Fl and DefaultFl.
                        if (item.CostBase == 100)
                        {
                            findFy.Fl = 0;
                            findFy.DefaultFl = 0;
                        }
                        else
                        {
                            findFy.Fl = item.CostBase;
                            findFy.DefaultFl = item.CostBase;
                        }
                    }
                }
            });
            // This step is skipped when either the match dictionary or QtfInfoList is null.
            if (dicQtfMatches != null && this.QtfInfoList != null)
            {
                SetQtfAdjustCs(dwgc, dwgc.FyTables.Qtf().FyItems, dicQtfMatches);
            }
        }
        #endregion
        #endregion
    }
}
