/*
 * Writes fee data into XML through the class's CreateElement, CreateString and CreateNumeric
 * helpers. It emits one ProjectSendcodes element per key of a numbered map, and a flat run of
 * FyItem elements from a fee tree, filling in any blank number from the preceding item.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        private void WriteProjectSendcodes(XElement jscx, Dictionary<int, Dictionary<FyTable, string>> zhdjMbs)
        {
            foreach (KeyValuePair<int, Dictionary<FyTable, string>> item in zhdjMbs)
            {
                XElement sencodeF = CreateElement(jscx, "ProjectSendcodes");

                // Only the first pair of each inner dictionary is exported, and an empty inner
                // dictionary makes First throw.
                KeyValuePair<FyTable, string> tKeyVal = item.Value.First();

                CreateNumeric(sencodeF, "OrderNum", item.Key);

                CreateString(sencodeF, "ProductCode", tKeyVal.Value, 255);

                增加FYNode(sencodeF, tKeyVal.Key);
            }
        }

        private void WriteFyItems(XElement xele, FyList fylist)
        {
            if (fylist == null) return;
            foreach (FyItem item in fylist)
            {
                string xh = item.BH;
                // A blank BH is derived from the previous sibling by descending through last
                // children to a leaf and appending ".1" to its BH. For example, a previous item
                // "3" whose last child "3.2" has no children gives "3.2.1". If there is no
                // previous FyItem, xh stays blank.
                if (xh == "")
                {
                    Action<FyItem> actToGetXh = null;
                    actToGetXh = (pret) =>
                    {
                        if (pret == null) return;
                        // An item with no children stands for itself, which ends the descent.
                        FyItem t = pret.FyItems.LastOrDefault() ?? pret;
                        if (t.FyItems.Count != 0)
                        {
                            actToGetXh(t);
                        }
                        else
                        {
                            xh = string.Format("{0}.{1}", t.BH, 1);
                        }
                    };
                    actToGetXh(item.PrevElement() as FyItem);
                }

                XElement element = CreateElement(xele, "FyItem");

                CreateString(element, "Number", xh);
                CreateString(element, "Remark", GetFeeRemark(item));
                CreateString(element, "FeeId", item.MC);
                CreateString(element, "CalcParam", item.JSS);
                CreateString(element, "ExpSource", item.CExp);

                // A zero FL is exported as 100.
                CreateNumeric(element, "ContractProportion", item.FL == 0 ? 100 : item.FL);

                // The rounded amount is written only when Kind contains "1." or "2."; otherwise
                // FeeValue is 0.
                if (Kind.Contains("1.") || Kind.Contains("2."))
                    CreateNumeric(element, "FeeValue", RoundValue(item.JE), 2);
                else
                    CreateNumeric(element, "FeeValue", 0, 2);

                CreateNumeric(element, "TaxFeeValue", 0, 2);
                CreateNumeric(element, "TaxRate", GetTaxRate(item.MC));
                CreateString(element, "FeeName", item.Bz);

                // Children of an HTZS item go into the same xele, after it rather than nested
                // inside it. Other items' children are not written.
                if (item.MC == "HTZS")
                    WriteFyItems(xele, item.FyItems);
            }
        }
    }
}
