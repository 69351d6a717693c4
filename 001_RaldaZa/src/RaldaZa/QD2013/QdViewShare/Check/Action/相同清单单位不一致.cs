/*
 * Returns QdRepeatDw.IsRepeatDw for an XmItem that passes IsQdx, and false for every other
 * element.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.CheckElementBusiness;
using System;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("相同清单单位不一致")]
    public class 相同清单单位不一致 : ElementCheck
    {
        public override bool Check(Element element)
        {
            XmItem xm = element as XmItem;
            if (xm != null && xm.IsQdx())
            {
                return QdRepeatDw.IsRepeatDw(xm);
            }
            return false;
        }
    }
}
