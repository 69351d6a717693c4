/*
 * Fills in one bill item's fee price for the period being calculated, choosing a branch by the
 * item's FyCode. Each branch first checks that the matching fee list in gcCatalog.YgFyData has
 * items, then reads a price from calcInfoStack. With curPeriodNo at -1 the price is stored on the
 * item itself as its initial-period price. Otherwise the price goes into the entry of
 * item.FyYg.PeriodList at curPeriodNo, as CurPrice or SumPrice depending on periodType, and only
 * when that field's mode allows it. The first three branches also copy the price into the stack
 * entry keyed by the item's fee code, so curPeriodNo and periodType must be set before the call.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.费用;
using HwHp17KdMbb9H16exS3;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        private sealed partial class PeriodFyCalculator
        {
            /// <summary>
            /// 按费用代号计算清单在当前计价期的费用
            /// </summary>
            /// <param name="item"></param>
            internal void CalcItem(FyItem item)
            {
                // An item with a null or empty FyCode is skipped, leaving its prices and periods
                // untouched.
                if (string.IsNullOrEmpty(item.FyCode))
                    return;
                string code = item.FyCode;

                // The code is compared with fixed lookup strings and the first match wins; a code
                // that matches none falls through and nothing changes.
                if (code == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664))
                {
                    // If the catalog's PrjFyList has no items, the branch returns before any price
                    // is read, so existing period prices stay as they were.
                    if (gcCatalog.YgFyData.PrjFyList.Items.Count <= 0)
                        return;
                    // The price is read from the calc info stack under a key different from the
                    // fee code itself, and whatever GetValue returns is used unchanged.
                    double price = calcInfoStack.GetValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(305324));
                    // A curPeriodNo of -1 marks the initial period: the price goes into YgPrice,
                    // IsInitPeriod is set, and no period entry is read or changed.
                    if (curPeriodNo == -1)
                    {
                        item.IsInitPeriod = true;
                        item.YgPrice = price;
                        return;
                    }
                    // Guards the index below: with three periods, numbers 0 to 2 pass and 3
                    // returns; an empty list gives Count - 1 = -1, so period 0 also returns.
                    if (curPeriodNo > item.FyYg.PeriodList.Count - 1)
                        return;
                    // The cast throws InvalidCastException if PeriodList holds some other runtime
                    // type.
                    FyYgPeriod period = ((GList<FyYgPeriod>)item.FyYg.PeriodList)[curPeriodNo];
                    // periodType picks the target field: the first lookup string writes CurPrice,
                    // the second writes SumPrice, and any other value writes nothing at all.
                    if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
                    {
                        // The price is stored only when CurJlFs is fyjfNone or fyjfASJFS; any
                        // other mode leaves both CurPrice and the stack entry unchanged.
                        if (period.CurJlFs == FyYgJlFs.fyjfNone || period.CurJlFs == FyYgJlFs.fyjfASJFS)
                        {
                            period.CurPrice = price;
                            // Writes the same price back to the stack entry keyed by this item's
                            // fee code, so that entry matches the value stored on the period; a
                            // null entry is skipped, and an entry that is not an InfoItem makes
                            // the cast throw.
                            InfoItem calcInfo = (InfoItem)calcInfoStack.GetItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
                            if (calcInfo != null)
                                calcInfo.Value = price;
                        }
                    }
                    else if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
                    {
                        // Same mode test as for the current-period field, applied here to SumJlFs
                        // before SumPrice is written.
                        if (period.SumJlFs == FyYgJlFs.fyjfNone || period.SumJlFs == FyYgJlFs.fyjfASJFS)
                        {
                            period.SumPrice = price;
                            InfoItem calcInfo = (InfoItem)calcInfoStack.GetItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
                            if (calcInfo != null)
                                calcInfo.Value = price;
                        }
                    }
                }
                else if (code == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590))
                {
                    // Same steps as the previous branch, but gated on HumFyList and using its own
                    // price key and its own code for the write-back.
                    if (gcCatalog.YgFyData.HumFyList.Items.Count <= 0)
                        return;
                    // Price key for this group; it differs from the key used in every other
                    // branch.
                    double price = calcInfoStack.GetValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(305292));
                    if (curPeriodNo == -1)
                    {
                        item.IsInitPeriod = true;
                        item.YgPrice = price;
                        return;
                    }
                    // Same bound check as above: curPeriodNo must be at most Count - 1.
                    if (curPeriodNo > item.FyYg.PeriodList.Count - 1)
                        return;
                    FyYgPeriod period = ((GList<FyYgPeriod>)item.FyYg.PeriodList)[curPeriodNo];
                    if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
                    {
                        if (period.CurJlFs == FyYgJlFs.fyjfNone || period.CurJlFs == FyYgJlFs.fyjfASJFS)
                        {
                            period.CurPrice = price;
                            InfoItem calcInfo = (InfoItem)calcInfoStack.GetItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
                            if (calcInfo != null)
                                calcInfo.Value = price;
                        }
                    }
                    else if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
                    {
                        if (period.SumJlFs == FyYgJlFs.fyjfNone || period.SumJlFs == FyYgJlFs.fyjfASJFS)
                        {
                            period.SumPrice = price;
                            InfoItem calcInfo = (InfoItem)calcInfoStack.GetItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
                            if (calcInfo != null)
                                calcInfo.Value = price;
                        }
                    }
                }
                else if (code == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238646))
                {
                    // Same steps again for HjFyList, including the write-back of the price to the
                    // stack entry under this branch's fee code.
                    if (gcCatalog.YgFyData.HjFyList.Items.Count <= 0)
                        return;
                    double price = calcInfoStack.GetValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(305306));
                    if (curPeriodNo == -1)
                    {
                        item.IsInitPeriod = true;
                        item.YgPrice = price;
                        return;
                    }
                    if (curPeriodNo > item.FyYg.PeriodList.Count - 1)
                        return;
                    FyYgPeriod period = ((GList<FyYgPeriod>)item.FyYg.PeriodList)[curPeriodNo];
                    // As before, the first periodType string targets CurPrice and the second
                    // SumPrice.
                    if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
                    {
                        if (period.CurJlFs == FyYgJlFs.fyjfNone || period.CurJlFs == FyYgJlFs.fyjfASJFS)
                        {
                            period.CurPrice = price;
                            InfoItem calcInfo = (InfoItem)calcInfoStack.GetItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238646));
                            if (calcInfo != null)
                                calcInfo.Value = price;
                        }
                    }
                    else if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
                    {
                        if (period.SumJlFs == FyYgJlFs.fyjfNone || period.SumJlFs == FyYgJlFs.fyjfASJFS)
                        {
                            period.SumPrice = price;
                            InfoItem calcInfo = (InfoItem)calcInfoStack.GetItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238646));
                            if (calcInfo != null)
                                calcInfo.Value = price;
                        }
                    }
                }
                else if (code == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238610))
                {
                    // From this branch on, the price is stored on the period only; no calc info
                    // stack entry is updated.
                    if (gcCatalog.YgFyData.MachFyList.Items.Count <= 0)
                        return;
                    double price = calcInfoStack.GetValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(305380));
                    if (curPeriodNo == -1)
                    {
                        item.IsInitPeriod = true;
                        item.YgPrice = price;
                        return;
                    }
                    if (curPeriodNo > item.FyYg.PeriodList.Count - 1)
                        return;
                    FyYgPeriod period = ((GList<FyYgPeriod>)item.FyYg.PeriodList)[curPeriodNo];
                    if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
                    {
                        // Only the period's CurPrice changes here, and only under fyjfNone or
                        // fyjfASJFS.
                        if (period.CurJlFs == FyYgJlFs.fyjfNone || period.CurJlFs == FyYgJlFs.fyjfASJFS)
                            period.CurPrice = price;
                    }
                    else if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
                    {
                        if (period.SumJlFs == FyYgJlFs.fyjfNone || period.SumJlFs == FyYgJlFs.fyjfASJFS)
                            period.SumPrice = price;
                    }
                }
                else if (code == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277278))
                {
                    // Same period-only update as the previous branch, gated on MatFyList and read
                    // with its own price key.
                    if (gcCatalog.YgFyData.MatFyList.Items.Count <= 0)
                        return;
                    double price = calcInfoStack.GetValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(305364));
                    if (curPeriodNo == -1)
                    {
                        item.IsInitPeriod = true;
                        item.YgPrice = price;
                        return;
                    }
                    if (curPeriodNo > item.FyYg.PeriodList.Count - 1)
                        return;
                    FyYgPeriod period = ((GList<FyYgPeriod>)item.FyYg.PeriodList)[curPeriodNo];
                    if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
                    {
                        if (period.CurJlFs == FyYgJlFs.fyjfNone || period.CurJlFs == FyYgJlFs.fyjfASJFS)
                            period.CurPrice = price;
                    }
                    else if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
                    {
                        if (period.SumJlFs == FyYgJlFs.fyjfNone || period.SumJlFs == FyYgJlFs.fyjfASJFS)
                            period.SumPrice = price;
                    }
                }
                else if (code == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(259162) || code == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276826))
                {
                    if (gcCatalog.YgFyData.ZjFyList.Items.Count <= 0)
                        return;
                    double price = calcInfoStack.GetValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(305344));
                    // Either of the two codes gets the same initial-period handling: YgPrice set
                    // and the period list not touched.
                    if (curPeriodNo == -1)
                    {
                        item.IsInitPeriod = true;
                        item.YgPrice = price;
                        return;
                    }
                    if (curPeriodNo > item.FyYg.PeriodList.Count - 1)
                        return;
                    FyYgPeriod period = ((GList<FyYgPeriod>)item.FyYg.PeriodList)[curPeriodNo];
                    if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
                    {
                        if (period.CurJlFs == FyYgJlFs.fyjfNone || period.CurJlFs == FyYgJlFs.fyjfASJFS)
                            period.CurPrice = price;
                    }
                    else if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
                    {
                        if (period.SumJlFs == FyYgJlFs.fyjfNone || period.SumJlFs == FyYgJlFs.fyjfASJFS)
                            period.SumPrice = price;
                    }
                }
                else if (code == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288912))
                {
                    // Gated on OtherFyList; an empty list means items with this code keep their
                    // old prices.
                    if (gcCatalog.YgFyData.OtherFyList.Items.Count <= 0)
                        return;
                    // Unlike the other branches, the price is read with the same key as the fee
                    // code being matched.
                    double price = calcInfoStack.GetValue(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288912));
                    if (curPeriodNo == -1)
                    {
                        item.IsInitPeriod = true;
                        item.YgPrice = price;
                        return;
                    }
                    if (curPeriodNo > item.FyYg.PeriodList.Count - 1)
                        return;
                    FyYgPeriod period = ((GList<FyYgPeriod>)item.FyYg.PeriodList)[curPeriodNo];
                    if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233572))
                    {
                        if (period.CurJlFs == FyYgJlFs.fyjfNone || period.CurJlFs == FyYgJlFs.fyjfASJFS)
                            period.CurPrice = price;
                    }
                    else if (periodType == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229720))
                    {
                        // The last case: a periodType other than the two lookup strings leaves the
                        // period unchanged, and the method ends without a result.
                        if (period.SumJlFs == FyYgJlFs.fyjfNone || period.SumJlFs == FyYgJlFs.fyjfASJFS)
                            period.SumPrice = price;
                    }
                }
            }
        }
    }
}
