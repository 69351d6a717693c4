/*
 * Calculates the quantity, unit price and total of a bill item (XmItem), first summing its child
 * items and then pricing it along a path chosen by its pricing mode. CalcXmItem opens a frame on
 * the shared CalcInfoStack, records the item's total into it, can save a snapshot of that frame on
 * the item, and then closes the frame with a multiplier. AddItemInfo adds grouping keys and a
 * second total entry chosen by list type. RestoreJss writes saved formula strings back onto
 * fee-table items. Every rounding step is skipped when GetIgnoreRound() is true; otherwise it uses
 * a per-element accuracy or a default digit count, depending on GetUseNewAccuracy().
 */
namespace RaldaZa.QD2013.PrjCalc
{
    using System;
    using System.Collections.Generic;
    using QD2013.Model;
    using QD2013.QDCommon;
    using RaldaZa.QD2013.QDBusiness;

    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// Exceptions are logged and traced but not rethrown, so any values set before the failure
        /// stay on the item and the caller carries on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalcXmItem(XmItem item, XmListType listType, CalcInfoStack info)
        {
            double quantity = 0d, price = 0d, total = 0d, unitPrice = 0d, diff = 0d;
            FyTable fyTable = null;
            Dictionary<string, string> jssDict = null;

            try
            {
                // The pricing mode is read before the frame is pushed because the finally block
                // also needs it to pick the pop multiplier.
                XmZjfs itemZjfs = XmZJFS(item);
                // This frame is always closed by PopInfo in the finally block, so the stack stays
                // balanced even when a step throws.
                PushInfo(info);
                try
                {
                    double subTotal = 0d;

                    //取工程量
                    quantity = GetIgnoreRound() ? GetXmSl(item) : Round(GetXmSl(item), GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142842), ((GcCalcWsRule)GetDefWsRule()).WsGcl) : GetWsGcl(gDFrBGLOWmF));

                    //汇总子项
                    if (GetXmItems(item) != null && GetXmItemCount(GetXmItems(item)) > 0)
                    {
                        // Child items are calculated first with a scale of 1d, and their sum feeds
                        // the DjFs branch and the default branch below.
                        subTotal = CalcXmItems((IEnumerable<XmItem>)GetXmItems(item), listType, info, 1d);
                    }

                    // For the two fixed-price modes, or when the unit price is locked, the stored
                    // price is kept and only the total is recomputed as price times quantity.
                    if (itemZjfs == XmZjfs.YjFs || itemZjfs == XmZjfs.ZjFs || XmLockDj(item))
                    {
                        price = GetDj(item);
                        total = GetIgnoreRound() ? price * quantity : RoundValue(price * quantity, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
                    }
                    else if (itemZjfs == XmZjfs.DjFs)
                    {
                        // Other fees are spread per unit; for example, a fee of 50 on quantity 10
                        // adds 5 to the price. A zero quantity adds nothing, which avoids a
                        // division by zero.
                        subTotal += IsEqZero(quantity) ? 0d : GetOtherFee(item) / quantity;
                        // XmLxclf and XmTyjxf are scaled in place by the quantity, so they change
                        // each time this branch runs.
                        XmSetLxclf(item, XmLxclf(item) * quantity);
                        XmSetTyjxf(item, XmTyjxf(item) * quantity);
                        price = GetIgnoreRound() ? subTotal : RoundValue(subTotal, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142850), ((GcCalcWsRule)GetDefWsRule()).WsZhdj) : GetWsZhdj(gDFrBGLOWmF));
                        total = GetIgnoreRound() ? price * quantity : RoundValue(price * quantity, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
                    }
                    else if (IsEqZero(quantity))
                    {
                        // With zero quantity the default branch cannot derive a unit price, so
                        // price and total are both zero.
                        price = 0d;
                        total = 0d;
                    }
                    else
                    {
                        // The default branch derives the price from the total. With two-decimal
                        // rounding, a total of 100 on quantity 3 gives unitPrice 33.33; multiplied
                        // back this is 99.99, so diff is -0.01, and the corrected price 33.33 +
                        // 0.0033 rounds back to 33.33.
                        total = GetIgnoreRound() ? subTotal : RoundValue(subTotal, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
                        total += GetOtherFee(item);
                        unitPrice = GetIgnoreRound() ? total / quantity : RoundValue(total / quantity, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142850), ((GcCalcWsRule)GetDefWsRule()).WsZhdj) : GetWsZhdj(gDFrBGLOWmF));
                        diff = (GetIgnoreRound() ? unitPrice * quantity : RoundValue(unitPrice * quantity, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF))) - total;

