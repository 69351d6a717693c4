/*
 * Builds the export XML for one item: SetGcLbBzInfo1 writes attributes onto the given element,
 * taken from the item's fee table rates, its calculated info values, an equipment total and a
 * method string. Unless IsZb is true, it then adds a nested element filled through SetGJYSJT. If a
 * fee table can be found, SetItemCalInfo adds one result element per resource line, numbering
 * every line with a counter that runs across all sub items. Each step's exception is rethrown as a
 * new Exception whose message carries a fixed prefix. Two Round2 overloads round money to two
 * decimals, with midpoints going away from zero.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.Properties;
using System.Xml.Linq;
using System.Data;
using RaldaZa.Framework.Core;
using RaldaZa.Utils;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// Fills xeGclbBz in place for xm and returns without writing anything if either argument
        /// is null.
        /// </summary>
        void SetGcLbBzInfo1(XElement xeGclbBz, XmItem xm)
        {
            if (xeGclbBz == null || xm == null)
                return;
            try
            {
                var xeGclbBzJg = xeGclbBz;

                // riskRate, fixtureRate and normLaborRate are never assigned below, so they stay 0
                // when written out.
                double laborRate = 0;
                double materialRate = 0;
                double machineRate = 0;
                double overheadRate = 0;
                double profitRate = 0;
                double riskRate = 0;

                double riskfee = 0;
                double tnkrfee = 0;

                double regulateRate = 0;
                double regulatefee = 0;
                double fixtureRate = 0;
                double normLaborRate = 0;

                var fytable = (FyTable)xm.GetItem(GFKeys.GFKey_FyTable);
                if (fytable != null)
                {
                    // Adds each rate up over every element the fee table visits, so two elements
                    // with labor rates 10 and 5 export 15. When there is no fee table, all five
                    // rates stay 0.
                    fytable.ForEachElements(fybf =>
                    {
                        laborRate += (fybf.GetInfo<double>(GFKeys.GFKey_Info_费用表_人工费费率));
                        materialRate += (fybf.GetInfo<double>(GFKeys.GFKey_Info_费用表_材料费费率));
                        machineRate += (fybf.GetInfo<double>(GFKeys.GFKey_Info_费用表_施工机具使用费费率));
                        overheadRate += (fybf.GetInfo<double>(GFKeys.GFKey_Info_规则_管理费费率));
                        profitRate += (fybf.GetInfo<double>(GFKeys.GFKey_Info_规则_利润费率));
                    }, true, true, true);
                }

                ICalcedInfo calcedInfo = xm.CalcedInfo;
                if (calcedInfo != null)
                {
                    // Picks three values out of the calculated info by their exact item name.
                    // Items with an empty name are skipped, and a later item with the same name
                    // overwrites an earlier one.
                    foreach (IInfoItem item in calcedInfo.GetInfoItems())
                    {
                        string s = (string)(item.Name);
                        if (string.IsNullOrEmpty(s))
                            continue;
                        if (s == "总承包服务费")
                        {
                            tnkrfee = item.GetValue<double>();
                            continue;
                        }
                        if (s == "风险管理费")
                        {
                            riskfee = item.GetValue<double>();
                            continue;
                        }
                        if (s == "调整")
                        {
                            regulatefee = item.GetValue<double>();
                            continue;
                        }
                    }
                }

                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_编号, xm.SortId);
                AddAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_REF, xm.InfoAs<string>(GFKeys.GFKey_Info_标准_编号));
                AddAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_名称, (string)(xm.Name));
                AddAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_标准, (string)(xm.InfoAs<string>(GFKeys.GFKey_Info_标准_名称)));
                AddAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_单位, (string)(xm.InfoAs<string>(GFKeys.GFKey_Info_标准_单位)));
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_工程量, xm.InfoAs<double>(GFKeys.GFKey_Info_标准_定额含量));
                // With IsZb true, this price and every rate below are written as 0 rather than as
                // rounded values.
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_定额工料机价, IsZb ? 0 : Round2(xm.InfoAs<double>(GFKeys.GFKey_Info_标准_定额工料机单价_最终定额工料机单价)));

                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_人工费费率, IsZb ? 0 : Round2(laborRate));
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_材料费率, IsZb ? 0 : Round2(materialRate));
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_机械费率, IsZb ? 0 : Round2(machineRate));
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_管理费率, IsZb ? 0 : Round2(overheadRate));
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_利润率, IsZb ? 0 : Round2(profitRate));
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_风险率, IsZb ? 0 : Round2(riskRate));
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_定额人工单价, IsZb ? 0 : Round2(normLaborRate));

                // 工程设备费
                if (IsZb)
                {
                    AddIntAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_设备费, 0);
                }
                else
                {
                    // installPrice is reset for each sub item. factoryPrice keeps adding up, so
                    // the equipment fee is the total over all sub items.
                    double factoryPrice = 0;
                    double installPrice = 0;
                    foreach (var item in ((GList<XmItem>)xm.GetItem(GFKeys.GFKey_XmSubList_人材机汇总列表)))
                    {
                        installPrice = 0;
                        foreach (var hl in ((GList<HLItem>)item.GetItem(GFKeys.GFKey_HlSubListKey_每项人材机汇总列表)))
                        {
                            // A line that IsZgsb marks, and that has no detail list, adds its own
                            // 安装费汇总 directly.
                            if (hl.IsZgsb() && !((GList<HLItem>)hl.GetItem(GFKeys.GFKey_HlSubListKey_安装费明细列表)).Any())
                            {
                                installPrice += hl.InfoAs<double>(GFKeys.GFKey_Info_安装费汇总);
                            }
                            var itemTotal = 0d;
                            // Detail entries add up their 安装费汇总 and the sum is scaled by the
                            // line's 定额数量. With details of 30 and 20 and a 定额数量 of 2, the line
                            // adds 100. A sub item with 定额含量 1.5 then adds 150 to factoryPrice.
                            foreach (var it_HLe in ((GList<HLItem>)hl.GetItem(GFKeys.GFKey_HlSubListKey_安装费明细列表)))
                            {
                                if (it_HLe.IsZgsb())
                                {
                                    itemTotal += it_HLe.InfoAs<double>(GFKeys.GFKey_Info_安装费汇总);
                                }
                            }
                            installPrice += (itemTotal * hl.InfoAs<double>(GFKeys.GFKey_Info_定额数量));
                        }
                        factoryPrice += (installPrice * item.InfoAs<double>(GFKeys.GFKey_Info_标准_定额含量));
                    }
                    AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_设备费, Round2(factoryPrice));
                }

                // The risk and contract service fees, and the 增值税 attribute below, are written
                // only when IsZtFromTemplate returns false.
                if (!IsZtFromTemplate())
                {
                    AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_风险管理费, IsZb ? 0 : Round2(riskfee));
                    AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_总承包服务费, IsZb ? 0 : Round2(tnkrfee));
                }
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_调整, IsZb ? 0 : Round2(regulateRate));

                if (!IsZtFromTemplate())
                {
                    AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_增值税, IsZb ? 0 : Round2(regulatefee));
                }
                AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_安全文明施工费, IsZb ? 0 : Round2(xm.GetFee()));

                string gclxs = "";
                // A ZjFs value other than these three leaves gclxs empty, so the method string
                // holds only the prefixes and "#".
                switch (xm.ZjFs)
                {
                    case XmZjfs.DjFs:
                        gclxs = GFKeys.GFKey_ZJFS_DJFS;
                        break;
                    case XmZjfs.HjFs:
                        gclxs = GFKeys.GFKey_ZJFS_HJFS;
                        break;
                    case XmZjfs.YjFs:
                        gclxs = GFKeys.GFKey_ZJFS_YJFS;
                        break;
                }

                // The result is GFKey_FFWJ + GFKey_ZJFF + gclxs + "#", then GFKey_ZJFF_Vol and the
                // file name that XmZjAction.GetBhlFileByZjff returns for xm.
                var strffwj = string.Format("{0}{1}{2}#", GFKeys.GFKey_FFWJ, GFKeys.GFKey_ZJFF, gclxs);

                strffwj = strffwj + (GFKeys.GFKey_ZJFF_Vol + XmZjAction.GetBhlFileByZjff(xm));

                AddAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_计算方法, strffwj);
                AdfrUVlk7lE(xeGclbBzJg, GFKeys.GFKey_Attr_构件_是否计日工, xm.CNsewG);
                // Reads back the attribute that AdfrUVlk7lE just wrote, defaulting to false, so
                // 日工数量 is added only when that attribute reads as true.
                if (xeGclbBzJg.AttribAs<bool>(GFKeys.GFKey_Attr_构件_是否计日工, false))
                    AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_日工数量, xm.GetRgsl());

                xeGclbBzJg.SetAttributeValue(GFKeys.GFKey_Attr_构件_是否砌筑工程, xm.IsQzgc);

                // The rate is exported only when JjGfDate is 2013 and IsExportYnDz is also set.
                if (JjGfDate == 2013) // 云南2013的模板需要导出检回模板费用
                {
                    if (IsExportYnDz)
                        AddAmountAttribute(xeGclbBzJg, GFKeys.GFKey_Attr_构件_检回模板费费率, IsZb ? 0 : Round2(fixtureRate));
                }

                //只有在定额表时需要导出表体
                if (!IsZb)
                {
                    var xeGJYSJT = AddElement(xeGclbBzJg, GFKeys.GFKey_Element_构件_估价引述表体);
                    this.SetGJYSJT(xeGJYSJT, (XmList)(xm.GetItem(GFKeys.GFKey_XmSubList_人材机汇总列表)));

                    var tableFyt = (FyTable)(xm.GetItem(GFKeys.GFKey_FyTable));
                    // A missing fee table, or one that is the root table, is looked up again
                    // through Calctor. The table found only decides whether the calculation
                    // results are written; it is not passed on.
                    if (tableFyt == null || tableFyt.IsRootTable())
                    {
                        //没有找到FyTable，
                        //重新获取
                        tableFyt = (FyTable)(Calctor.GetFyTable(xm));
                    }

                    if (tableFyt != null)
                    {
                        this.SetItemCalInfo(xeGclbBzJg, (XmList)(xm.GetItem(GFKeys.GFKey_XmSubList_人材机汇总列表)));
                    }
                }
            }
            catch (Exception e)
            {
                // The original exception is replaced by a new one whose message is the marker
                // prefix followed by the original message text.
                throw new Exception(GFKeys.GFKey_Exception_标记 + e.Message);
            }
        }


        /// <summary>
        /// Reads an item's 顺序 value as an int. The object must be an HLItem, otherwise the cast
        /// throws.
        /// </summary>
        static int get_hl_Seq(object a)
        {
            return ((HLItem)(a)).InfoAs<int>(GFKeys.GFKey_Info_顺序);
        }

        /// <summary>
        /// Adds one child element per sub item of xmlist and hands it to SSBrzym0t5u to fill. A
        /// null element or list adds nothing.
        /// </summary>
        void SetGJYSJT(XElement xeGfxmmx, XmList xmlist)
        {
            if (xeGfxmmx == null || xmlist == null)
                return;
            foreach (var item in ((GList<XmItem>)(xmlist)))
            {
                XElement item1 = AddElement(xeGfxmmx, GFKeys.GFKey_Element_构件_估价引述表体_引述内容);
                SSBrzym0t5u(item1, item);
            }
        }

        /// <summary>
        /// Writes one resource line's codes, name, unit and price. It also writes its quantity and
        /// total scaled by the owning item's 定额含量, and its sort number dzbm.
        /// </summary>
        void SetGJYSJT_Nr(XElement xe, HLItem hl, XmItem xm, int dzbm)
        {
            if (xe == null || hl == null || xm == null)
                return;
            try
            {
                AddAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_定额编码, (string)(hl.GetRefId()));
                AddAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_名称型号规范, (string)(hl.Name));
                AddAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_材料编码, (string)(hl.GetIdCode()));
                AddAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_定额单位, (string)(hl.InfoAs<string>(GFKeys.GFKey_Info_单位)));
                AddAmountAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_定额工料机价, hl.InfoAs<double>(GFKeys.GFKey_Info_定额工料机单价));

                // The quantity is rounded to 4 decimals away from zero. A 定额数量 of 0.12345 with a
                // 定额含量 of 2 gives 0.2469.
                var gcl = Math.Round(hl.InfoAs<double>(GFKeys.GFKey_Info_定额数量) * xm.InfoAs<double>(GFKeys.GFKey_Info_标准_定额含量), 4, MidpointRounding.AwayFromZero);
                AddAmountAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_工程量, gcl);

                // The total is rounded to 2 decimals. A 合价 of 3.333 with a 定额含量 of 1.5 gives
                // 4.9995, which exports as 5.00.
                var hj = Math.Round(hl.InfoAs<double>(GFKeys.GFKey_Info_合价) * xm.InfoAs<double>(GFKeys.GFKey_Info_标准_定额含量), 2, MidpointRounding.AwayFromZero);
                AddAmountAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_合价, hj);

                var isZgsb = hl.IsZgsb();
                AdfrUVlk7lE(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_是否暂估设备, isZgsb);
                // For lines that IsZgsb marks, the ref id is written a second time as the 暂估设备编码.
                if (isZgsb)
                    AddAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_暂估设备编码, (string)(hl.GetRefId()));

                AddAttribute(xe, GFKeys.GFKey_Attr_构件_估价引述表体_引述内容_定额编码排序, dzbm.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(GFKeys.GferrIDQdgljjsjg + ex.Message);
            }
        }

        /// <summary>
        /// Adds one 清单工料机计算结果 element directly under xe for every resource line of every sub item,
        /// each filled by SetGJYSJT_Nr.
        /// </summary>
        void SetItemCalInfo(XElement xe, XmList xmlist)
        {
            if (xe == null || xmlist == null)
                return;
            try
            {
                // dzbm is not reset per sub item, so line numbers run 1..n across the whole list.
                // A second sub item's first line continues from the last number of the first sub
                // item.
                var dzbm = 0;
                foreach (XmItem item in (GList<XmItem>)(xmlist))
                {
                    // Sub items with an empty resource list are skipped and use no number.
                    if (((GList<HLItem>)(item.GetItem(GFKeys.GFKey_HlSubListKey_每项人材机汇总列表))).Count() > 0)
                    {
                        foreach (var projHL in ((GList<HLItem>)(item.GetItem(GFKeys.GFKey_HlSubListKey_每项人材机汇总列表)))
                            .OrderBy(delegate (HLItem t)
                            {
                                // Ordering by a bool puts false before true, so non-labor lines
                                // come first and labor lines after, each group sorted by 顺序. For
                                // lines A (labor, 顺序 1), B (non-labor, 2) and C (non-labor, 1),
                                // the order is C, B, A, numbered 1, 2, 3.
                                return t.IsLabor();
                            }).ThenBy((HLItem t) => t.InfoAs<int>(GFKeys.GFKey_Info_顺序)).ToList())
                        {
                            dzbm++;
                            XElement item_1 = AddElement(xe, GFKeys.GFKey_Element_构件_清单工料机计算结果);
                            this.SetGJYSJT_Nr(item_1, projHL, item, dzbm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(GFKeys.GferrIDQdgljjsjgList + ex.Message);
            }
        }

        /// <summary>
        /// Rounds away from zero instead of Math.Round's default round-half-to-even. Exact halves
        /// in binary still go up, for example 2.125 becomes 2.13, not 2.12.
        /// </summary>
        double Round2(double a)
        {
            return Math.Round(a, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Decimal form of the same rounding. Here values like 2.345m are exact, so they round to
        /// 2.35 reliably.
        /// </summary>
        decimal Round2(decimal a)
        {
            return Math.Round(a, 2, MidpointRounding.AwayFromZero);
        }
    }
}
