/*
 * Flags an XmItem whose DJ exceeds its MaxPrice, but only when IsQdx() holds and ExportMaxPrice is
 * set. Any other element passes.
 */
using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("清单综合单价大于清单最高限价")]
    public class 清单综合单价大于清单最高限价 : ElementCheck
    {
        public override bool Check(Element element)
        {
            XmItem xmItem = element as XmItem;
            if (xmItem != null && xmItem.IsQdx() && xmItem.ExportMaxPrice)
            {
                return xmItem.DJ > xmItem.MaxPrice;
            }
            return false;
        }
    }
}