                        //单价反算合价有差额时修正单价
                        if (IsEqZero(diff))
                        {
                            price = unitPrice;
                        }
                        else
                        {
                            price = GetIgnoreRound() ? unitPrice - diff / quantity : RoundValue(unitPrice - diff / quantity, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142850), ((GcCalcWsRule)GetDefWsRule()).WsZhdj) : GetWsZhdj(gDFrBGLOWmF));
                        }

                        //费用表计算
                        if (CheckYunNanSheng() && StringEquals(GetMajorVersionTag(), ResourceStrings.Get(173084)) && (listType == XmListType.Fbfx || listType == XmListType.Cs))
                        {
                            // Under the regional and version check, on Fbfx or Cs lists, the price
                            // is replaced by a fee-table calculation run inside the same info
                            // stack with the item's quantity.
                            fyTable = (FyTable)ItemToCalcedZhDjCx(item, KeepConstInfo);
                            // jssDict holds formula strings that RestoreJss writes back after
                            // CalcFyTableInStack. The write-back runs only when the dictionary is
                            // not empty.
                            jssDict = new Dictionary<string, string>();
                            if (!ItemIsDlQf(item) || FyRgMbGd(fyTable))
                            {
                                ResetSpecialItemJss(fyTable, jssDict);
                            }
                            price = CalcFyTableInStack(fyTable, info, true, ResourceStrings.Get(254018), quantity);
                            if (DictCount(jssDict) > 0)
                            {
                                RestoreJss(fyTable, jssDict);
                            }
                            // The calculated fee table is attached to the item before its price is
                            // rounded.
                            SetItemFyTable(fyTable, item);
                            price = GetIgnoreRound() ? price : RoundValue(price, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142850), ((GcCalcWsRule)GetDefWsRule()).WsZhdj) : GetWsZhdj(gDFrBGLOWmF));
                        }

                        // The total is recomputed from the final rounded price, so the stored
                        // total matches price times quantity. In the example above it becomes
                        // 99.99.
                        total = GetIgnoreRound() ? price * quantity : RoundValue(price * quantity, GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
                    }

                    // A temporarily deleted item keeps its price but has a zero total.
                    if (GetTempDel(item))
                    {
                        total = 0d;
                    }

                    SetXmDj(item, price);
                    // The quantity is written back using the same rounding that was used when it
                    // was read at the start.
                    SetXmSl(item, GetIgnoreRound() ? GetXmSl(item) : Round(GetXmSl(item), GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142842), ((GcCalcWsRule)GetDefWsRule()).WsGcl) : GetWsGcl(gDFrBGLOWmF)));
                    SetZhhj(item, total);

                    // When these flags are set, the records from GetSq and GetKzj get their totals
                    // recomputed as their own quantity times their own price, using the item-total
                    // accuracy.
                    if (GetIsCalcSq(gDFrBGLOWmF))
                    {
                        SetStoreHj(GetSq(item), GetIgnoreRound() ? GetStoreSl(GetSq(item)) * GetStoreDj(GetSq(item)) : RoundValue(GetStoreSl(GetSq(item)) * GetStoreDj(GetSq(item)), GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF)));
                    }
                    if (GetIsCalcKzj(gDFrBGLOWmF))
                    {
                        SetStoreHj(GetKzj(item), GetIgnoreRound() ? GetStoreSl(GetKzj(item)) * GetStoreDj(GetKzj(item)) : RoundValue(GetStoreSl(GetKzj(item)) * GetStoreDj(GetKzj(item)), GetUseNewAccuracy() ? GetElementAccuracyOf(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF)));
                    }

                    // The item's total goes into the current frame under fixed code 999;
                    // AddItemInfo uses 987 for its entry.
                    AddCalcedItem(info, ResourceStrings.Get(253206), ResourceStrings.Get(253218), total, 999);
                    item.Calced = true;

                    //保留计算信息
                    if (KeepInfo)
                    {
                        // The snapshot is cloned first and then scaled. Mode 0 or ZjFs with a
                        // nonzero quantity is scaled to one unit (quantity 4 gives 0.25), and a
                        // deleted item's snapshot is scaled to zero.
                        item.CalcedInfo = info.CloneInfo(false);
                        if ((itemZjfs == 0 || itemZjfs == XmZjfs.ZjFs) && IsNotEqZero(quantity))
                        {
                            CalcedScaleInfo(item.CalcedInfo, 1d / quantity);
                        }
                        if (GetTempDel(item))
                        {
                            CalcedScaleInfo(item.CalcedInfo, 0d);
                        }
                    }

                    if (!GetTempDel(item))
                    {
                        AddItemInfo(item, info, listType);
                    }
                }
                finally
                {
                    // This sets the multiplier for PopInfo: 1 by default, the stored (already
                    // rounded) quantity for DjFs, and 0 for deleted items. A deleted item
                    // overrides any other value.
                    quantity = 1d;
                    if (itemZjfs == XmZjfs.DjFs)
                    {
                        quantity = GetXmSl(item);
                    }
                    if (GetTempDel(item))
                    {
                        quantity = 0d;
                    }
                    info.PopInfo(quantity, false);

                    // The change type is set here only when CheckShModel() holds and the item has
                    // not had its type calculated yet.
                    if (!item.ShTypeCalced && CheckShModel())
                    {
                        MultiDocumentHelper.SetItemChangeType(item, (List<IMemento>)null);
                    }
                }
            }
            catch (Exception exp)
            {
                // The same message is sent to both the log and the trace.
                LogError(GetExceptionMessage(exp));
                TraceError(GetExceptionMessage(exp));
            }
        }

        /// <summary>
        /// Does nothing when info collection is disabled or the item has no short code. Otherwise
        /// it pushes two identity keys, the bare code and the prefixed code, and then records the
        /// item's total.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddItemInfo(XmItem xItem, CalcInfoStack info, XmListType mType)
        {
            InfosGroupType ig;
            string nameSuffix, codeSuffix, keyPrefix, identKey;

            if (!IsInfoEnabled())
            {
                return;
            }
            if (IsNullOrEmptyString(GetShortGclb(xItem)))
            {
                return;
            }

            // List types that match no case keep group All and empty suffixes and prefix.
            ig = InfosGroupType.All;
            nameSuffix = "";
            codeSuffix = "";
            keyPrefix = "";
            switch (mType)
            {
                case XmListType.Fbfx | XmListType.Cs:
                    break;
                case XmListType.Lx: //零星
                    ig = InfosGroupType.Qtxm; //其他项目
                    nameSuffix = ResourceStrings.Get(252014);
                    codeSuffix = ResourceStrings.Get(252070);
                    keyPrefix = ResourceStrings.Get(180592);
                    break;
                case XmListType.Cs:
                    ig = InfosGroupType.Jscsxm; //技术措施项目
                    nameSuffix = ResourceStrings.Get(251934);
                    codeSuffix = ResourceStrings.Get(252054);
                    keyPrefix = ResourceStrings.Get(252046);
                    break;
                case XmListType.Fbfx: //分部分项
                    ig = InfosGroupType.Fbfxxm;
                    nameSuffix = ResourceStrings.Get(251998);
                    codeSuffix = ResourceStrings.Get(252030);
                    keyPrefix = ResourceStrings.Get(248006);
                    break;
            }

            identKey = (string)GetShortGclb(xItem);
            info.PushCurIDentInfo(identKey, ig, true);
            // The second key is the list-type prefix, a separator and the code. It is pushed into
            // the same group as the bare code.
            info.PushCurIDentInfo((string)ConcatStrings(keyPrefix, ResourceStrings.Get(53256), identKey), ig, true);

            if (IsNullOrEmptyString(identKey))
            {
                return;
            }
            // The entry name is the code, a separator and the name suffix. The entry code is the
            // code plus the code suffix.
            AddCalcedItem(info, ConcatStrings(identKey, ResourceStrings.Get(108), nameSuffix), ConcatStrings(identKey, codeSuffix), GetXmHj(xItem), 987);
        }

        /// <summary>
        /// Does nothing for a null table. Each of the two matching items gets its formula back only
        /// when it is found and the dictionary holds its key; otherwise that item is left
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RestoreJss(FyTable fyTable, Dictionary<string, string> jssDict)
        {
            if (fyTable == null)
            {
                return;
            }
            FyItem firstItem = fyTable.FindElement<FyItem>(IsFirstJssItem, true);
            if (firstItem != null && jssDict != null && jssDict.ContainsKey(ResourceStrings.Get(180558)))
            {
                firstItem.JSS = jssDict[ResourceStrings.Get(180558)];
            }
            FyItem secondItem = fyTable.FindElement<FyItem>(IsSecondJssItem, true);
            if (secondItem != null && jssDict != null && jssDict.ContainsKey(ResourceStrings.Get(192962)))
            {
                secondItem.JSS = jssDict[ResourceStrings.Get(192962)];
            }
        }
    }
}
