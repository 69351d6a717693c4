/*
 * Flags elements that meet a set of pricing conditions, each class overriding Check and returning
 * false whenever the element is not of the type it casts to. The rules fall into two groups:
 * checks on list items and checks on unit-project summary values. The same-price check shares
 * static data in QdDJCheckUnit, which is built from DwgcList on first use and then reused by later
 * calls.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.CheckElementBusiness;
using RaldaZa.QD2013.QdViewShare.Check.Action;
using System;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    #region 清单类
    /// <summary>
    /// 承包人主要材料和设备单价为0
    /// </summary>
    [ElementCheck("承包人主要材料和设备单价为0")]
    public class 承包人主要材料和设备单价为0 : ElementCheck
    {
        public override bool Check(Element element)
        {
            var hlItem = element as HLItem;
            // Only items whose category equals that literal, or whose Zycl flag is set, are
            // tested; every other HLItem passes.
            if (hlItem != null && (((ClItem)hlItem).LB == "UNKNOWN_LB" || hlItem.Zycl))
            {
                return ((ClItem)hlItem).DJ.IsEqZero();
            }
            return false;
        }
    }
    /// <summary>
    /// 未组价清单
    /// </summary>
    [ElementCheck("未组价清单")]
    public class 未组价清单 : ElementCheck
    {
        public override bool Check(Element element)
        {
            var xm = element as XmItem;
            if (xm != null && xm.IsQdx())
            {
                return (xm.XmItems.Count == 0);
            }
            return false;
        }
    }
    /// <summary>
    /// 相同清单综合单价是否一致
    /// </summary>
    [ElementCheck("相同清单综合单价是否一致")]
    public class 相同清单综合单价是否一致 : ElementCheck
    {
        public override bool Check(Element element)
        {
            var xm = element as XmItem;
            if (xm != null && xm.IsQdx())
            {
                // The comparison data is generated only while the flag says it is absent, so later
                // calls reuse the list built on the first call.
                if (QdDJCheckUnit.IsGenerateData == false)
                {
                    QdDJCheckUnit.GeneretaDatalist2(DwgcList);
                }
                return QdDJCheckUnit.IsSameDj(xm);
            }
            return false;
        }
    }
    #endregion

    #region 单位工程概况
    /// <summary>
    /// 脚手架等四项费用
    /// </summary>
    [ElementCheck("脚手架等四项费用")]
    public class 脚手架等四项费用 : ElementCheck
    {
        public override bool Check(Element element)
        {
            var d = element as Document;
            if (d == null)
            {
                return false;
            }
            var item = ((Gcms)d.Gcms).Gcgk.Find(g => g.Name == "定额管理费和利润的计算基础");
            string str = item != null ? (string)((GcKeyValue)item).Value : null;
            // Five fee codes are summed; qtfyzjf4 is not among them.
            var value = d.GetFyJe("qtfyzjf1") + d.GetFyJe("qtfyzjf2") + d.GetFyJe("qtfyzjf3") + d.GetFyJe("qtfyzjf5") + d.GetFyJe("qtfyzjf6");
            double v1;
            // A missing or unparsable base leaves v1 at 0, so the check is true only when the sum
            // is negative. Example: a base of 1000 gives a threshold of 800, and a sum of 700
            // returns true.
            double.TryParse(str, out v1);
            if (value < v1 * 0.8)
            {
                return (true);
            }
            return false;
        }
    }
    /// <summary>
    /// 税金费用不高于拦标价
    /// </summary>
    [ElementCheck("税金费用不高于拦标价")]
    public class 税金费用不高于拦标价 : ElementCheck
    {
        public override bool Check(Element element)
        {
            var d = element as GcCatalog;
            double flj;
            if (d != null && d is Document)
            {
                flj = d.GetFyJe("flj");
                var item = ((Gcms)d.Gcms).Gcgk.Find(g => g.Name == "税金率");
                string str = item != null ? (string)((GcKeyValue)item).Value : null;
                double v;
                // A missing or unparsable rate makes the check return false.
                if (double.TryParse(str, out v))
                {
                    // The fee amount is compared directly with the rate value, so flj 12 against a
                    // rate of 9 returns true.
                    return (flj > v);
                }
            }
            return false;
        }
    }
    #endregion
}
