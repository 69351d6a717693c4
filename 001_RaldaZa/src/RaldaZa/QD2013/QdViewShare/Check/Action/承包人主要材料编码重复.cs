/*
 * Returns true only for a ZYCL element that ZyclRepeatBmUnit.IsRepeatBm reports as repeated; any
 * other element returns false.
 */
using RaldaZa.Framework.Log;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.CheckElementBusiness;
using System;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("承包人主要材料编码重复")]
    public class 承包人主要材料编码重复 : ElementCheck
    {
        public override bool Check(Element element)
        { 
            // The pattern match runs first, so IsRepeatBm is only ever given a ZYCL.
            return element is ZYCL zycl
                && ZyclRepeatBmUnit.IsRepeatBm(zycl);
        }
    }
}
