/*
 * Flags an XmItem passing IsQdx whose unit price DJ differs from the sum of six parts read from
 * CalcedInfo by their CalcedKeyConst keys; other elements return false.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Log;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.CheckElementBusiness;
using RaldaZa.QD2013.QDCommon;
using System;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheckAttribute("综合单价不等于人＋材＋机＋管理＋利润＋风险")]
    public class 综合单价不等于人材机管理利润风险 : ElementCheck
    {
        public override bool Check(Element element)
        {
            XmItem xm = element as XmItem;
            // The six locals start at zero but are only filled and used inside the IsQdx branch.
            double rg = 0d;
            double cl = 0d;
            double jx = 0d;
            double ms = 0d;
            double Qt = 0d;
            double fxf = 0d;
            if (xm != null && xm.IsQdx())
            {
                rg = xm.CalcedInfo.FindCalcedValue(CalcedKeyConst.人工费);
                cl = xm.CalcedInfo.FindCalcedValue(CalcedKeyConst.材料费);
                // The machine part is read from the 施工配制机械费 key.
                jx = xm.CalcedInfo.FindCalcedValue(CalcedKeyConst.施工配制机械费);
                ms = xm.CalcedInfo.FindCalcedValue(CalcedKeyConst.管理费);
                Qt = xm.CalcedInfo.FindCalcedValue(CalcedKeyConst.利润);
                fxf = xm.CalcedInfo.FindCalcedValue(CalcedKeyConst.风险费用);
                // Example: DJ 100 with parts 30, 40, 10, 8, 7 and 5 leaves 0, so it is not
                // flagged; DJ 101 leaves 1 and returns true.
                return (xm.DJ - rg - cl - jx - ms - Qt - fxf).IsNotEqZero();
            }
            return false;
        }
    }
}
