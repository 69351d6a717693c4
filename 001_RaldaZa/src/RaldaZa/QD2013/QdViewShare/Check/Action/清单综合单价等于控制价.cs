/*
 * Flags an XmItem passing IsQdx whose unit price DJ equals the DJ held in its KZJ, only while
 * AppSetting.ShowKzjInfo is on.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Log;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheckAttribute("清单综合单价等于控制价")]
    public class 清单综合单价等于控制价 : ElementCheck
    {
        public override bool Check(Element element)
        {

            XmItem xm = element as XmItem;
            if (xm != null && xm.IsQdx() && AppSetting.ShowKzjInfo)
            {
                // Equality is tested on the difference with IsEqZero rather than ==; for example,
                // DJ 12.5 against a KZJ DJ of 12.5 leaves 0 and returns true.
                return (xm.DJ - ((XmValueStoreInfo)xm.KZJ).DJ).IsEqZero();
            }
            return false;
        }
    }
}
