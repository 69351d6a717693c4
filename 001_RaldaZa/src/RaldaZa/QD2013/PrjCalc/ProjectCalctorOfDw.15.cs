namespace RaldaZa.QD2013.PrjCalc
{
    using System;
    using System.Collections.Generic;
    using QD2013.Model;
    using QD2013.QDCommon;
    using RaldaZa.QD2013.QDBusiness;

    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalcXmItem(XmItem item, XmListType listType, CalcInfoStack info)
        {
            double quantity = 0d, price = 0d, total = 0d, unitPrice = 0d, diff = 0d;
            FyTable fyTable = null;
            Dictionary<string, string> jssDict = null;

            try
            {
                XmZjfs itemZjfs = GetItemZjfs(item);
                // Every push here is matched by the PopInfo in the finally block, so the info
                // stack stays balanced even when pricing throws.
                PushInfo(info);
                try
                {
                    double subTotal = 0d;

                    //取工程量
                    quantity = GetIgnoreRound() ? GetGcl(item) : Round(GetGcl(item), GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142842), ((GcCalcWsRule)GetDefWsRule()).WsGcl) : GetWsGcl(gDFrBGLOWmF));

                    //汇总子项
                    if (GetSubItems(item) != null && GetItemCount(GetSubItems(item)) > 0)
                    {
                        // Sub-items are priced first; their sum feeds this item's unit price or
                        // total below.
                        subTotal = CalcXmItems((IEnumerable<XmItem>)GetSubItems(item), listType, info, 1d);
                    }

                    // For these modes, or when the item carries its own price, the stored unit
                    // price is kept and only the total is recomputed.
                    if (itemZjfs == XmZjfs.YjFs || itemZjfs == XmZjfs.ZjFs || IsOwnPrice(item))
                    {
                        price = GetZhdj(item);
                        total = GetIgnoreRound() ? price * quantity : RoundValue(price * quantity, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
                    }
                    else if (itemZjfs == XmZjfs.DjFs)
                    {
                        // In this mode the other fee is spread per unit of quantity; a zero
                        // quantity adds nothing, which avoids dividing by zero.
                        subTotal += IsEqZero(quantity) ? 0d : GetOtherFee(item) / quantity;
                        // The two unit values are scaled up by quantity, so after this call they
                        // hold whole-item amounts, not per-unit amounts.
                        SetUnitValueA(item, GetUnitValueA(item) * quantity);
                        SetUnitValueB(item, GetUnitValueB(item) * quantity);
                        price = GetIgnoreRound() ? subTotal : RoundValue(subTotal, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142850), ((GcCalcWsRule)GetDefWsRule()).WsZhdj) : GetWsZhdj(gDFrBGLOWmF));
                        total = GetIgnoreRound() ? price * quantity : RoundValue(price * quantity, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
                    }
                    else if (IsEqZero(quantity))
                    {
                        // Without a quantity no unit price can be derived, so price and total are
                        // both zero.
                        price = 0d;
                        total = 0d;
                    }
                    else
                    {
                        total = GetIgnoreRound() ? subTotal : RoundValue(subTotal, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
                        total += GetOtherFee(item);
                        // Unit price is taken from the rounded total, e.g. total 100.00 over
                        // quantity 3 gives 33.33.
                        unitPrice = GetIgnoreRound() ? total / quantity : RoundValue(total / quantity, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142850), ((GcCalcWsRule)GetDefWsRule()).WsZhdj) : GetWsZhdj(gDFrBGLOWmF));
                        // diff is how far the rounded unit price times quantity misses the total,
                        // e.g. 33.33 × 3 = 99.99 gives diff -0.01.
                        diff = (GetIgnoreRound() ? unitPrice * quantity : RoundValue(unitPrice * quantity, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF))) - total;

                        //单价反算合价有差额时修正单价
                        if (IsEqZero(diff))
                        {
                            price = unitPrice;
                        }
                        else
                        {
                            // Moves the unit price by the miss per unit and rounds again, so unit
                            // price times quantity lands nearer the total.
                            price = GetIgnoreRound() ? unitPrice - diff / quantity : RoundValue(unitPrice - diff / quantity, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142850), ((GcCalcWsRule)GetDefWsRule()).WsZhdj) : GetWsZhdj(gDFrBGLOWmF));
                        }

                        //费用表计算
                        if (IsFyTableEnabled() && TextEquals(GetRegionCode(), ResourceStrings.Get(173084)) && (listType == XmListType.Fbfx || listType == XmListType.Cs))
                        {
                            fyTable = (FyTable)GetFyTable(item, KeepConstInfo);
                            jssDict = new Dictionary<string, string>();
                            // JSS values are saved only when the item has no fee table of its own
                            // or its table has changed. RestoreJss then puts them back after
                            // CalcFyTable has run.
                            if (!HasOwnFyTable(item) || IsFyTableChanged(fyTable))
                            {
                                SaveJss(fyTable, jssDict);
                            }
                            // When the fee table is used, its result replaces the unit price found
                            // above.
                            price = CalcFyTable(fyTable, info, true, ResourceStrings.Get(254018), quantity);
                            if (GetWordCount(jssDict) > 0)
                            {
                                RestoreJss(fyTable, jssDict);
                            }
                            SetItemFyTable(fyTable, item);
                            price = GetIgnoreRound() ? price : RoundValue(price, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142850), ((GcCalcWsRule)GetDefWsRule()).WsZhdj) : GetWsZhdj(gDFrBGLOWmF));
                        }

                        // The total is recomputed from the final price, so the stored total always
                        // equals price times quantity, rounded.
                        total = GetIgnoreRound() ? price * quantity : RoundValue(price * quantity, GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
                    }

                    // An excluded item keeps its price but adds zero to the total.
                    if (IsExcluded(item))
                    {
                        total = 0d;
                    }

                    SetZhdj(item, price);
                    SetGcl(item, GetIgnoreRound() ? GetGcl(item) : Round(GetGcl(item), GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142842), ((GcCalcWsRule)GetDefWsRule()).WsGcl) : GetWsGcl(gDFrBGLOWmF)));
                    SetZhhj(item, total);

                    if (IsFirstPartEnabled(gDFrBGLOWmF))
                    {
                        SetPartTotal(GetFirstPart(item), GetIgnoreRound() ? GetPartQuantity(GetFirstPart(item)) * GetPartPrice(GetFirstPart(item)) : RoundValue(GetPartQuantity(GetFirstPart(item)) * GetPartPrice(GetFirstPart(item)), GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF)));
                    }
                    if (IsSecondPartEnabled(gDFrBGLOWmF))
                    {
                        SetPartTotal(GetSecondPart(item), GetIgnoreRound() ? GetPartQuantity(GetSecondPart(item)) * GetPartPrice(GetSecondPart(item)) : RoundValue(GetPartQuantity(GetSecondPart(item)) * GetPartPrice(GetSecondPart(item)), GetUseNewAccuracy() ? GetItemDigits(item, ResourceStrings.Get(142858), ((GcCalcWsRule)GetDefWsRule()).WsXmhj) : GetWsXmhj(gDFrBGLOWmF)));
                    }

                    // Adds this item's total to the info frame popped in the finally block.
                    AddInfoItem(info, ResourceStrings.Get(253206), ResourceStrings.Get(253218), total, 999);
                    item.Calced = true;

                    //保留计算信息
                    if (KeepInfo)
                    {
                        item.CalcedInfo = info.CloneInfo(false);
                        // For mode 0 and ZjFs the saved info is divided by quantity, so it holds
                        // per-unit values.
                        if ((itemZjfs == 0 || itemZjfs == XmZjfs.ZjFs) && IsNotEqZero(quantity))
                        {
                            ScaleInfo(item.CalcedInfo, 1d / quantity);
                        }
                        if (IsExcluded(item))
                        {
                            // Excluded items keep a zeroed copy of the info, which matches their
                            // zero total.
                            ScaleInfo(item.CalcedInfo, 0d);
                        }
                    }

                    if (!IsExcluded(item))
                    {
                        AddItemInfo(item, info, listType);
                    }
                }
                finally
                {
                    // PopInfo scales this frame into its parent: by 1 by default, by quantity for
                    // DjFs, and by 0 when the item is excluded.
                    quantity = 1d;
                    if (itemZjfs == XmZjfs.DjFs)
                    {
                        quantity = GetGcl(item);
                    }
                    if (IsExcluded(item))
                    {
                        quantity = 0d;
                    }
                    info.PopInfo(quantity, false);

                    if (!item.ShTypeCalced && IsMultiDocument())
                    {
                        MultiDocumentHelper.SetItemChangeType(item, (List<IMemento>)null);
                    }
                }
            }
            catch (Exception exp)
            {
                WriteLog(GetFailMsg(exp));
                ShowErrMsgBox(GetFailMsg(exp));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddItemInfo(XmItem xItem, CalcInfoStack info, XmListType mType)
        {
            // Records the item's total under its ident key, grouped by list type. Nothing is
            // recorded when info is off or the item has no ident key.
            InfosGroupType ig;
            string nameSuffix, codeSuffix, keyPrefix, identKey;

            if (!IsInfoEnabled())
            {
                return;
            }
            if (IsEmptyValue(GetIdentKey(xItem)))
            {
                return;
            }

            ig = InfosGroupType.All;
            nameSuffix = "";
            codeSuffix = "";
            keyPrefix = "";
            switch (mType)
            {
                // This label is the bitwise OR of the two list values, not either one alone. A
                // plain Fbfx or Cs matches its own case below, and an unmatched type keeps the
                // group All with empty suffixes.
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

            identKey = (string)GetIdentKey(xItem);
            info.PushCurIDentInfo(identKey, ig, true);
            // Pushes the ident key twice: once alone and once with the list-type prefix.
            info.PushCurIDentInfo((string)ConcatText(keyPrefix, ResourceStrings.Get(53256), identKey), ig, true);

            if (IsEmptyValue(identKey))
            {
                return;
            }
            AddInfoItem(info, ConcatText(identKey, ResourceStrings.Get(108), nameSuffix), ConcatPair(identKey, codeSuffix), GetItemTotal(xItem), 987);
        }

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
