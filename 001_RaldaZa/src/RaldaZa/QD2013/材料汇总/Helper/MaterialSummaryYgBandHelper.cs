/*
 * Binds the cells of a material-summary tree list to the per-period adjustment data (YG) of each
 * ClHzItem row. GetNodeValueExtand reads values for display and SetNodeValueExtand writes edits
 * back. Both methods take the period number from the parent band's caption and use it as a
 * one-based position in YG.Periods, while the current-period column uses AppSetting.CurPeriodNo as
 * a zero-based index instead. Edits to a summary row are copied down to the HlItem of each HLRec
 * it aggregates, those items are marked for recalculation, and the workspace calculator then
 * recomputes the active catalog. Rows that are not ClHzItem, and fields not handled here, fall
 * through to the base helper.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldaZa.QD2013.Common;
using RaldaZa.Framework.Core;
using VELMENEX.RaldaZa.Framework.Core.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.验工.调差;
using DevExpress.XtraGrid.Columns;

namespace RaldaZa.QD2013.材料汇总.Helper
{
    public class MaterialSummaryYgBandHelper : ElementListBandHelper<MaterialSummaryYgForm>
    {
        #region 字段

        /// <summary>
        /// Workspace of the view, captured once at construction; its Calcer runs the catalog
        /// recalculation after period edits.
        /// </summary>
        private readonly IDocumentWorkspace _workspace;
        private readonly Document _document;

        #endregion

        public MaterialSummaryYgBandHelper(MaterialSummaryYgForm view) : base(view)
        {
            _workspace = view.Workspace;
            // Null when the view has no workspace, because of the null-conditional access.
            _document = view.Workspace?.Document;
        }

        #region 重载 - 绑定列

        /// <summary>
        /// Applies an edited cell value to the row's element and its aggregated items. Returns
        /// false when the process-route edit is refused, and otherwise whatever the base helper
        /// returns after the summary display is refreshed.
        /// </summary>
        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            var element = e.Element as ClHzItem;
            var fieldname = e.FieldName;
            var band = e.Band;
            var value = e.Value;
            if (element != null)
            {
                // Period-band captions start with Q, SD or FXF, then a digit, then the
                // StringConst.TcCont text; group 1 holds the digit, the period's number.
                var fildRegex = new Regex("(?:^Q|^SD|^FXF)+([0-9])" + StringConst.TcCont + @"");
                // A band whose parent is missing or has no caption is tested against an empty
                // string, so it never counts as a period band and idx stays -1.
                var isTcBand = fildRegex.IsMatch(band.ParentBand == null ? "" : band.ParentBand.Caption ?? "");
                var idx = -1;
                // Example: a parent caption of SD2 followed by the TcCont text gives idx 2, so the
                // cases below touch Periods[1] and need at least two periods.
                if (isTcBand)
                    idx = RaldaZa.Framework.Extension.StringExtension.ToInt(fildRegex.Match(band.ParentBand.Caption).Groups[1].Value);
                switch (fieldname)
                {
                    // The select-all column sets XZ on every aggregated child item but leaves the
                    // summary element's own XZ untouched; values that are not bool are ignored.
                    case StringConst.All:
                        if (value is bool)
                        {
                            var xz = (bool)value;
                            foreach (HLRec item in element.HLRecList)
                            {
                                item.HlItem.YG.XZ = xz;
                            }
                        }
                        break;
                    case StringConst.CdDjs://设定调差单价
                        // The count check keeps the one-based idx inside the list; the value is
                        // converted with a fallback of 0 when it cannot be read as a number.
                        if (isTcBand && element.YG.Periods.Count >= idx)
                        {
                            element.YG.Periods[idx - 1].DJ = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(value, 0d);
                            // The summary element is recalculated against the active catalog,
                            // taken as Dwgc, before the price is copied down.
                            element.CalcAboutYg(View.Workspace.ActiveCatalog as Dwgc);
                            foreach (HLRec item in element.HLRecList)
                            {
                                if (item.HlItem.YG.Periods.Count < idx)
                                    continue;
                                // Children receive the element's stored, already converted price
                                // rather than the raw cell value; children holding fewer periods
                                // than idx are skipped.
                                item.HlItem.YG.Periods[idx - 1].DJ = element.YG.Periods[idx - 1].DJ;
                                // Marks the child item as needing calculation so the following
                                // CalcActiveCatalog picks it up.
                                item.HlItem.SetCalced(false, true);
                            }
                            // Recalculates the whole active catalog once, after all children have
                            // been updated.
                            _workspace.Calcer.CalcActiveCatalog(false);
                        }
                        break;
                    case "JBJGZS_F0":
                        // Same flow as the unit-price case, applied to the period's JBJGZS_F0
                        // field.
                        if (isTcBand && element.YG.Periods.Count >= idx)
                        {
                            element.YG.Periods[idx - 1].JBJGZS_F0 = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(value, 0d);
                            element.CalcAboutYg(View.Workspace.ActiveCatalog as Dwgc);
                            foreach (HLRec item in element.HLRecList)
                            {
                                if (item.HlItem.YG.Periods.Count < idx)
                                    continue;
                                item.HlItem.YG.Periods[idx - 1].JBJGZS_F0 = element.YG.Periods[idx - 1].JBJGZS_F0;
                                item.HlItem.SetCalced(false, true);
                            }
                            _workspace.Calcer.CalcActiveCatalog(false);
                        }
                        break;
                    case "XXJGZS_Ft":
                        // Same flow again, applied to the period's XXJGZS_Ft field.
                        if (isTcBand && element.YG.Periods.Count >= idx)
                        {
                            element.YG.Periods[idx - 1].XXJGZS_Ft = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(value, 0d);
                            element.CalcAboutYg(View.Workspace.ActiveCatalog as Dwgc);
                            foreach (HLRec item in element.HLRecList)
                            {
                                if (item.HlItem.YG.Periods.Count < idx)
                                    continue;
                                item.HlItem.YG.Periods[idx - 1].XXJGZS_Ft = element.YG.Periods[idx - 1].XXJGZS_Ft;
                                item.HlItem.SetCalced(false, true);
                            }
                            _workspace.Calcer.CalcActiveCatalog(false);
                        }
                        break;
                    case StringConst.CdJqj:
                        // This column is not tied to a period band: CurPeriodNo is used directly
                        // as a zero-based index, so CurPeriodNo 0 writes Periods[0] and needs at
                        // least one period.
                        if (element.YG.Periods.Count >= AppSetting.CurPeriodNo + 1)
                            element.YG.Periods[AppSetting.CurPeriodNo].JQJ = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(value, 0d);
                        // Unlike the band-based cases, recalculation and the child loop run even
                        // when the element has too few periods; each child is checked against its
                        // own period count and is marked for calculation either way.
                        element.CalcAboutYg(View.Workspace.ActiveCatalog as Dwgc);
                        foreach (HLRec item in element.HLRecList)
                        {
                            if (item.HlItem.YG.Periods.Count >= AppSetting.CurPeriodNo + 1)
                                item.HlItem.YG.Periods[AppSetting.CurPeriodNo].JQJ = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(value, 0d);
                            item.HlItem.SetCalced(false, true);
                        }
                        _workspace.Calcer.CalcActiveCatalog(false);
                        break;
                    case "SDJGSL"://设定价格含量
                        if (isTcBand && element.YG.Periods.Count >= idx)
                        {
                            // The value is stored and flagged as hand-edited only for rows whose
                            // route equals SdGyfs; for any other route the flag is cleared and the
                            // typed value is dropped. No recalculation follows this edit.
                            if (element.Gyfs == StringConst.SdGyfs)
                            {
                                element.YG.Periods[idx - 1].IsSDJGSLEdited = true;//手动设置标记
                                element.YG.Periods[idx - 1].SDJGSL = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(value, 0d);
                            }
                            else
                            {
                                element.YG.Periods[idx - 1].IsSDJGSLEdited = false;
                            }
                        }
                        break;
                    case StringConst.CdJcl:
                        // For rows in the HzclLb category only a true value is applied, so such
                        // rows can be checked but not unchecked here; other rows take either
                        // value, and the same flag is copied to every child.
                        if (element.LB != StringConst.HzclLb || VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToBoolean(value, false))
                        {
                            element.YG.XZ = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToBoolean(value, false);
                            foreach (HLRec item in element.HLRecList)
                            {
                                item.HlItem.YG.XZ = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToBoolean(value, false);
                            }
                        }
                        break;
                    case StringConst.CdGyfs://设定工艺路线
                        {
                            var firstRec = element.HLRecList == null ? null : element.HLRecList.FirstOrDefault();
                            var hlItem = firstRec == null ? null : firstRec.HlItem;
                            // An HzsbLb row whose first aggregated item has no children refuses
                            // the route change; returning here also skips the summary refresh and
                            // the base call.
                            if (element.LB == StringConst.HzsbLb && hlItem != null && !hlItem.HasChild())
                                return false;
                            // The route is stored as text and pushed to every child item, then the
                            // view is refreshed to show the change.
                            element.Gyfs = e.Value.ToStr();
                            foreach (HLRec item in element.HLRecList)
                            {
                                item.HlItem.Gyfs = element.Gyfs;
                            }
                            View.Refresh();
                        }
                        break;
                }
            }
            // Runs for every field, and also when the element is not a ClHzItem, before the base
            // helper handles the value.
            View.显示调差汇总数据();
            return base.SetNodeValueExtand(e.Element, fieldname, value);
        }

        /// <summary>
        /// Returns the cell value for a row and column. Handled fields return YG data, while
        /// unhandled fields, non-period bands and out-of-range periods fall through to the base
        /// helper with the default value.
        /// </summary>
        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            var clHzItem = element as ClHzItem;
            if (clHzItem == null)
                return base.GetNodeValueExtand(element, fieldname, defvalue, cellstate, band);
            // Same caption pattern as in SetNodeValueExtand, so reads and writes address the same
            // period.
            var fildRegex = new Regex("(?:^Q|^SD|^FXF)+([0-9])" + StringConst.TcCont + @"");
            var isTcBand = fildRegex.IsMatch(band.ParentBand == null ? "" : band.ParentBand.Caption ?? "");
            var idx = -1;
            if (isTcBand)
                idx = RaldaZa.Framework.Extension.StringExtension.ToInt(fildRegex.Match(band.ParentBand.Caption).Groups[1].Value);

            switch (fieldname)
            {
                case StringConst.CdDjs://设定调差单价
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        return clHzItem.YG.Periods[idx - 1].DJ;
                    }
                    break;
                case "JBJGZS_F0":
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        return clHzItem.YG.Periods[idx - 1].JBJGZS_F0;
                    }
                    break;
                case "XXJGZS_Ft":
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        return clHzItem.YG.Periods[idx - 1].XXJGZS_Ft;
                    }
                    break;
                case "SDJGSL"://设定价格含量
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        // Reading this cell also writes it. For SdGyfs rows not yet edited by
                        // hand, the value follows SDSL. For any other route, it is reset to 0
                        // before being returned.
                        if (clHzItem.Gyfs == StringConst.SdGyfs)
                        {
                            if (!period.IsSDJGSLEdited)
                                period.SDJGSL = period.SDSL;
                        }
                        else
                        {
                            period.SDJGSL = 0d;
                        }
                        return period.SDJGSL;
                    }
                    break;
                case StringConst.CdSl://设定调差数量
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        return period.SDSL;
                    }
                    break;
                case StringConst.CdSbsl:
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        return period.SBSL;
                    }
                    break;
                case StringConst.CdSdhj: //设定调差合价
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        return period.SDHJ;
                    }
                    break;
                case StringConst.CdWcSdjchj:
                    // When Tzf equals TcYgTzf.tytJGZSCETZF this column shows the JgzsTzfText
                    // constant instead of a per-period amount, whatever the band.
                    if (clHzItem.YG.Tzf == TcYgTzf.tytJGZSCETZF)
                        return StringConst.JgzsTzfText;
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        return period.SDJCHJ;
                    }
                    break;
                case StringConst.CdWcSdhj:
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        // Computed rather than stored: the period's SDSL times the row's unit
                        // price DJ, so SDSL 10 and DJ 5 give 50.
                        return period.SDSL * clHzItem.DJ;
                    }
                    break;
                case StringConst.CdDwcSdjchj:
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        return period.SBJCHJ;
                    }
                    break;
                case StringConst.CdDjzdf:
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        return period.DJZDF;
                    }
                    break;
                case StringConst.CdDwjc:
                    if (isTcBand && clHzItem.YG.Periods.Count >= idx)
                    {
                        var period = clHzItem.YG.Periods[idx - 1];
                        return period.DWJC;
                    }
                    break;
                case StringConst.CdJqj:
                    // Reads the current period with the same zero-based CurPeriodNo index the
                    // setter writes.
                    if (clHzItem.YG.Periods.Count >= AppSetting.CurPeriodNo + 1)
                    {
                        return clHzItem.YG.Periods[AppSetting.CurPeriodNo].JQJ;
                    }
                    break;
                case StringConst.CdHzWcSdjchj:
                    // The summary columns read YG.Summary totals and do not depend on the band.
                    return clHzItem.YG.Summary.WC_SDJCHJ;
                case StringConst.CdHzWcSdhj:
                    return clHzItem.YG.Summary.WC_SDHJ;
                case StringConst.CdHzWcSdsl:
                    return clHzItem.YG.Summary.WC_SDSL;
                case StringConst.CdHzWcSbjchj:
                    return clHzItem.YG.Summary.WC_SBJCHJ;
                case StringConst.CdBzqz:
                    return clHzItem.YG.BZQZ_B;
                case StringConst.CdFxfd:
                    // Both ends of the FXFDFWB to FXFDFWE range are formatted into one text with
                    // FxfdFormat.
                    return string.Format(StringConst.FxfdFormat, clHzItem.YG.FXFDFWB, clHzItem.YG.FXFDFWE);
                case StringConst.CdJcl:
                    return clHzItem.YG.XZ;
                case StringConst.CdGyfs://设定工艺路线
                    return clHzItem.Gyfs;
                case StringConst.CdZdjs:
                    // Shows the character 定 only when QFFS equals TcYgQf.tyqJSJ, and an empty
                    // string otherwise, so this field never reaches the base helper.
                    if (clHzItem.YG.QFFS == TcYgQf.tyqJSJ)
                    {
                        return "定";
                    }
                    return "";
            }
            // Reached by fields not listed above and by band-based cases whose period check
            // failed.
            return base.GetNodeValueExtand(element, fieldname, defvalue, cellstate, band);
        }

        #endregion
    }
}
