/*
 * Applies a standard conversion to the current item and records every change through one memento
 * monitor that is disposed on every exit path. CalcStandardConversion checks the input, picks the
 * child conversion rows, looks up the target ration (and, if present, a second ration), and works
 * out how many whole step units the entered value is above the base. It then adds unit-price
 * conversions to the item, or hands the work to UpdataNoRgf3_8_179 when the config flag is set.
 * The changes are registered with the view through PerformAction only on paths that reach the end
 * of a step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.DataCenter.DataCache;
using RaldaZa.QD2013.QdViewShare.定额换算.HS;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.项目;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper : ElementListBandHelper<StandardConversionFrm>
    {
        #region(换算公式)

        /// <summary>
        /// num is the entered value, num2 the second value (rewritten by vJpao3vsPEt), crHysItem
        /// the conversion row whose Items hold the step rows. On early returns before the final
        /// branch, PerformAction is never called, so nothing is registered.
        /// </summary>
        private void CalcStandardConversion(double num, double num2, CrHsItem crHysItem)
        {
            var mementos = new GenAndSetMementoMonitor();

            try
            {
                var _xmItem = (XmItem) View.GetDataModel();

                // A failed check closes the banded helper with true and skips all conversion work.
                if (!CheckInput(crHysItem, num))
                {
                    JAHaoqcZy5Y.CloseBandedViewItemHelper(true);
                    return;
                }

                // The step row is the first child with a new code and no BhBm. currentHs is only
                // looked for when there are at least two children, and it is the last child that
                // has a BhBm.
                CrHsItem newsjHysItem = crHysItem.Items.FirstOrDefault(item =>
                    !string.IsNullOrEmpty(item.NewValue.Code) && string.IsNullOrEmpty(item.BhBm));
                CrHsItem currentHs = null;

                if (crHysItem.Items.Count > 1)
                {
                    currentHs = crHysItem.Items.LastOrDefault(item => !string.IsNullOrEmpty(item.BhBm));
                }

                // This guard also keeps the division by newsjHysItem.Value below away from zero.
                if (newsjHysItem == null || Math.Abs(newsjHysItem.Value) < 0.001)
                    return;

                // Existing SjHs and DeDj conversions are removed here only when num2 is positive.
                // The non-flag branch removes them again later regardless.
                if (num2 > 0)
                {
                    if (_xmItem.SjHsList.Count > 0)
                    {
                        _xmItem.RemoveHsItemAll(HsType.SjHs);
                    }

                    _xmItem.RemoveHsItemAll(HsType.DeDj);
                }

                // The value of num2 from here on is the recomputed one. num4 copies it, so the
                // flag branch receives the same value as both tempNum and tempNum2.
                num2 = vJpao3vsPEt(crHysItem, newsjHysItem, num, num2);

                string oldSjhsId = (string)newsjHysItem.Code;
                string newSjhsId = "";
                List<RationData> oldHccg = new List<RationData>();
                XmItem currentXmItem = null;

                // The ration for currentHs is fetched by BhBm or by plain code, following the
                // cache flag. The same choice is used for the step row below.
                if (currentHs != null)
                {
                    newSjhsId = (string)currentHs.Code;
                    if (DataCenterCache.Current.IsBhBm)
                    {
                        oldHccg = JAHaoqcZy5Y.GetFullRationByBhBm(newSjhsId, true);
                    }
                    else
                    {
                        oldHccg = JAHaoqcZy5Y.GetFullRation(newSjhsId, true);
                    }

                    if (oldHccg.Count > 0)
                    {
                        currentXmItem = YAkaoVTZKNs(oldHccg[0]);
                    }
                }

                List<RationData> guigeXml = new List<RationData>();
                if (DataCenterCache.Current.IsBhBm)
                {
                    guigeXml = JAHaoqcZy5Y.GetFullRationByBhBm(oldSjhsId, true);
                }
                else
                {
                    guigeXml = JAHaoqcZy5Y.GetFullRation(oldSjhsId, true);
                }

                XmItem newXmItem = guigeXml == null || guigeXml.Count == 0 ? null : YAkaoVTZKNs(guigeXml[0]);

                // rgf counts step units above the base. Example: num 12, base 8, step 1.5 gives
                // 4/1.5 ≈ 2.67.
                decimal rgf =(decimal)((num - crHysItem.Value) / newsjHysItem.Value);

                double num3 = num;
                double num4 = num2;
                // For these library codes or the BiaoTuo unit mode, rgf is rounded up (2.67
                // becomes 3). num3 is snapped to a whole step only when the item's unit equals
                // BiaoTuoUnit: 3*1.5+8 = 12.5. Otherwise num3 stays num.
                if (DataCenterCache.DeLibCode == cst.c8P6MEALSSZmuE3LF6ZF ||
                    DataCenterCache.DeLibCode == cst.c8P6MEALSSZihHgqb3GZ ||
                    DataCenterCache.DeLibCode == cst.c8P6MEALSS7Ebh1hCFa ||
                    _isBiaoTuoByUnitId)
                {
                    rgf = Math.Ceiling(rgf);
                    if (!string.Equals(_xmItem.Unit, DataCenterCache.BiaoTuoUnit))
                    {
                        num3 = num;
                    }
                    else
                    {
                        num3 = ((double) rgf*newsjHysItem.Value + crHysItem.Value);
                    }
                }

                // The formula text takes num3, the base value and the step value. It is evaluated
                // later by the calculator for the reason text.
                string rationPrice = string.Format(@"(人工费{0}+机械费{1})/人工费{2}", num3, crHysItem.Value,
                    newsjHysItem.Value);
                // When no ration is found for the step row, nothing further happens and no action
                // is performed.
                if (newXmItem != null)
                {
                    // With this config flag, the conversion is built as separate items instead of
                    // unit-price conversions. Note that num3 and the original num are passed as
                    // num and num2.
                    if (((ConfigRw)DataCenterCache.SysConfig).ValueAs<bool>("标准换算用作法计算"))
                    {
                        this.UpdataNoRgf3_8_179(_xmItem, newXmItem, newsjHysItem, num3, num, crHysItem, rationPrice,
                            currentXmItem, num4, num2, mementos);
                        return;
                    }

                    if (_xmItem.SjHsList.Count > 0)
                    {
                        _xmItem.RemoveHsItemAll(HsType.SjHs);
                    }

                    _xmItem.RemoveHsItemAll(HsType.DeDj);
                    mementos.Add(_xmItem.CreateMemento(MementoKind.ChangedPropValue));

                    // When the snapped value equals the base, the cleared state is committed
                    // without adding any conversion.
                    if (Math.Abs(num3 - crHysItem.Value) < 0.001)
                    {
                        SDbao95S3v5(JAHaoqcZy5Y);
                        this.View.PerformAction(c => mementos, false);
                        return;
                    }

                    _xmItem.StdHsValue = num.ToString();
                    _xmItem.StdHsPrice = num2.ToString();
                    // The item name is updated with the rgf value after NumberHelper rounding.
                    this.View.UpdateDeMc((double) NumberHelper.颐鼎数值规则(rgf), newsjHysItem, num, num2, null);

                    string hsExpress = string.Format(cst.HsExpressFormat, _xmItem.FullDeCode2004_Wrap, 1,
                        newXmItem.FullDeCode2004_Wrap, rationPrice);
                    // The reason shows the formula result rounded to 2 decimals away from zero.
                    // Example: (12.5+8)/1.5 ≈ 13.67.
                    string hsReason = string.Format(cst.HsReasonFormat, newXmItem.FullDeCode2004_Wrap,
                        Math.Round(JAHaoqcZy5Y.Calculator.Calc(rationPrice), 2, MidpointRounding.AwayFromZero));
                    // For these five codes in BiaoTuo mode, the reason text is left empty.
                    if (_isBiaoTuoByUnitId)
                    {
                        if (_xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSS53RErxHBJ ||
                            _xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSSXN9b6KS9W ||
                            _xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSSVd8Pt70rT ||
                            _xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSS11Ov4bbgk ||
                            _xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSS1ASAd2HXs)
                        {
                            hsReason = "";
                        }
                    }

                    long cur = 0L;
                    // changed comes only from this first DjHs call. The id returned in cur is
                    // appended to HsIds with the separator, so each added conversion can be traced
                    // from the row.
                    bool changed = _xmItem.DjHs(hsExpress, hsReason, newXmItem.HLItems, cst.DjHsType, rationPrice,
                        out cur, cst.DjHsEmptyCode, cst.DjHsEmptyCode, '+');
                    crHysItem.HsIds = string.Concat(crHysItem.HsIds, cur, cst.HsIdSeparator);

                    if (currentXmItem != null)
                    {
                        // currHsTotal scales DefValue by the step count. Example: DefValue 2, num3
                        // 12.5, base 8, step 1.5 gives 2*4.5/1.5 = 6.
                        double currHsTotal = newsjHysItem.DefValue*(num3 - crHysItem.Value)/
                                             (newsjHysItem.Value);
                        string rationPriceCurr = "";
                        // The sign picks + or −, and the divisor is written as the absolute value,
                        // so the text never holds a negative divisor.
                        if (currHsTotal >= 0)
                        {
                            rationPriceCurr = string.Format(@"({0}-{1}+{2})/{3}", num4, crHysItem.DefValue,
                                newsjHysItem.Value, currHsTotal);
                        }
                        else
                        {
                            rationPriceCurr = string.Format(@"({0}-{1}-{2})/{3}", num4, crHysItem.DefValue,
                                newsjHysItem.Value, -currHsTotal);
                        }
                        var strValue = string.Format(cst.HsExpressFormat, _xmItem.FullDeCode2004_Wrap, 1,
                            currentXmItem.FullDeCode2004_Wrap, rationPriceCurr);
                        var strValue2 = string.Format(cst.HsReasonFormat, currentXmItem.FullDeCode2004_Wrap,
                            Math.Round(JAHaoqcZy5Y.Calculator.Calc(rationPriceCurr), 2, MidpointRounding.AwayFromZero));
                        if (_isBiaoTuoByUnitId)
                        {
                            if (_xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSS53RErxHBJ ||
                                _xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSSXN9b6KS9W ||
                                _xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSSVd8Pt70rT ||
                                _xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSS11Ov4bbgk ||
                                _xmItem.FullDeCode2004_Wrap == cst.c8P6MEALSS1ASAd2HXs)
                            {
                                strValue2 = "";
                            }
                        }

                        long LongValue = 0L;
                        _xmItem.DjHs(strValue, strValue2, currentXmItem.HLItems, cst.DjHsType, rationPriceCurr,
                            out LongValue, cst.DjHsEmptyCode, cst.DjHsEmptyCode, '+');
                        crHysItem.HsIds = string.Concat(crHysItem.HsIds, LongValue, cst.HsIdSeparator);
                    }

                    // Existing SjHs entries are rebuilt against the updated HLItems after
                    // qORaoQjMe4B runs.
                    if (_xmItem.SjHsList != null && _xmItem.SjHsList.Count > 0)
                    {
                        qORaoQjMe4B();
                        var sjHsCalcHelper = new SjHsCalcHelper(iSnaozSoLFj, sjhsHelper, DataCenterCache.DefRcj,
                            _xmItem.ClsCode);
                        HLItem hlItem_1 = null;
                        ///定额库的子目 当前与作法都有的人材机
                        foreach (var item in _xmItem.HLItems)
                        {
                            if (zdVah7BZFl0.Contains(item.Name) || zdVah7BZFl0.Contains(item.Code))
                            {
                                hlItem_1 = item;
                                break;
                            }
                        }
                        foreach (var sjHs in _xmItem.SjHsList)
                        {
                            string hlName = "";
                            SjHsItem sjHsItem = new SjHsItem();
                            sjHs.InitHLItems(_xmItem.HLItems);
                            sjHs.SetBaseHLItem(hlItem_1);
                            sjHsCalcHelper.SjHs_AddHLItem(sjHs, sjHsItem, hlName, mementos);
                        }
                    }

                    // Only the first DjHs result decides whether SDbao95S3v5 runs. The mementos
                    // are performed either way.
                    if (changed)
                    {
                        SDbao95S3v5(JAHaoqcZy5Y);
                    }
                    this.View.PerformAction(c => mementos, false);
                }
            }
            finally
            {
                // Disposal in finally also covers the early returns and the return after
                // delegating to UpdataNoRgf3_8_179.
                if (mementos != null)
                    mementos.Dispose();
            }
        }

        /// <summary>
        /// num is the snapped value and num2 the entered one. tempNum and tempNum2 both carry the
        /// recomputed second value. Conversions are added through AddHs, and the view action is
        /// performed here.
        /// </summary>
        private void UpdataNoRgf3_8_179(XmItem xmItem, XmItem newXmItem, CrHsItem newsjHysItem, double num, double num2,
            CrHsItem crHysItem,
            string rationPrice, XmItem currentXmItem, double tempNum, double tempNum2, GenAndSetMementoMonitor mementos)
        {
            XmList xmList = null;
            // A top-level item is found in its owner list; otherwise it is found among its
            // parent's children.
            if (xmItem.ParentItem == null)
            {
                xmList = xmItem.OwnerAs<XmList>();
            }
            else
            {
                xmList = (XmList)xmItem.ParentItem.Children;
            }

            // An item already derived from this one (its HsSourceId matches) is cleared and
            // reused. Repeating the conversion therefore updates that item instead of adding
            // another.
            XmItem existItem = xmList.Find(item => item.HsSourceId == xmItem.Id);
            if (existItem != null)
            {
                existItem.ClearHLItems();
                newXmItem = existItem;
            }

            // This rgf is taken from the entered value and always rounded up, unlike the caller's,
            // which is rounded only in some modes.
            decimal rgf = (decimal)((num2 - crHysItem.Value) / newsjHysItem.Value);
            rgf = Math.Ceiling(rgf);
            QvoaoW71RBV(xmItem, newXmItem, mementos);
            AkPaoePm1I9(xmItem, newXmItem);

            if (!JAHaoqcZy5Y.Project.IsQdMode)
            {
                newXmItem.Mc = JAHaoqcZy5Y.GetDeMc(JAHaoqcZy5Y.DeLibName);
            }
            else
            {
                newXmItem.Mc = JAHaoqcZy5Y.Project.Setting.McRule.GetMc(newXmItem, "");
            }

            // Without a second ration, only the step ration is added. Otherwise both are added,
            // and the second call passes true.
            if (currentXmItem == null)
            {
                AddHs(mementos, xmItem, newXmItem, rationPrice, num2, rgf, false);
            }
            else
            {
                // Same sign handling as in CalcStandardConversion, so the formula carries a
                // positive divisor.
                double currHsTotal = newsjHysItem.DefValue*(num - crHysItem.Value)/newsjHysItem.Value;
                string rationPriceCurr = "";
                if (currHsTotal >= 0)
                {
                    rationPriceCurr = string.Format(@"({0}-{1}+{2})/{3}", tempNum, crHysItem.DefValue,
                        newsjHysItem.Value, currHsTotal);
                }
                else
                {
                    rationPriceCurr = string.Format(@"({0}-{1}-{2})/{3}", tempNum, crHysItem.DefValue,
                        newsjHysItem.Value, -currHsTotal);
                }

                AddHs(mementos, xmItem, newXmItem, rationPrice, num2, rgf, false);
                AddHs(mementos, xmItem, currentXmItem, rationPriceCurr, tempNum2, rgf, true);
            }

            // The calculator is disabled and the helper is closed with false before the collected
            // mementos are performed.
            JAHaoqcZy5Y.Calculator.Enabled = false;
            JAHaoqcZy5Y.CloseBandedViewItemHelper(false);
            View.PerformAction(c => mementos, false);
        }

        #endregion

    }
}
