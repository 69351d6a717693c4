/*
 * Fills XML export nodes with summary rows and branch data for a Dwgc or Fxgc. Each of the three
 * summary methods writes the same attributes: level ZDCengji + 1, a fixed type number (4, 5 or 9),
 * two fixed strings, a formatted amount, an empty code and ZDCengji itself. Amounts come either
 * from summing filtered XmItems or from named entries in p.CalcedInfo. Each method catches any
 * exception and rethrows it as a plain Exception whose message is a fixed prefix followed by the
 * original message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportMeasureSummary(XElement destNode, Dwgc p, int ZDCengji)
        {
            try
            {
                string csgclx = string.Empty;
                // Reads the "csgclx" property. If it is absent, csgclx stays empty and the
                // four-entry type list below is used.
                GcProp prop1 = ((GList<GcProp>)p.Props).Find((GcProp a) => a.Code == "csgclx");
                if (prop1 != null)
                {
                    csgclx = (string)prop1.Value;
                }

                SetIntAttr(destNode, xStr(286612), ZDCengji + 1);
                SetIntAttr(destNode, xStr(268796), 4);
                SetAttr(destNode, xStr(269112), xStr(286950));
                SetAttr(destNode, xStr(4466), xStr(274006));

                double tempSumVal = 0;
                List<string> addGclxList;
                // Only this one csgclx value adds the fifth FLx type to the measure sum.
                if (csgclx == xStr(254342))
                {
                    addGclxList = new List<string>() { xStr(286972), xStr(286986), xStr(287004), xStr(287016), xStr(287036) };
                }
                else
                {
                    addGclxList = new List<string>() { xStr(286972), xStr(286986), xStr(287004), xStr(287016) };
                }

                List<XmItem> XmItemList = null;
                if (p != null)
                {
                    // Keeps items that are non-null, flagged IsMeasure, and whose FLx appears in
                    // addGclxList. If p is null, the list stays null and the amount stays 0.
                    XmItemList = ((GList<XmItem>)p.XmItems).FindAll(d => d != null && d.IsMeasure && addGclxList.Contains(d.FLx));
                }
                if (XmItemList != null)
                {
                    tempSumVal = ElementExtension.SumJe(XmItemList);
                }

                SetAmountAttr(destNode, xStr(25886), FormatAmount(tempSumVal));
                SetAttr(destNode, xStr(190268), "");
                SetIntAttr(destNode, xStr(285462), ZDCengji);
            }
            catch (Exception ex) { throw new Exception(xStr(287050) + ex.Message); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportTotalSummary(XElement destNode, Dwgc p, int ZDCengji)
        {
            try
            {
                SetIntAttr(destNode, xStr(286612), ZDCengji + 1);
                SetIntAttr(destNode, xStr(268796), 5);
                SetAttr(destNode, xStr(269112), xStr(287136));
                SetAttr(destNode, xStr(4466), xStr(274060));

                double BaseSumJe = 0, tempVal = 0, MeasureSumJe = 0, IndependentJe = 0;

                if (p != null)
                {
                    ICalcedInfo calcInfo = p.CalcedInfo;
                    if (calcInfo != null)
                    {
                        // Uses a substring match, so when several info items contain "变更前" only
                        // the first one counts. If none is found, BaseSumJe stays 0.
                        IInfoItem BaseCalcInfo = calcInfo.GetInfoItems().FirstOrDefault(d => d.Name.Contains("变更前"));
                        if (BaseCalcInfo != null)
                        {
                            BaseSumJe = BaseCalcInfo.je;
                        }
                    }
                }

                if (p != null)
                {
                    ICalcedInfo calcInfo = p.CalcedInfo;
                    if (calcInfo != null)
                    {
                        // The match on "合计" is exact, so names that only contain "合计" are not
                        // picked here.
                        IInfoItem infoitem = calcInfo.GetInfoItems().FirstOrDefault(d => d.Name == "合计");
                        if (infoitem != null)
                        {
                            tempVal = infoitem.je;
                        }
                    }
                }

                // Unlike ExportMeasureSummary, this list always has all five FLx types, whatever
                // csgclx holds.
                List<string> addGclxList = new List<string>() { xStr(286972), xStr(286986), xStr(287004), xStr(287016), xStr(287036) };

                if (p != null)
                {
                    List<XmItem> XmItemList = ((GList<XmItem>)p.XmItems).FindAll(d => d != null && d.IsMeasure && addGclxList.Contains(d.FLx));
                    if (XmItemList != null)
                    {
                        MeasureSumJe = ElementExtension.SumJe(XmItemList);
                    }
                }

                if (p != null)
                {
                    ICalcedInfo calcInfo = p.CalcedInfo;
                    if (calcInfo != null)
                    {
                        // If this independent-cost entry is missing, IndependentJe stays 0 and
                        // adds nothing to the total.
                        IInfoItem infoitem1 = calcInfo.GetInfoItems().FirstOrDefault(d => d.Name == "含国内工程保险费在内的独立费用合计");
                        if (infoitem1 != null)
                        {
                            IndependentJe = infoitem1.je;
                        }
                    }
                }

                // Amount = 合计 − 变更前 − measures + independent costs. For example, 1000 − 200 − 150
                // + 50 = 700. Each entry that is not found counts as 0.
                SetAmountAttr(destNode, xStr(25886), FormatAmount(tempVal - BaseSumJe - MeasureSumJe + IndependentJe));
                SetAttr(destNode, xStr(190268), "");
                SetIntAttr(destNode, xStr(285462), ZDCengji);
            }
            catch (Exception ex) { throw new Exception(xStr(287166) + ex.Message); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportSubtotal(XElement destNode, Dwgc p, int ZDCengji, double ybjegj)
        {
            try
            {
                SetIntAttr(destNode, xStr(286612), ZDCengji + 1);
                SetIntAttr(destNode, xStr(268796), 9);
                SetAttr(destNode, xStr(269112), xStr(277278));
                SetAttr(destNode, xStr(4466), xStr(180592));

                double total1 = 0;
                if (p != null)
                {
                    ICalcedInfo calcInfo = p.CalcedInfo;
                    if (calcInfo != null)
                    {
                        // Exact match on "带息合计". If p, CalcedInfo or the entry is missing, total1
                        // stays 0.
                        IInfoItem infoitem = calcInfo.GetInfoItems().FirstOrDefault(d => d.Name == "带息合计");
                        if (infoitem != null)
                        {
                            total1 = infoitem.je;
                        }
                    }
                }
                // ybjegj comes from the caller. For example, with 带息合计 of 5000 and ybjegj of 4200,
                // the amount is 800. If the entry is missing, the amount is −ybjegj.
                double total0 = ybjegj;

                SetAmountAttr(destNode, xStr(25886), FormatAmount(total1 - total0));
                SetAttr(destNode, xStr(190268), "");
                SetIntAttr(destNode, xStr(285462), ZDCengji);
            }
            catch (Exception ex) { throw new Exception(xStr(287252) + ex.Message); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportFxgc(XElement destNode, Fxgc p)
        {
            try
            {
                // The amount is written from p.Je directly, without passing through FormatAmount
                // as the summary methods do.
                SetAmountAttr(destNode, xStr(287338), p.Je);
                SetAttr(destNode, xStr(4466), p.GCName);
                SetAttr(destNode, xStr(190268), p.Code);
                SetIntAttr(destNode, xStr(285462), p.FLevel);
                SetAttr(destNode, xStr(165450), p.Desc);

                // Each XmItem gets its own new child element, in the collection's order, and
                // WriteXmItem fills that child.
                foreach (XmItem item in ((GList<XmItem>)p.XmItems))
                {
                    XElement node = AddChildElement(destNode, xStr(272212));
                    WriteXmItem(node, item);
                }
            }
            catch (Exception ex) { throw new Exception(xStr(287360) + ex.Message); }
        }
    }
}
