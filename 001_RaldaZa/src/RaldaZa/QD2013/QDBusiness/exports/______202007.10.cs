/*
 * Exports a unit project (XmItem) into XML attributes and child elements for the Yunnan pricing
 * standard export. ExportXmItem first collects rates into a bct object in two passes: the fee
 * table, then the calculated info items. It then writes those rates and the project's descriptive
 * fields as attributes, with some attributes depending on IsKCQD and JjGfDate, and adds one child
 * element per HL item through ExportHlItem. GetRateType maps a category to a key and looks it up
 * in KaYrVyoCGsZ. ExportFyList walks a fee list recursively. Each export method rewraps any
 * exception with a Chinese context prefix and the inner message.
 */
using System;
using RaldaZa.QD2013.Model;
using JobCalc = RaldaZa.QD2013.Model.工程.Job.ILvItem;
using System.Xml.Linq;
using RaldaZa.QD2013.Model.工序库;
using RaldaZa.Framework.Json;
using RaldaZa.QD2013.BLL;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.工具类;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 云南省工程计价标准（DBJ53/T-6-2020） 导出 XML 文件
    /// </summary>
    public partial class 云南导则导出202007
    {
        /// <summary>
        /// 导出单位工程
        /// </summary>
        void ExportXmItem(XElement xmNode, XmItem  xm)
        {
            try
            {
                // Every rate starts at 0, so a rate that neither the fee table nor the calculated
                // info sets is exported as 0.
                bct bct = new bct();
                bct.LaborRate = 0;
                bct.MaterialRate = 0;
                bct.MachineRate = 0;
                bct.OverheadRate = 0;
                bct.ProfitRate = 0;
                bct.RiskRate = 0;
                bct.AQWMSGRate = 0;
                bct.QTCSRate = 0;
                bct.RegulateRate = 0;
                bct.TaxRate = 0;
                bct.FixtureRate = 0;
                bct.LSSSRate = 0;
                bct.NormLaborRate = 0;

                // This is a direct cast: a null result reaches the check below, while an object of
                // another type throws and is rewrapped by the catch.
                var fy = (FyTable)xm.GetFy();
                if (fy != null)
                {
                    // Each FyItem is handed to bct.kgw. This runs before the info-item loop, so
                    // the four rates set there override whatever kgw put in them.
                    fy.ForEachElements<FyItem>(el => bct.kgw(el), true, true, true);
                }
                var xmb = xm.CalcedInfo;
                if (xmb != null)
                {
                    foreach (var item in xmb.GetInfoItems())
                    {
                        // The "as string" cast yields null for a non-string FyItem, and null
                        // matches no case. Only these four keys are read, and all other info items
                        // are ignored.
                        switch (item.FyItem as string)
                        {
                            case XtjkItem.enItemString9:
                                bct.AQWMSGRate = item.Rate;
                                break;
                            case XtjkItem.enItemString8:
                                bct.QTCSRate = item.Rate;
                                break;
                            case XtjkItem.enItemString12:
                                bct.LSSSRate = item.Rate;
                                break;
                            case XtjkItem.enItemString11:
                                bct.TaxRate = item.Rate;
                                break;
                        }
                    }
                }

                CreateAttribute(xmNode, XMemArgName, 取出单位工程名称(xm));                                                         // 取出单位工程名称
                CreateAttribute(xmNode, XMemArgBase, (string)xm.Attrs.XmGlf);                                                // xmItem.Base
                CreateAttribute(xmNode, XMemArgProject, (string)xm.Attrs.XmGcxm);                                             // xmItem.Gcxm
                CreateAttribute(xmNode, XMemArgDesigner, (string)xm.Attrs.XmSjdw);                                            // xmItem.Sjdw
                CreateAttribute(xmNode, XMemArgJober, (string)xm.Attrs.XmZbr);                                                // xmItem.Zbr
                CreateAttribute(xmNode, XMemArgWillingPrice, 取出单位工程名称(xm));                                                 // xmItem.Hb
                CreateAttribute(xmNode, XMemArgLaborRate, BBTr3Rlr4CM(bct.LaborRate));                                                 // FyBase.LaborRate
                CreateAttribute(xmNode, XMemArgMaterialRate, BBTr3Rlr4CM(bct.MaterialRate));                                                 // FyBase.MaterialRate
                CreateAttribute(xmNode, XMemArgMachineRate, BBTr3Rlr4CM(bct.MachineRate));                                                 // FyBase.MachineRate
                CreateAttribute(xmNode, XMemArgSmOverheadRate, BBTr3Rlr4CM(bct.OverheadRate));                                                 // FyBase.OverheadRate
                CreateAttribute(xmNode, XMemArgProfitRate, BBTr3Rlr4CM(bct.ProfitRate));                                                 // FyBase.ProfitRate
                CreateAttribute(xmNode, XMemArgRiskRate, BBTr3Rlr4CM(bct.RiskRate));                                                 // FyBase.RiskRate
                CreateAttribute(xmNode, XMemArgNormLaborRate, BBTr3Rlr4CM(bct.NormLaborRate));                                                 // FyBase.NormLaborRate
                CreateAttribute(xmNode, XMemArgTaxRate, BBTr3Rlr4CM(bct.TaxRate));
                CreateAttribute(xmNode, XMemArgRate, BBTr3Rlr4CM(bct.EffectiveRate));
                // This reads back the XMemArgName value already written on xmNode, so it must
                // follow that write. A value A becomes "A," followed by Category.SoftwareRoot.
                string FbfxRoot = xmNode.ElementAttrValue(XMemArgName, "$InitRoot");
                FbfxRoot += "," + Category.SoftwareRoot;
                CreateAttribute(xmNode, XMemArgEleName, FbfxRoot);
                CreateAttribute(xmNode, RootName, (string)xm.Attrs.XmGlf);
                // With no Dwgc ancestor the null-conditional passes null to N59r3c0GPX8 and
                // GetRateType instead of throwing here.
                CreateAttribute(xmNode, XMemArgName, N59r3c0GPX8(xm.ReversalParent<Dwgc>(true)?.GetDWGCROOT()));
                // When category is null, the switch in GetRateType falls to its default case.
                CreateAttribute(xmNode, XMemArgName, GetRateType(xm.ReversalParent<Dwgc>(true)?.GetDWGCROOT()));
                CreateAttribute(xmNode, XMemArgName, xm.GetRoot());                                                       // INITROOT
                // Both the safety/civilised rate and the other-measures rate are skipped when
                // IsKCQD is set.
                if (!IsKCQD)
                {
                    CreateAttribute(xmNode, StandOtherRateName, BBTr3Rlr4CM(bct.AQWMSGRate));                                                   // FyBase.AQWMSGRate
                    CreateAttribute(xmNode, QualityRateName, BBTr3Rlr4CM(bct.QTCSRate));                                                   // FyBase.QTCSRate
                }
                CreateAttribute(xmNode, RegulateRateName, BBTr3Rlr4CM(bct.RegulateRate));                                                   // FyBase.RegulateRate
                if (!IsKCQD)
                {
                    CreateAttribute(xmNode, 税率Name, BBTr3Rlr4CM(bct.TaxRate));                                                   // TaxRate
                }
                // The fixture rate is written only when JjGfDate equals exactly 2013.
                if (JjGfDate == 2013)
                {
                    CreateAttribute(xmNode, RateDFJYHisName, BBTr3Rlr4CM(bct.FixtureRate));                                                   // Base.FixtureRate2013
                }
                // The LSSS rate needs both conditions: IsKCQD is unset and JjGfDate is 2013.
                if (!IsKCQD && JjGfDate == 2013)
                {
                    CreateAttribute(xmNode, SafeProdRateName, BBTr3Rlr4CM(bct.LSSSRate));                                                   // FyBase.LSSSRate
                }

                // One HZGSYZItemName child is created under the unit node for each HL item, in
                // GetHL order, and ExportHlItem fills it.
                foreach (var hli in xm.GetHL())
                {
                    var xmNode1 = CreateElement(xmNode, HZGSYZItemName);
                    ExportHlItem(xmNode1, hli);
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is kept. No inner exception is passed, so the original exception
                // type and stack trace are not carried along.
                throw new Exception("导出单位工程 XML 出现异常！" + ex.Message);
            }
        }


        /// <summary>
        /// 导出分部分项
        /// </summary>
        void ExportHlItem(XElement fbfxNode, HLItem fbfx)
        {
            try
            {
                // The ID is the hash code of Tag1, so a null Tag1 throws here and surfaces through
                // the catch below.
                CreateAttribute(fbfxNode, IDName, fbfx.Tag1.GetHashCode());
                CreateAttribute(fbfxNode, CodeName, fbfx.strCode);
                CreateAttribute(fbfxNode, NameName, fbfx.strName);
                CreateAttribute(fbfxNode, isLockName, fbfx.IsLock);
                if (IsHanlder())
                {
                    // The expression flag is written only when IsHanlder() is true, and it is the
                    // negation of IsVirtual, so virtual rows export false.
                    CreateAttribute(fbfxNode, ExprName, !fbfx.IsVirtual);
                }

            }
            catch (Exception ex)
            {
                throw new Exception("导出分部分项 XML 出现异常！" + ex.Message);
            }
        }
        /// <summary>
        /// 根据类别取费率代号
        /// </summary>
        int GetRateType(string category)
        {
            // -1 is the result when the category matches no case or when the mapped key is not in
            // KaYrVyoCGsZ.
            int type = -1;
            string strValue = "";
            switch (category)
            {
                case Category.ScVal: strValue = XtjkItem.enItemString4; break;
                case Category.GlfVal: strValue = XtjkItem.enItemString5; break;

                case Category.QTF1: strValue = XtjkItem.enItemString6; break;
                case Category.AQWMSG: strValue = XtjkItem.enItemString9; break;
                case Category.GCZZBH: strValue = XtjkItem.enItemString10; break;
                case Category.QTCS: strValue = XtjkItem.enItemString8; break;
                // GCZZBH and QYGLF both map to enItemString10, so they always yield the same rate
                // type.
                case Category.QYGLF: strValue = XtjkItem.enItemString10; break;

                case Category.SSFyZj:
                    strValue = RateConstKey.SSFyZj;
                    break;
                case Category.RiskRate:
                    strValue = RateConstKey.RiskRateKey;
                    break;
                default: break;
            }
            // The stored value is turned into text and then converted with ToIntNoExp, so the
            // dictionary can hold values of any type.
            if (KaYrVyoCGsZ.ContainsKey(strValue))
            {
                type = KaYrVyoCGsZ[strValue].ToString().ToIntNoExp();
            }
            return type;
        }
        /// <summary>
        /// 导出材料
        /// </summary>
        void ExportClHzItem(XElement node, ClHzItem cl)
        {
            try
            {

                // The ID is the hash code of Uid.
                CreateAttribute(node, IDName, cl.Uid.GetHashCode());
                //清单中 cl 行的相关数据
                CreateAttribute(node, CodeName, cl.Code);
                CreateAttribute(node, isLockName, cl.IsSJ);
                // Virtual material rows export the expression flag as false, the same rule as for
                // HL items.
                CreateAttribute(node, ExprName, !cl.IsVirtual);
            }
            catch (Exception ex)
            {
                throw new Exception("导出分部分项 XML 出现异常！" + ex.Message);
            }
        }
        /// <summary>
        /// 导出费用项
        /// </summary>
        void ExportFyList(XElement node, FyList items)
        {
            try
            {
                // A null list writes nothing. This check is also what ends the recursion when an
                // item has no SubItems.
                if (items == null) return;
                foreach (var item1 in items)
                {
                    // One FyItemName element is created for each item and filled by KePr3z8STHE.
                    var baseNode = CreateElement(node, FyItemName);
                    KePr3z8STHE(baseNode, item1);
                    // Sub-items are exported right after their parent and appended to the same
                    // node, not to baseNode. For example, A with children B and C, followed by D,
                    // yields sibling elements A, B, C, D in that order.
                    ExportFyList(node, item1.SubItems);
                }
            }
            catch (Exception ex)
            {
                // An exception from a nested level is rewrapped at every level it passes through,
                // so the prefix repeats once per level of depth.
                throw new Exception("导出费用项至 XML 出现异常！" + ex.Message);
            }
        }
    }
}
