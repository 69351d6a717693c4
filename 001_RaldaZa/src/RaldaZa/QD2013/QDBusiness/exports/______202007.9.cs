/*
 * Fills one export XML element with a project item's descriptive fields, fee amounts and nested
 * bill rows. DoItem first collects fee totals into a FeeRates accumulator from the item's fee
 * table, then overrides several of them from the item's calculated info, and writes everything
 * through the SetValue, SetString, SetInt and SetBool helpers. When IsZb is set, the numeric
 * amounts are written as zero and no child list is built. Amounts pass through Round2, which
 * rounds half away from zero to two places.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using System;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        private void DoItem(XElement item, XmItem xm)
        {
            try
            {
                // Every rate starts at zero, so any field not touched by Collect or by the info
                // overrides below is exported as 0.
                var JbF = new FeeRates
                {
                    LaborRate = 0,
                    MaterialRate = 0,
                    MachineRate = 0,
                    OverheadRate = 0,
                    ProfitRate = 0,
                    RiskRate = 0,
                    ProvisionalPrice = 0,
                    AQWMSGRate = 0,
                    QTCSRate = 0,
                    RegulateRate = 0,
                    TaxRate = 0,
                    LSSSF = 0,
                    FixtureRate = 0,
                    NormLaborRate = 0
                };
                var fy = (FyTable)GetProject().FyTables.FindFy(xm);
                if (fy != null)
                {
                    // Accumulates the fee table's FyItem elements into JbF through Collect. When
                    // no fee table is found for xm, this is skipped and the zeros stay.
                    fy.ForEachElements<FyItem>(JbF.Collect, true, true, true);
                }
                var xmf = xm.CalcedInfo;
                if (xmf != null)
                {
                    foreach (var infoItem in xmf.GetInfoItems())
                    {
                        // Info items without a type are skipped before the switch.
                        if (string.IsNullOrEmpty((string)infoItem.Type))
                        {
                            continue;
                        }
                        switch ((string)infoItem.Type)
                        {
                            case RaldaZa.QD2013.Model.ModelHelper.YJ.Name:
                                // RatioValue replaces, rather than adds to, whatever Collect put
                                // in the field. If several info items share a type, the last one
                                // wins.
                                JbF.ProvisionalPrice = infoItem.RatioValue();
                                break;
                            case RaldaZa.QD2013.Model.ModelHelper.ANWMSGF.Name:
                                JbF.AQWMSGRate = infoItem.RatioValue();
                                break;
                            case RaldaZa.QD2013.Model.ModelHelper.QTCSF.Name:
                                JbF.QTCSRate = infoItem.RatioValue();
                                break;
                            case RaldaZa.QD2013.Model.ModelHelper.SUIJ.Name:
                            // SUIJ and HJYSF both write TaxRate, so whichever of them appears
                            // later in the info list decides the exported value.
                            case RaldaZa.QD2013.Model.ModelHelper.HJYSF.Name:
                                JbF.TaxRate = infoItem.RatioValue();
                                break;
                            case RaldaZa.QD2013.Model.ModelHelper.LSSSF.Name:
                                JbF.LSSSF = infoItem.RatioValue();
                                break;
                        }
                    }
                }
                SetValue(item, TiaoJiaXmlHelper.RXmName, xm.XmName);
                SetString(item, TiaoJiaXmlHelper.RXmCode, xm.XmCode);
                SetString(item, TiaoJiaXmlHelper.R钢筋单位, xm.GjDw);
                SetString(item, TiaoJiaXmlHelper.R钢筋单位直径, xm.GjDwZj);
                SetString(item, TiaoJiaXmlHelper.R钢筋单位含损耗, xm.GjDwHsh);
                SetString(item, TiaoJiaXmlHelper.R单位, xm.QdDw);
                SetValue(item, TiaoJiaXmlHelper.R含损耗, xm.Hsh);

                // Under IsZb the quantity and every fee below are written as 0 instead of the
                // computed amounts.
                SetValue(item, TiaoJiaXmlHelper.R工程量, IsZb ? 0 : Round2(xm.GetCalcedValue()));
                SetValue(item, TiaoJiaXmlHelper.R人工费, IsZb ? 0 : Round2(JbF.LaborRate));
                SetValue(item, TiaoJiaXmlHelper.R材料费, IsZb ? 0 : Round2(JbF.MaterialRate));
                SetValue(item, TiaoJiaXmlHelper.R机械费, IsZb ? 0 : Round2(JbF.MachineRate));
                SetValue(item, TiaoJiaXmlHelper.R管理费, IsZb ? 0 : Round2(JbF.OverheadRate));
                SetValue(item, TiaoJiaXmlHelper.R利润, IsZb ? 0 : Round2(JbF.ProfitRate));
                SetValue(item, TiaoJiaXmlHelper.R风险费, IsZb ? 0 : Round2(JbF.RiskRate));
                SetValue(item, TiaoJiaXmlHelper.R加筋人工费, IsZb ? 0 : Round2(JbF.NormLaborRate));
                if (IsZb)
                {
                    SetInt(item, TiaoJiaXmlHelper.文明安全费, 0);
                }
                else
                {
                    // For each bill, sums Clcg over the rows flagged IsFlFbxm that have no
                    // sub-rows. For every row it also adds the Clcg of its flagged sub-rows
                    // multiplied by that row's Lingshu, then scales the bill total by the bill's
                    // Hsh. For example, flagged sub-rows with Clcg 2 and 3 under a row with
                    // Lingshu 4 add 20, and with Hsh 1.5 the bill contributes 30.
                    var dblTempVal = 0.0;
                    var dblRowVal = 0.0;
                    foreach (var qd in xm.Qds)
                    {
                        // Reset for each bill so that each bill's total is scaled only by its own
                        // Hsh.
                        dblRowVal = 0;
                        foreach (var hl in qd.Subs)
                        {
                            if (hl.IsFlFbxm && !hl.Subs.Any())
                            {
                                dblRowVal = dblRowVal + hl.Clcg;
                            }
                            var dblSum = 0.0;
                            foreach (var sub in hl.Subs)
                            {
                                if (!sub.IsFlFbxm)
                                {
                                    continue;
                                }
                                dblSum = dblSum + sub.Clcg;
                            }
                            dblRowVal = dblRowVal + dblSum * hl.Lingshu;
                        }
                        dblTempVal = dblTempVal + dblRowVal * qd.Hsh;
                    }
                    SetValue(item, TiaoJiaXmlHelper.文明安全费, Round2(dblTempVal));
                }
                // When IsZSampleVersion is true these two fields are not written at all, rather
                // than written as zero.
                if (!VerifyUtils.IsZSampleVersion())
                {
                    SetValue(item, TiaoJiaXmlHelper.安全生产防护, IsZb ? 0 : Round2(JbF.AQWMSGRate));
                    SetValue(item, TiaoJiaXmlHelper.其他措施, IsZb ? 0 : Round2(JbF.QTCSRate));
                }
                SetValue(item, TiaoJiaXmlHelper.暂估设, IsZb ? 0 : Round2(JbF.RegulateRate));
                if (!VerifyUtils.IsZSampleVersion())
                {
                    SetValue(item, TiaoJiaXmlHelper.税金, IsZb ? 0 : Round2(JbF.TaxRate));
                }
                // The risk factor comes from xm itself, not from the collected rates.
                SetValue(item, TiaoJiaXmlHelper.风险系数, IsZb ? 0 : Round2(xm.GetRiskRatio()));
                var zjfsText = "";
                switch (xm.Zjfs)
                {
                    case RaldaZa.QD2013.Model.XmZjfs.DjFs:
                        zjfsText = "定相";
                        break;
                    case RaldaZa.QD2013.Model.XmZjfs.HjFs:
                        zjfsText = "合价";
                        break;
                    case RaldaZa.QD2013.Model.XmZjfs.YjFs:
                        zjfsText = "预价";
                        break;
                }
                // A Zjfs value outside the three cases keeps zjfsText at its initial value before
                // formatting into GGZjfsVal.
                var zjfsValue = string.Format(TiaoJiaXmlHelper.GGZjfsVal, zjfsText);
                // The item's Jd is passed through CheckChar and appended after the formatted text.
                var projectText = (string)(zjfsValue + SimpleToSpellHelper.CheckChar(xm.Jd));
                SetString(item, TiaoJiaXmlHelper.商务标项目, projectText);
                SetInt(item, TiaoJiaXmlHelper.格式子目排序, xm.TaxId);
                SetBool(item, TiaoJiaXmlHelper.子目备注, xm.HasHlRows);
                // Reads back the attribute just written, with false as the default. The remark
                // text is written only when it reads true.
                if (item.AttribAs<bool>(TiaoJiaXmlHelper.子目备注, false))
                {
                    SetValue(item, TiaoJiaXmlHelper.子目备注内容, xm.HlRowsText);
                }
                // These extra fields are written only when JjGfDate is 2013 and IsExportYnDz is
                // set.
                if (JjGfDate == 2013 && IsExportYnDz)
                {
                    SetValue(item, TiaoJiaXmlHelper.R小型机具费, IsZb ? 0 : Round2(JbF.FixtureRate));
                    if (!VerifyUtils.IsZSampleVersion())
                    {
                        SetValue(item, TiaoJiaXmlHelper.R路桥费, IsZb ? 0 : Round2(JbF.LSSSF));
                    }
                }
                if (!IsZb)
                {
                    XElement qds;
                    // One NQds container is made per item, and each bill gets its own NQd child
                    // that HandleQd fills.
                    qds = AddElement(item, TiaoJiaXmlHelper.NQds);
                    foreach (var qd in xm.Qds)
                    {
                        var qdElement = AddElement(qds, TiaoJiaXmlHelper.NQd);
                        HandleQd(qdElement, qd);
                        // The bill's rows are added to item itself, not to qdElement. If Subs is
                        // not an HLList, the cast throws and the catch below wraps the error.
                        AddHLList(item, (HLList)qd.Subs);
                    }
                }
            }
            catch (Exception err)
            {
                // Only the original message is carried into the new exception.
                throw new Exception("导出调价文件异常" + (err.Message));
            }
        }

        /// <summary>
        /// Rounds half away from zero rather than to even, so 0.125 becomes 0.13 and -0.125 becomes
        /// -0.13.
        /// </summary>
        private double Round2(double a)
        {
            return Math.Round(a, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Applies the same rule to decimal values, so 1.005m becomes 1.01m.
        /// </summary>
        private decimal Round2Decimal(decimal a)
        {
            return Math.Round(a, 2, MidpointRounding.AwayFromZero);
        }
    }
}
