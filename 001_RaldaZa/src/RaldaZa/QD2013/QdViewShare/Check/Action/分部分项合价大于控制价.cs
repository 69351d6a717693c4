/*
 * Flags a Dwgc whose FBXMHJ exceeds a value looked up in its calculated results, but only while
 * AppSetting.ShowKzjInfo is on. Other elements pass.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("分部分项合价大于控制价")]
    public class 分部分项合价大于控制价 : ElementCheck
    {
        public override bool Check(Element element)
        {
            Dwgc dwgc = element as Dwgc;
            if (AppSetting.ShowKzjInfo)
            {
                if (dwgc != null)
                {
                    // The project is recalculated before both totals are read and compared.
                    base.WorkSpace.Calcer.CalcProject(false);
                    return dwgc.CalcInfo.FBXMHJ > dwgc.CalcedInfo.FindCalcedValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253678));
                }
            }
            return false;
        }
    }
}
