/*
 * Writes a bill item, its consumption entries, material summary items and fee lists as attributes
 * and child elements of XML elements. WriteXm builds an Fb of zeroed rates, fills them from the
 * item's fee table, overrides four of them from the item's calculated info, then writes attributes
 * and one ConsumptionItem child per HL entry through WriteHL. WriteFyList walks a fee tree
 * depth-first and adds a flat sequence of FeeItem elements, each filled by WriteFy. Each writer
 * rethrows any failure as a new Exception whose message is a fixed prefix plus the inner message.
 */
using System;
using System.Xml.Linq;
using System.ServiceModel.Channels;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDAssist;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    /// <summary>
    /// 云南公路工程2.1版本（2020-01-13发布）
    /// </summary>
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// 将清单加入到文件中
        /// </summary>
        /// <param name="sw">流</param>
        /// <param name="xm">清单</param>
        private void WriteXm(XElement sw, XmItem xm)
        {
            try
            {
                // All thirteen rates are zeroed first, so any rate that neither the fee table nor
                // the info items below fill is written as 0.
                Fb fb = new Fb();
                fb.LaborRate = 0;
                fb.MaterialRate = 0;
                fb.MachineRate = 0;
                fb.OverheadRate = 0;
                fb.ProfitRate = 0;
                fb.RiskRate = 0;
                fb.AQWMSGRate = 0;
                fb.QTCSRate = 0;
                fb.RegulateRate = 0;
                fb.TaxRate = 0;
                fb.FixtureRate = 0;
                fb.LSSSRate = 0;
                fb.NormLaborRate = 0;
                FyTable fyTable = (FyTable)GetProject().FyTables.GetFyTable(xm);
                // An item without a fee table skips the fee walk and keeps the zeroed rates.
                if (fyTable != null)
                {
                    fyTable.ForEachElements<FyItem>(fb.SumFeiLv, true, true, true);
                }


                var calcedInfo = xm.CalcedInfo;
                if (calcedInfo != null)
                {
                    // Codes are trimmed before matching, so " 税金 " still sets TaxRate. A matched
                    // code overwrites whatever the fee walk produced, and if a code repeats, the
                    // last value wins. Null or empty codes are skipped.
                    foreach (var infoItem in calcedInfo.GetInfoItems())
                    {
                        if (string.IsNullOrEmpty(infoItem.InfoCode))
                        {
                            continue;
                        }
                        string infoCode = infoItem.InfoCode.Trim();
                        if (infoCode == "建管费")
                        {
                            fb.QTCSRate = infoItem.GetCalcedValue();
                            continue;
                        }
                        if (infoCode == "计日工风险费")
                        {
                            fb.LSSSRate = infoItem.GetCalcedValue();
                            continue;
                        }
                        if (infoCode == "税金")
                        {
                            fb.TaxRate = infoItem.GetCalcedValue();
                            continue;
                        }
                        if (infoCode == "安全生产费")
                        {
                            fb.AQWMSGRate = infoItem.GetCalcedValue();
                            continue;
                        }
                    }
                }
                setAttrVal(sw, "CODE", xm.Quantity);
                setAttrVal(sw, "NAME", xm.GetPathName());
                setAttrVal(sw, "ZFJE", xm.Code);
                setAttrVal(sw, "DLHJ", xm.Unit);
                setAttrVal(sw, "SGJE", xm.Coefficient);
                // Each rate passes through RoundValue before it is written, while the item's own
                // quantity, code, unit and coefficient are written unrounded.
                setAttrVal(sw, "GZF", RoundValue(fb.LaborRate));
                setAttrVal(sw, "CLF", RoundValue(fb.MaterialRate));
                setAttrVal(sw, "YXF", RoundValue(fb.MachineRate));
                setAttrVal(sw, "GLF", RoundValue(fb.OverheadRate));
                setAttrVal(sw, "LR", RoundValue(fb.ProfitRate));
                setAttrVal(sw, "FXF", RoundValue(fb.RiskRate));
                setAttrVal(sw, "RGF", RoundValue(fb.NormLaborRate));
                setAttrVal(sw, "BDSF", RoundValue(xm.UnitPrice));
                setAttrVal(sw, "ZZF", RoundValue(xm.TotalPrice));
                setAttrVal(sw, "JECODE", "");
                setAttrVal(sw, "JEDWMC", xm.GetPathName());
                Dwgc dwgc = xm.ReversalParent<Dwgc>(true);
                // With no Dwgc ancestor a null name reaches GetJeType, which matches no case
                // there.
                setAttrVal(sw, "ZTYPE", this.GetJeType(dwgc == null ? null : dwgc.GetRootUniqueName()));
                // The unit-project parent may be absent, so a null name is passed here, as for
                // ZTYPE above.
                setAttrVal(sw, "GGINFO", GetJeTypeName(dwgc == null ? null : dwgc.GetRootUniqueName()));
                setAttrVal(sw, "GCXZ", xm.Level);
                setAttrVal(sw, "YJC", RoundValue(fb.RegulateRate));
                // One ConsumptionItem child is appended per HL entry, in the order GetHLs returns
                // them.
                foreach (var item in xm.GetHLs())
                {
                    var E0 = AddElement(sw, "ConsumptionItem");
                    this.WriteHL(E0, item);
                }
            }
            catch (Exception ex)
            {

                // The new exception keeps only the inner message text, behind the fixed prefix.
                throw new Exception("写清单到EXP文件失败" + ex.Message);
            }
        }
        /// <summary>
        /// 获取价格类型
        /// </summary>
        /// <param name="sjyhbs">顶层造价书或预算书唯一编号</param>
        /// <returns></returns>
        private int GetJeType(string sjyhbs)
        {
            int result = -1;
            string message = string.Empty;
            // Each listed name maps to identical text used as the lookup key, and a null or
            // unlisted name leaves message empty.
            switch (sjyhbs)
            {
                case "通车":
                    message = "通车";
                    break;
                case "公路":
                    message = "公路";
                    break;
                case "园林":
                    message = "园林";
                    break;
                case "港航":
                    message = "港航";
                    break;
                case "类型5":
                    message = "类型5";
                    break;
                case "类型6":
                    message = "类型6";
                    break;
                case "类型7":
                    message = "类型7";
                    break;
                case "类型8":
                    message = "类型8";
                    break;
                case "类型9":
                    message = "类型9";
                    break;
            }
            // The stored value is turned into text and parsed, so an entry that is not an integer
            // string makes Convert.ToInt32 throw. A key the table lacks leaves the result at -1.
            if (this.ndHT880hZft.Contains(message))
            {
                result = Convert.ToInt32(this.ndHT880hZft[message].ToString());
            }
            return result;
        }

        /// <summary>
        /// 将材料汇总项加入到文件中
        /// </summary>
        /// <param name="sw">流</param>
        /// <param name="item">材料汇总项</param>
        private void WriteClHz(XElement sw, ClHzItem item)
        {
            try
            {
                // CODE is the hash code of the key, not the key itself. DATA1 is the inverse of
                // IsDeleted, so an item that is not deleted writes true.
                setAttrVal(sw, "CODE", item.Key.GetHashCode());
                setAttrVal(sw, "TYPE", item.Type);
                setAttrVal(sw, "DATA", item.IsMachine);
                setAttrVal(sw, "DATA1", !item.IsDeleted);
            }
            catch (Exception ex)
            {
                throw new Exception("写补充定额表到EXP文件失败" + ex.Message);
            }
        }

        /// <summary>
        /// 将补充定额分析表加入到文件中
        /// </summary>
        /// <param name="sw">流</param>
        /// <param name="xd">定额</param>
        private void WriteHL(XElement sw, HLItem xd)
        {

            try
            {
                setAttrVal(sw, "CODE", xd.Key.GetHashCode());//根据定额的唯一标识获取
                // TYPE takes Content here, where WriteClHz writes Type.
                setAttrVal(sw, "TYPE", xd.Content);
                setAttrVal(sw, "DATA", xd.IsMachine);
                setAttrVal(sw, "DATA1", !xd.IsDeleted);
            }
            catch (Exception ex)
            {

                throw new Exception("写补充定额表到EXP文件失败" + ex.Message);
            }
        }

        /// <summary>
        /// 将费用列表（含下级）加入到文件中
        /// </summary>
        /// <param name="sw">流</param>
        /// <param name="fyList">费用列表</param>
        private void WriteFyList(XElement sw, FyList fyList)
        {
            try
            {
                // A null list ends the recursion, so a fee item whose Children is null adds
                // nothing further.
                if (fyList == null)
                {
                    return;
                }
                foreach (FyItem fy in fyList)
                {
                    var E0 = AddElement(sw, "FeeItem");
                    this.WriteFy(E0, fy);
                    // Children are appended to the same parent sw, not under E0, so the tree is
                    // flattened in pre-order. For example, A with children A1 and A2, followed by
                    // B, is written as A, A1, A2, B.
                    this.WriteFyList(sw, (FyList)fy.Children);
                }
            }
            catch (Exception ex)
            {
                // Each recursion level has its own catch, so a failure two levels down arrives
                // with this prefix repeated once for every level it passes through.
                throw new Exception("写费用表到EXP文件失败" + ex.Message);
            }
        }

        /// <summary>
        /// 将费用项加入到文件中
        /// </summary>
        /// <param name="sw">流</param>
        /// <param name="fy">费用项</param>
        private void WriteFy(XElement sw, FyItem fy)
        {
            try
            {
                setAttrVal(sw, "NAME", fy.Code);
                setAttrVal(sw, "ZFJE", fy.Name);
                setAttrVal(sw, "MEMO", "");
                setAttrVal(sw, "DLHJ", fy.CalcBase);
                setAttrVal(sw, "BDSF", fy.Rate);
                setAttrVal(sw, "SGJE", fy.BaseValue);
                setAttrVal(sw, "ZZF", fy.Amount);
                // An asterisk anywhere in the name sets FLAG, and only then is FLAGCODE written,
                // carrying the fee code.
                bool flag = fy.Name.Contains("*");
                setAttrVal(sw, "FLAG", flag);
                if (flag)
                {
                    setAttrVal(sw, "FLAGCODE", fy.Code);
                }
                setAttrVal(sw, "GCXZ", fy.Level);
            }
            catch (Exception ex)
            {
                throw new Exception("写费用项到EXP文件失败" + ex.Message);
            }
        }
    }
}
