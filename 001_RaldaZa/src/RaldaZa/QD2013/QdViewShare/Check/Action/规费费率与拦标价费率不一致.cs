/*
 * Flags a Dwgc or Document element when the FL of the "规费综合费率:" item in its ZjHz fee table differs
 * from the FL of that item's KZJ. A missing item or KZJ yields false.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Common;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("规费费率与拦标价费率不一致")]
    public class 规费费率与拦标价费率不一致 : ElementCheck
    {
        public override bool Check(Element element)
        {
            if (element is Dwgc || element is Document)
            {
                FyItem gclhs = (element as GcCatalog).FyTables.ZjHz().FyItems.FirstOrDefault(p => p.Name == "规费综合费率:");
                if (gclhs != null)
                {
                    if (gclhs.KZJ != null)
                    {
                        double f = gclhs.FL;
                        // double.Equals compares exactly, so 3.5 against 3.5000001 is flagged, and
                        // two NaN values count as equal.
                        if (!f.Equals(gclhs.KZJ.FL))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
