/*
 * Supplies cell values for fee tables whose grid has several column bands, and applies cell edits
 * to them, by linking a cxTreeList to FyItem elements. BandChildNodes fills the tree from an
 * element list and hooks the tree's get and set callbacks to DoGetNodeValue1 and DoSetNodeValue.
 * DoGetNodeValue1 asks GetNodeValueExtand first and falls back to direct fields or extended
 * properties. SetNodeValueExtand checks an edit and writes it, either to the item alone or,
 * through SetPropertyValueExtand, also to matching items in other fee tables. It then clears calc
 * state and recalculates the active catalog. Several branches parse a number from the parent band
 * caption with one regex and use it as a 1-based index into the item's YG.Periods, and the
 * treeList field set by BandChildNodes is shared by SetEditState and OperatingTreeList.
 */
using System;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using 费用编辑.Forms;
using DevExpress.XtraTreeList.Columns;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.验工.费用;

namespace 费用编辑.Actions
{
    /// <summary>
    /// 主要针对费用有多个band的表，因此针对band做处理。
    /// </summary>
    public class FyTableBandHelper : ElementListBandHelper<BaseFeeFormExpansion>
    {
        /// <summary>
        /// Holds the event arguments of the latest SetNodeValueExtand call; it is assigned before
        /// any check, so it is kept even when the edit is then rejected.
        /// </summary>
        private NodeValueChangeExtandEventArgs lastChangeArgs;
        /// <summary>
        /// Holds the item's JSS as it was before ConfigJssAndBl ran on the current edit.
        /// </summary>
        private string oldJss;
        /// <summary>
        /// The tree last passed to BandChildNodes; it stays null until then, and while it is null
        /// SetEditState changes no handlers and OperatingTreeList returns null.
        /// </summary>
        private cxTreeList treeList;

        /// <summary>
        /// Overridden with an empty body, so nothing runs here after a value is set.
        /// </summary>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
        }

        /// <summary>
        /// Returns a computed value for one cell, or null so that DoGetNodeValue1 falls back to its
        /// own lookup. Only two table types yield values. The one compared first serves the current
        /// period's JLFS text, per-period SB/SD values, YG.Summary values and a few plain fields.
        /// The second is checked only when AppSetting.IsYunNanSheng() holds and MajorVersionTag
        /// matches, and it serves HJ and HJ2 of the item and of its RelationalFyItem.
        /// </summary>
        public override object GetNodeValueExtand(RaldaZa.QD2013.Model.Element element, string fieldname, object defvalue, RaldaZa.UIControl.TreeCellState cellstate, DevExpress.XtraTreeList.Columns.TreeListBand band)
        {
            object result = null;
            // A null element or an empty field name gives null, which means no override.
            if (element == null || string.IsNullOrEmpty(fieldname))
                return result;

            // When the parent band caption matches, group 1 is parsed as an int and used as a
            // 1-based period index. For example, a caption that yields 2 reads Periods[1].
            Regex regex = new Regex(SysUtils.GetWenZi(488204));
            bool isList = false;
            int index = -1;
            // The index is derived only in IsYanGongDoc documents. Elsewhere isList stays false
            // and index stays -1, so every per-period branch below leaves the result null.
            if (AppSetting.IsYanGongDoc())
            {
                string caption = band.ParentBand != null ? band.ParentBand.Caption : null;
                // A band with no parent band is matched as an empty caption, so the code does not
                // dereference null here.
                isList = regex.IsMatch(caption ?? "");
                if (isList)
                    index = regex.Match(band.ParentBand.Caption).Groups[1].Value.ToInt();
            }

            string tableType = this.View.GetFyTableType();
            if (tableType == SysUtils.GetWenZi(239852))
            {
                FyItem fyItem = element as FyItem;
                if (fyItem == null)
                    return result;

                // This field shows the current period's JLFS as display text. Parent rows and rows
                // whose BL equals the 251898 string show blank, the same rows that
                // SetNodeValueExtand refuses to edit for this field.
                if (fieldname == SysUtils.GetWenZi(522360))
                {
                    if (fyItem.HasChild())
                        return null;
                    if (fyItem.BL == SysUtils.GetWenZi(251898))
                        return null;
                    if (!AppSetting.IsYanGongDoc())
                        return result;
                    // CurPeriodNo is 0-based here. With CurPeriodNo 2, at least 3 periods must
                    // exist before Periods[2] is read; with fewer the cell is blank.
                    if (fyItem.YG.Periods.Count < AppSetting.CurPeriodNo + 1)
                        return null;

                    FyYgPeriod period = fyItem.YG.Periods[AppSetting.CurPeriodNo];
                    // A JLFS other than the four listed leaves the result null, so the cell falls
                    // back to DoGetNodeValue1's lookup.
                    if (period.JLFS == FyYgJlFs.fyjfSDSRBL)
                        result = SysUtils.GetWenZi(522456);
                    else if (period.JLFS == FyYgJlFs.fyjfAFBFXWCBL)
                        result = SysUtils.GetWenZi(522472);
                    else if (period.JLFS == FyYgJlFs.fyjfASJFS)
                        result = SysUtils.GetWenZi(522494);
                    else if (period.JLFS == FyYgJlFs.fyjfSDSRHJ)
                        result = SysUtils.GetWenZi(522508);
                }
                else if (fieldname == SysUtils.GetWenZi(522414))
                {
                    // Reads the period named by the band. With index 3 and three periods,
                    // Periods[2] is used; with two periods the cell stays null. For this
                    // period-value field only the SDSRBL and AFBFXWCBL modes give a value.
                    if (isList && fyItem.YG.Periods.Count >= index)
                    {
                        FyYgPeriod period = fyItem.YG.Periods[index - 1];
                        if (period.JLFS == FyYgJlFs.fyjfSDSRBL)
                            result = period.SD_SDSRBL;
                        else if (period.JLFS == FyYgJlFs.fyjfAFBFXWCBL)
                            result = period.SD_SDWCBL;
                    }
                }
                else if (fieldname == SysUtils.GetWenZi(522348))
                {
                    result = fyItem.HJ;
                }
                else if (fieldname == SysUtils.GetWenZi(522400))
                {
                    if (isList && fyItem.YG.Periods.Count >= index)
                        result = fyItem.YG.Periods[index - 1].SD_HJ;
                }
                else if (fieldname == SysUtils.GetWenZi(522386))
                {
                    if (isList && fyItem.YG.Periods.Count >= index)
                    {
                        FyYgPeriod period = fyItem.YG.Periods[index - 1];
                        if (period.JLFS == FyYgJlFs.fyjfSDSRBL)
                            result = period.SB_SDSRBL;
                        else if (period.JLFS == FyYgJlFs.fyjfAFBFXWCBL)
                            result = period.SB_SDWCBL;
                    }
                }
                else if (fieldname == SysUtils.GetWenZi(522372))
                {
                    if (isList && fyItem.YG.Periods.Count >= index)
                        result = fyItem.YG.Periods[index - 1].SB_HJ;
                }
                else if (fieldname == SysUtils.GetWenZi(522428))
                {
                    // The summary cells read YG.Summary of the whole item instead of a single
                    // period.
                    if (AppSetting.IsYanGongDoc() && fyItem.YG.Periods.Count >= index)
                        result = fyItem.YG.Summary.WC_HJ;
                }
                else if (fieldname == SysUtils.GetWenZi(248198))
                {
                    // AppSetting.IsNeiMengGu() switches this cell between YHj and HJ.
                    result = AppSetting.IsNeiMengGu() ? fyItem.YHj : fyItem.HJ;
                }
                else if (fieldname == SysUtils.GetWenZi(522442))
                {
                    if (AppSetting.IsYanGongDoc() && fyItem.YG.Periods.Count >= index)
                        result = fyItem.YG.Summary.WC_BL;
                }
                else if (fieldname == SysUtils.GetWenZi(240334))
                {
                    result = fyItem.FyLb;
                }
                else if (fieldname == SysUtils.GetWenZi(240324))
                {
                    result = fyItem.SL;
                }
                else if (fieldname == SysUtils.GetWenZi(249084))
                {
                    result = fyItem.ZhDj;
                }
            }
            else if (tableType == SysUtils.GetWenZi(239830) && AppSetting.IsYunNanSheng()
                && AppSetting.MajorVersionTag == SysUtils.GetWenZi(173084))
            {
                // The item and its RelationalFyItem each give HJ and HJ2; any other field name in
                // this table type gives null.
                FyItem fyItem = element as FyItem;
                if (fyItem == null)
                    return result;

                if (fieldname == SysUtils.GetWenZi(181454))
                {
                    result = fyItem.HJ;
                }
                else if (fieldname == SysUtils.GetWenZi(248198))
                {
                    result = fyItem.HJ2;
                }
                else if (fieldname == SysUtils.GetWenZi(522524))
                {
                    var relational = fyItem.RelationalFyItem;
                    // The cast to double? lets a missing related item give null, which
                    // DoGetNodeValue1 treats as no override.
                    result = relational != null ? (double?)relational.HJ : null;
                }
                else if (fieldname == SysUtils.GetWenZi(522536))
                {
                    var relational = fyItem.RelationalFyItem;
                    result = relational != null ? (double?)relational.HJ2 : null;
                }
            }

            return result;
        }

        /// <summary>
        /// This element/field overload rejects every write by returning false; edits go through the
        /// event-args overload below.
        /// </summary>
        public override bool SetNodeValueExtand(Element element, string fieldname, object val)
        {
            return false;
        }

        /// <summary>
        /// Applies one cell edit. It returns true once the edit is used up here, including edits
        /// stopped with a message by a lock or swallowed for a special field. It returns false for
        /// input that is rejected or cannot be parsed, and for the early exit that sets
        /// e.ChangeOther. An edit that goes the full path is written, clears calc state and
        /// triggers CalcActiveCatalog(true).
        /// </summary>
        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            this.lastChangeArgs = e;
            // Edits to the 233144 field on the element named by the 231992 string are blocked with
            // a message while the document's Jjyj.LockAqwmsgf is on. Returning true uses up the
            // edit without changing anything.
            if (e.FieldName == SysUtils.GetWenZi(233144) && e.Element.Name == SysUtils.GetWenZi(231992)
                && this.View.Workspace.Document.Jjyj.LockAqwmsgf)
            {
                SysUtils.ShowCxMsg(SysUtils.GetWenZi(522548), SysUtils.GetWenZi(139552));
                return true;
            }

            // Declared as null first so that the lambda can call itself for child catalogs.
            Action<GcCatalog> effectChildCatalog = null;
            // For a catalog and then each descendant from GetCatalogs, copies the edited value
            // into the FyCs table items matched by Name, when AllowModifyOtherCSXM is set. It does
            // the same for ZjHz table items matched by MC, when AllowModifyOtherCost is set. Each
            // loop breaks after its first match, so at most one item per table is updated.
            effectChildCatalog = catalog =>
                {
                    if (catalog == null)
                        return;
                    FyTable csTable = (FyTable)catalog.FyTables.FyCs();
                    FyTable zjhzTable = (FyTable)catalog.FyTables.ZjHz();
                    // A catalog without an FyCs table is skipped together with all its children,
                    // because this return also stops the recursion.
                    if (csTable == null)
                        return;

                    if (catalog.AllowModifyOtherCSXM)
                    {
                        foreach (FyItem item in csTable.FyItems)
                        {
                            if (e.Element.Name != item.Name)
                                continue;
                            string field = e.FieldName;
                            // Only these six fields are copied, the same set that triggers
                            // propagation further down; any other field name just ends the loop at
                            // the break.
                            if (field == SysUtils.GetWenZi(167494))
                                item.BH = e.ValueAs<string>();
                            else if (field == SysUtils.GetWenZi(167502))
                                item.MC = e.ValueAs<string>();
                            else if (field == SysUtils.GetWenZi(254560))
                                item.JSS = e.ValueAs<string>();
                            else if (field == SysUtils.GetWenZi(183704))
                                item.DW = e.ValueAs<string>();
                            else if (field == SysUtils.GetWenZi(233144))
                                item.FL = e.ValueAs<double>();
                            else if (field == SysUtils.GetWenZi(240234))
                                item.CExp = e.ValueAs<string>();
                            break;
                        }
                    }

                    if (catalog.AllowModifyOtherCost)
                    {
                        foreach (FyItem item in zjhzTable.FyItems)
                        {
                            FyItem curItem = e.Element as FyItem;
                            if (curItem == null)
                                continue;
                            if (curItem.MC != item.MC)
                                continue;
                            string field = e.FieldName;
                            if (field == SysUtils.GetWenZi(167494))
                                item.BH = e.ValueAs<string>();
                            else if (field == SysUtils.GetWenZi(167502))
                                item.MC = e.ValueAs<string>();
                            else if (field == SysUtils.GetWenZi(254560))
                                item.JSS = e.ValueAs<string>();
                            else if (field == SysUtils.GetWenZi(183704))
                                item.DW = e.ValueAs<string>();
                            else if (field == SysUtils.GetWenZi(233144))
                                item.FL = e.ValueAs<double>();
                            else if (field == SysUtils.GetWenZi(240234))
                                item.CExp = e.ValueAs<string>();
                            break;
                        }
                    }

                    // Recursion goes depth-first through the whole catalog tree under the starting
                    // catalog.
                    foreach (GcCatalog child in catalog.GetCatalogs())
                        effectChildCatalog(child);
                };

            FyItem fyItem = e.Element as FyItem;
            if (fyItem == null)
                return false;
            // Saved before ConfigJssAndBl, which runs next and can reject the edit.
            this.oldJss = fyItem.JSS;
            if (!e.ConfigJssAndBl())
                return false;

            string fieldName = e.FieldName;
            // A change to any of the six fields the lambda copies is pushed through the item's own
            // document, cast to GcCatalog, and all its child catalogs, before the item itself is
            // written.
            if (fieldName == SysUtils.GetWenZi(167494) || fieldName == SysUtils.GetWenZi(167502)
                || fieldName == SysUtils.GetWenZi(254560) || fieldName == SysUtils.GetWenZi(183704)
                || fieldName == SysUtils.GetWenZi(233144) || fieldName == SysUtils.GetWenZi(240234))
            {
                effectChildCatalog((GcCatalog)fyItem.GetDocument());
            }

            // Fields whose name starts with the 522590 string are accepted without being stored or
            // recalculated.
            if (e.FieldName != null && e.FieldName.StartsWith(SysUtils.GetWenZi(522590)))
                return true;
            // Bz and XMBM are assigned here and then also go through the general write further
            // down.
            if (e.FieldName == SysUtils.GetWenZi(165490))
                fyItem.Bz = e.ValueAs<string>();
            if (e.FieldName == SysUtils.GetWenZi(240246))
                fyItem.XMBM = e.ValueAs<string>();
            // For the 233144 field, a LockFl on the Dwgc above the active catalog warns and uses
            // up the edit. An item named by the 522640 string also uses up the edit without
            // writing it.
            if (e.FieldName == SysUtils.GetWenZi(233144))
            {
                if (((QObject)this.View.Workspace.ActiveCatalog).ReversalParent<Dwgc>(true).LockFl)
                {
                    SysUtils.CxMsgWarning(SysUtils.GetWenZi(522598), SysUtils.GetWenZi(139552));
                    return true;
                }
                if (fyItem.Name == SysUtils.GetWenZi(522640))
                    return true;
            }
            if (e.FieldName == SysUtils.GetWenZi(522656))
                fyItem.JXFL = e.ValueAs<double>();
            // Edits to the 259914 field stop here; GetExtValue also shows this field empty for the
            // element named by the 233126 string.
            if (e.FieldName == SysUtils.GetWenZi(259914))
                return true;

            // The text form is taken before the branches below can replace e.Value with a parsed
            // double; this text is what SetIsCustomFl receives.
            string strValue = e.ValueAs<string>();
            if (e.FieldName == SysUtils.GetWenZi(248198))
            {
                // Only the item named by the 522640 string accepts a typed total. Any other item
                // sets e.ChangeOther and returns false. An Fxgc ancestor with LxItems shows a
                // message and blocks the edit. Otherwise HJ gets the value, FL is set to 0 and
                // IsHjx is set.
                if (fyItem.Name != SysUtils.GetWenZi(522640))
                {
                    e.ChangeOther = true;
                    return false;
                }
                if (e.Element.ReversalParent<Fxgc>(false).LxItems.Count > 0)
                {
                    MessageBox.Show(SysUtils.GetWenZi(522668));
                    e.ChangeOther = false;
                    return true;
                }
                fyItem.HJ = e.ValueAs<double>();
                fyItem.FL = 0d;
                fyItem.IsHjx = true;
                fyItem.SetCalced(false, true);
            }
            else if (string.Equals(e.FieldName, SysUtils.GetWenZi(240308), StringComparison.CurrentCultureIgnoreCase))
            {
                // This is the only field name compared without regard to case. The raw value's
                // ToString() goes into FBJJSS, and e.ChangeOther is set.
                fyItem.FBJJSS = e.Value.ToString();
                e.ChangeOther = true;
                fyItem.SetCalced(false, true);
            }
            else if (e.FieldName == SysUtils.GetWenZi(447636))
            {
                // SQ.HJ is stored only for FyZjhz and FyCs tables. Text that is not a double
                // rejects the edit, while "12.5" stores 12.5.
                if (this.View.FyTable.FyType == FyTableType.FyZjhz || this.View.FyTable.FyType == FyTableType.FyCs)
                {
                    double sqHj;
                    if (!double.TryParse(e.Value.ToStr(), out sqHj))
                        return false;
                    fyItem.SQ.HJ = sqHj;
                    e.ChangeOther = true;
                }
            }
            else if (fyItem.GetPropertyValue(e.FieldName) is double)
            {
                // For any field whose current property value is a double, the incoming value is
                // normalized. Empty text becomes 0, text that parses becomes that double, and any
                // other text rejects the edit.
                if (string.IsNullOrEmpty(e.Value.ToStr()))
                {
                    e.Value = 0;
                }
                else
                {
                    double dValue;
                    if (!double.TryParse(e.Value.ToStr(), out dValue))
                        return false;
                    e.Value = dValue;
                }
            }
            else if (e.FieldName == SysUtils.GetWenZi(522360))
            {
                // Because the double check comes first, this branch and the per-period branches
                // after it run only when the field's current value is not a double. Parent rows
                // and rows whose BL equals the 251898 string reject the change.
                if (fyItem.HasChild())
                    return false;
                if (fyItem.BL == SysUtils.GetWenZi(251898))
                    return false;
                // The chosen display text is mapped back to a JLFS and written to JLFS, SB_JLFS
                // and SD_JLFS of the current period at once. Text that matches none of the four
                // changes no mode but still falls through to the general write.
                if (fyItem.YG.Periods.Count > AppSetting.CurPeriodNo)
                {
                    FyYgPeriod period = fyItem.YG.Periods[AppSetting.CurPeriodNo];
                    if (e.Value.ToStr() == SysUtils.GetWenZi(522456))
                    {
                        period.SB_JLFS = FyYgJlFs.fyjfSDSRBL;
                        period.SD_JLFS = FyYgJlFs.fyjfSDSRBL;
                        period.JLFS = FyYgJlFs.fyjfSDSRBL;
                    }
                    else if (e.Value.ToStr() == SysUtils.GetWenZi(522472))
                    {
                        period.SB_JLFS = FyYgJlFs.fyjfAFBFXWCBL;
                        period.SD_JLFS = FyYgJlFs.fyjfAFBFXWCBL;
                        period.JLFS = FyYgJlFs.fyjfAFBFXWCBL;
                    }
                    else if (e.Value.ToStr() == SysUtils.GetWenZi(522494))
                    {
                        period.SB_JLFS = FyYgJlFs.fyjfASJFS;
                        period.SD_JLFS = FyYgJlFs.fyjfASJFS;
                        period.JLFS = FyYgJlFs.fyjfASJFS;
                    }
                    else if (e.Value.ToStr() == SysUtils.GetWenZi(522508))
                    {
                        period.SB_JLFS = FyYgJlFs.fyjfSDSRHJ;
                        period.SD_JLFS = FyYgJlFs.fyjfSDSRHJ;
                        period.JLFS = FyYgJlFs.fyjfSDSRHJ;
                    }
                }
            }
            else if (e.FieldName == SysUtils.GetWenZi(522372))
            {
                // The edited band must name the current period. periodNo is 1-based, so with
                // CurPeriodNo 0 only a band whose caption yields 1 is editable. Other bands get a
                // warning and the edit is rejected, as do documents that are not IsYanGongDoc,
                // where periodNo stays -1.
                Regex regex = new Regex(SysUtils.GetWenZi(488204));
                int periodNo = -1;
                if (AppSetting.IsYanGongDoc())
                {
                    string caption = e.Band.ParentBand != null ? e.Band.ParentBand.Caption : null;
                    if (regex.IsMatch(caption ?? ""))
                        periodNo = regex.Match(e.Band.ParentBand.Caption).Groups[1].Value.ToInt();
                }
                if (periodNo != AppSetting.CurPeriodNo + 1)
                {
                    SysUtils.CxMsgWarning(SysUtils.GetWenZi(522712), SysUtils.GetWenZi(139552));
                    return false;
                }
                if (fyItem.HasChild())
                    return false;
                if (fyItem.BL == SysUtils.GetWenZi(251898))
                    return false;
                if (fyItem.YG.Periods.Count > AppSetting.CurPeriodNo)
                {
                    FyYgPeriod period = fyItem.YG.Periods[AppSetting.CurPeriodNo];
                    // Only for periods in fyjfASJFS mode: SB_HJ takes the value and SB_JLFS
                    // switches to fyjfSDSRHJ. SD_HJ follows it until an edit of the SD total
                    // column has set IsSdSetValue.
                    if (period.JLFS == FyYgJlFs.fyjfASJFS)
                    {
                        period.SB_JLFS = FyYgJlFs.fyjfSDSRHJ;
                        period.SB_HJ = e.Value.ToStr().ToParseDouble();
                        if (!period.IsSdSetValue)
                        {
                            period.SD_JLFS = FyYgJlFs.fyjfSDSRHJ;
                            period.SD_HJ = e.Value.ToStr().ToParseDouble();
                        }
                        fyItem.SetCalced(false, true);
                    }
                }
            }
            else if (e.FieldName == SysUtils.GetWenZi(522386))
            {
                // Uses the same current-band check as the SB total branch above.
                Regex regex = new Regex(SysUtils.GetWenZi(488204));
                int periodNo = -1;
                if (AppSetting.IsYanGongDoc())
                {
                    string caption = e.Band.ParentBand != null ? e.Band.ParentBand.Caption : null;
                    if (regex.IsMatch(caption ?? ""))
                        periodNo = regex.Match(e.Band.ParentBand.Caption).Groups[1].Value.ToInt();
                }
                if (periodNo != AppSetting.CurPeriodNo + 1)
                {
                    SysUtils.CxMsgWarning(SysUtils.GetWenZi(522712), SysUtils.GetWenZi(139552));
                    return false;
                }
                if (fyItem.HasChild())
                    return false;
                if (fyItem.BL == SysUtils.GetWenZi(251898))
                    return false;
                if (fyItem.YG.Periods.Count > AppSetting.CurPeriodNo)
                {
                    FyYgPeriod period = fyItem.YG.Periods[AppSetting.CurPeriodNo];
                    // Only for fyjfSDSRBL periods: SB_SDSRBL takes the value, and SD_SDSRBL
                    // mirrors it while IsSdSetValue is false.
                    if (period.JLFS == FyYgJlFs.fyjfSDSRBL)
                    {
                        period.SB_JLFS = FyYgJlFs.fyjfSDSRBL;
                        period.SB_SDSRBL = e.Value.ToStr().ToParseDouble();
                        if (!period.IsSdSetValue)
                        {
                            period.SD_JLFS = FyYgJlFs.fyjfSDSRBL;
                            period.SD_SDSRBL = e.Value.ToStr().ToParseDouble();
                        }
                        fyItem.SetCalced(false, true);
                    }
                }
            }
            else if (e.FieldName == SysUtils.GetWenZi(522400))
            {
                // Uses the same current-band check as the SB total branch above.
                Regex regex = new Regex(SysUtils.GetWenZi(488204));
                int periodNo = -1;
                if (AppSetting.IsYanGongDoc())
                {
                    string caption = e.Band.ParentBand != null ? e.Band.ParentBand.Caption : null;
                    if (regex.IsMatch(caption ?? ""))
                        periodNo = regex.Match(e.Band.ParentBand.Caption).Groups[1].Value.ToInt();
                }
                if (periodNo != AppSetting.CurPeriodNo + 1)
                {
                    SysUtils.CxMsgWarning(SysUtils.GetWenZi(522712), SysUtils.GetWenZi(139552));
                    return false;
                }
                if (fyItem.HasChild())
                    return false;
                if (fyItem.BL == SysUtils.GetWenZi(251898))
                    return false;
                if (fyItem.YG.Periods.Count > AppSetting.CurPeriodNo)
                {
                    FyYgPeriod period = fyItem.YG.Periods[AppSetting.CurPeriodNo];
                    // A direct SD total edit sets IsSdSetValue, which stops later SB total edits
                    // from overwriting SD_HJ. SetCalced runs here for any JLFS, while the SB
                    // branches call it only for their matching mode.
                    if (period.JLFS == FyYgJlFs.fyjfASJFS)
                    {
                        period.SD_JLFS = FyYgJlFs.fyjfSDSRHJ;
                        period.SD_HJ = e.Value.ToStr().ToParseDouble();
                        period.IsSdSetValue = true;
                    }
                    fyItem.SetCalced(false, true);
                }
            }
            else if (e.FieldName == SysUtils.GetWenZi(522414))
            {
                Regex regex = new Regex(SysUtils.GetWenZi(488204));
                int periodNo = -1;
                if (AppSetting.IsYanGongDoc())
                {
                    string caption = e.Band.ParentBand != null ? e.Band.ParentBand.Caption : null;
                    if (regex.IsMatch(caption ?? ""))
                        periodNo = regex.Match(e.Band.ParentBand.Caption).Groups[1].Value.ToInt();
                }
                if (periodNo != AppSetting.CurPeriodNo + 1)
                {
                    SysUtils.CxMsgWarning(SysUtils.GetWenZi(522712), SysUtils.GetWenZi(139552));
                    return false;
                }
                if (fyItem.HasChild())
                    return false;
                if (fyItem.BL == SysUtils.GetWenZi(251898))
                    return false;
                if (fyItem.YG.Periods.Count > AppSetting.CurPeriodNo)
                {
                    FyYgPeriod period = fyItem.YG.Periods[AppSetting.CurPeriodNo];
                    // The SD ratio works like the SD total: it sets IsSdSetValue, and SetCalced
                    // runs whatever the JLFS.
                    if (period.JLFS == FyYgJlFs.fyjfSDSRBL)
                    {
                        period.SD_JLFS = FyYgJlFs.fyjfSDSRBL;
                        period.SD_SDSRBL = e.Value.ToStr().ToParseDouble();
                        period.IsSdSetValue = true;
                    }
                    fyItem.SetCalced(false, true);
                }
            }

            // With ChangeOtherFxgc, the value goes to this item and to matching items in the other
            // fee tables; otherwise it goes only to this item. Both paths pass the text taken
            // before normalization.
            if (this.View.ChangeOtherFxgc)
            {
                this.SetPropertyValueExtand(e, strValue);
            }
            else
            {
                fyItem.SetPropertyValue(e.FieldName, e.Value);
                fyItem.SetIsCustomFl(e.FieldName, strValue);
            }

            bool isXmTable = false;
            // For FyZhdj and FyYzGj tables, the active XmItem from the view gets SetDlqf and has
            // its calc state cleared. Under IsYunNanSheng20Project, an IsQdx item's direct XmItems
            // are cleared too.
            if (fyItem.ReversalParent<FyTable>(true).FyType == FyTableType.FyZhdj
                || fyItem.ReversalParent<FyTable>(true).FyType == FyTableType.FyYzGj)
            {
                XmItem xmItem = (XmItem)this.View.GetActiveXmItem();
                if (xmItem != null)
                {
                    xmItem.SetDlqf(true, fyItem.ReversalParent<FyTable>(true));
                    xmItem.SetCalcState(false);
                    if (AppSetting.IsYunNanSheng20Project() && xmItem.IsQdx())
                    {
                        foreach (XmItem child in xmItem.XmItems)
                            child.SetCalcState(false);
                    }
                }
                // Set even when there is no active XmItem, so the refresh choice below depends
                // only on the table type.
                isXmTable = true;
            }

            // The item's calc state is cleared, then the whole active catalog is recalculated.
            fyItem.SetCalcState(false);
            this.View.Workspace.Calcer.CalcActiveCatalog(true);
            // The view refreshes only when the field name occurs inside the 522770 string, a
            // substring test rather than an exact match. XmItem tables in JjCommon.IsShModel get
            // RefreshData; all others get ReFrRefreshTreeList.
            if (SysUtils.GetWenZi(522770).Contains(e.FieldName))
            {
                if (isXmTable && JjCommon.IsShModel)
                    this.View.RefreshData();
                else
                    this.View.ReFrRefreshTreeList();
            }
            return true;
        }

        /// <summary>
        /// Writes the edit into the current item and into at most one matching item in each other
        /// fee table of the current DWGC, and sets e.ChangeOther. A match is looked for first by BL
        /// and then by BH and MC.
        /// </summary>
        protected void SetPropertyValueExtand(NodeValueChangeExtandEventArgs e, string val)
        {
            e.ChangeOther = true;
            FyItem curFyItem = e.Element as FyItem;
            FyTable curTable = e.Element.ReversalParent<FyTable>(false);
            List<FyTable> fyTables = this.View.GetFyTablesInCurDWGC();

            // BL matches ignore case and need non-empty values on both sides. For example, "ab"
            // matches "AB", but an empty BL never matches.
            Func<FyItem, bool> matchByBl = item =>
                curFyItem != null
                && !string.IsNullOrEmpty(item.BL)
                && !string.IsNullOrEmpty(curFyItem.BL)
                && item.BL.ToUpper() == curFyItem.BL.ToUpper();

            Func<FyItem, bool> matchByBhMc = item =>
                {
                    if (curFyItem == null)
                        return false;
                    // BH and MC are combined through the 238314 format, and a key equal to the
                    // 46726 string is never treated as a match.
                    string key = string.Format(SysUtils.GetWenZi(238314), item.BH, item.MC);
                    string curKey = string.Format(SysUtils.GetWenZi(238314), curFyItem.BH, curFyItem.MC);
                    return key == curKey && key != SysUtils.GetWenZi(46726);
                };

            // Depth-first search: each item is tested before its FyItems subtree, and the first
            // hit in list order is returned, or null when nothing matches.
            Func<FyList, Func<FyItem, bool>, FyItem> findItem = null;
            findItem = (fyList, func) =>
                {
                    FyItem found = null;
                    foreach (FyItem item in fyList)
                    {
                        if (func(item))
                        {
                            found = item;
                            break;
                        }
                        found = findItem(item.FyItems, func);
                        if (found != null)
                            break;
                    }
                    return found;
                };

            if (fyTables != null || curTable != null)
            {
                foreach (FyTable fyTable in fyTables)
                {
                    // The table that holds the edited item is skipped, because that item is
                    // written after the loop.
                    if (object.ReferenceEquals(fyTable, curTable))
                        continue;

                    // A BL match takes priority; BH/MC is tried only when no item in the whole
                    // table matches by BL.
                    FyItem findFyItem = findItem(fyTable.FyItems, matchByBl);
                    if (findFyItem == null)
                        findFyItem = findItem(fyTable.FyItems, matchByBhMc);
                    if (findFyItem == null)
                        continue;

                    findFyItem.SetPropertyValue(e.FieldName, e.Value);
                    findFyItem.SetIsCustomFl(e.FieldName, val);
                }
            }

            if (curFyItem != null)
            {
                curFyItem.SetPropertyValue(e.FieldName, e.Value);
                curFyItem.SetIsCustomFl(e.FieldName, val);
            }
        }

        public override RaldaZa.UIControl.cxTreeList OperatingTreeList
        {
            get
            {
                return this.treeList;
            }
        }

        /// <summary>
        /// Clears the edit hook and then sets DoSetNodeValue again only when editable. Read-only
        /// mode therefore leaves no edit handler, and switching back and forth never leaves a stale
        /// one.
        /// </summary>
        public override void SetEditState(bool readOnly)
        {
            if (this.treeList != null)
            {
                this.treeList.OnSetNodeValue = null;

                if (!readOnly)
                {
                    this.treeList.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValue);
                }
            }
            base.SetEditState(readOnly);
        }

        /// <summary>
        /// Appends nodes under parentNode for elementList between BeginUnboundLoad and
        /// EndUnboundLoad. Value callbacks and expand/collapse handlers are removed while nodes are
        /// appended and added back afterwards, so they are not called during loading. Removing them
        /// before adding them also keeps repeated calls from subscribing twice.
        /// </summary>
        public void BandChildNodes(RaldaZa.UIControl.cxTreeList treeList, TreeListNode parentNode, IList elementList, Func<Element, bool> filterFunc = null)
        {
            if (treeList == null)
                return;
            TreeListNode findtln = null;
            treeList.BeginUnboundLoad();
            try
            {
                Action<TreeListNode, IList> fun = null;
                this.treeList = treeList;
                this.treeList.OnGetNodeValue = null;
                this.treeList.OnSetNodeValue = null;
                this.treeList.AfterExpand -= new NodeEventHandler(this.treeList_AfterExpand);
                this.treeList.AfterCollapse -= new NodeEventHandler(this.treeList_AfterCollapse);
                // Returning here still runs EndUnboundLoad through finally, but the get/set
                // callbacks and the expand/collapse handlers stay detached.
                if (elementList == null)
                    return;

                // Recursive append. Elements rejected by filterFunc and FyItems with IsInvisible
                // are skipped together with their whole subtree. A node is expanded from its
                // Expanded flag only after its children have been appended.
                fun = (treeListNode, elements) =>
                    {
                        foreach (Element element in elements)
                        {
                            if (filterFunc != null && !filterFunc(element))
                                continue;

                            FyItem fyitem = element as FyItem;
                            if (fyitem != null && fyitem.IsInvisible)
                                continue;

                            TreeListNode node = (TreeListNode)this.treeList.AppendObject(treeListNode, element);
                            IElementList list = element.GetChildElementList();
                            if (list != null && list.Count > 0)
                                fun(node, (IList)list);

                            if (fyitem == null)
                                continue;
                            if (fyitem.Expanded)
                                node.Expand();
                        }
                    };
                fun(parentNode, elementList);

                // The focused node is read after appending, then focused and located again once
                // the handlers are back in place.
                findtln = this.treeList.FocusedNode;

                this.treeList.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValue1);
                this.treeList.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValue);

                this.treeList.AfterExpand += new NodeEventHandler(this.treeList_AfterExpand);
                this.treeList.AfterCollapse += new NodeEventHandler(this.treeList_AfterCollapse);

                if (findtln != null)
                {
                    this.treeList.FocusedNode = findtln;
                    this.treeList.LocateNode(findtln);
                }
            }
            finally
            {
                treeList.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Cell value callback. A non-null value from GetNodeValueExtand wins. Otherwise two fields
        /// are read directly and the rest through GetExtValue. For the 321654 table type in
        /// IsYanGongDoc documents, per-period SB/SD and summary values then override that result.
        /// </summary>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            FyItem fyItem = e.Node.Tag as FyItem;
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
                return;
            // Rows whose BL equals the 522868 or 522884 string get no value assigned, so e.Val
            // keeps whatever it held.
            if (fyItem != null && (fyItem.BL == SysUtils.GetWenZi(522868) || fyItem.BL == SysUtils.GetWenZi(522884)))
                return;

            TreeListColumn column = (TreeListColumn)e.Column;
            var element = e.NodeTagAs<Element>();
            if (element == null)
                return;

            object extValue = this.GetNodeValueExtand(element, column.FieldName, null, e.CellState, column.ParentBand);
            if (extValue != null)
                e.Val = extValue;
            else if (!string.IsNullOrEmpty(column.FieldName))
            {
                FyItem item = e.NodeTagAs<FyItem>();
                // The upper-cased name is used only for these two comparisons; the per-period
                // checks below use column.FieldName as it is.
                string fn = column.FieldName.ToUpper();
                if (fn == SysUtils.GetWenZi(522902))
                {
                    if (item != null)
                        e.Val = item.FBQHJ;
                }
                else if (fn == SysUtils.GetWenZi(240308))
                {
                    if (item != null)
                        e.Val = item.FBJJSS;
                }
                else
                {
                    e.Val = this.GetExtValue(element, column.FieldName);
                }

                // Uses the same band-caption index rule as GetNodeValueExtand; a caption that does
                // not match leaves index -1 and only the summary cells can change.
                if (this.View.GetFyTableType() == SysUtils.GetWenZi(321654) && AppSetting.IsYanGongDoc())
                {
                    Regex calcm = new Regex(SysUtils.GetWenZi(488204));
                    string caption = column.ParentBand != null ? column.ParentBand.Caption : null;
                    bool isMatch = calcm.IsMatch(caption ?? "");
                    int index = -1;
                    if (isMatch)
                        index = calcm.Match(column.ParentBand.Caption).Groups[1].Value.ToInt();

                    FyItem fyitem2 = element as FyItem;
                    if (fyitem2 != null)
                    {
                        string fieldName = column.FieldName;
                        if (fieldName == SysUtils.GetWenZi(522372))
                        {
                            if (isMatch && fyitem2.YG.Periods.Count >= index)
                                e.Val = fyitem2.YG.Periods[index - 1].SB_HJ;
                        }
                        else if (fieldName == SysUtils.GetWenZi(522386))
                        {
                            if (isMatch && fyitem2.YG.Periods.Count >= index)
                            {
                                FyYgPeriod period = fyitem2.YG.Periods[index - 1];
                                if (period.JLFS == FyYgJlFs.fyjfSDSRBL)
                                    e.Val = period.SB_SDSRBL;
                                else if (period.JLFS == FyYgJlFs.fyjfAFBFXWCBL)
                                    e.Val = period.SB_SDWCBL;
                            }
                        }
                        else if (fieldName == SysUtils.GetWenZi(522400))
                        {
                            if (isMatch && fyitem2.YG.Periods.Count >= index)
                                e.Val = fyitem2.YG.Periods[index - 1].SD_HJ;
                        }
                        else if (fieldName == SysUtils.GetWenZi(522414))
                        {
                            if (isMatch && fyitem2.YG.Periods.Count >= index)
                            {
                                FyYgPeriod period = fyitem2.YG.Periods[index - 1];
                                if (period.JLFS == FyYgJlFs.fyjfSDSRBL)
                                    e.Val = period.SD_SDSRBL;
                                else if (period.JLFS == FyYgJlFs.fyjfAFBFXWCBL)
                                    e.Val = period.SD_SDWCBL;
                            }
                        }
                        else if (fieldName == SysUtils.GetWenZi(522428))
                        {
                            if (fyitem2.YG.Periods.Count >= index)
                                e.Val = fyitem2.YG.Summary.WC_HJ;
                        }
                        else if (fieldName == SysUtils.GetWenZi(522442))
                        {
                            if (fyitem2.YG.Periods.Count >= index)
                                e.Val = fyitem2.YG.Summary.WC_BL;
                        }
                    }
                }
            }

            // Tiny doubles show as blank cells. For example, 5e-09 becomes null while 0.001 is
            // kept; this also applies to values from GetNodeValueExtand.
            if (e.Val is double && Math.Abs((double)e.Val) < 1e-08)
                e.Val = null;
        }

        /// <summary>
        /// Returns the element's extended property value, except for the 259914 field of the
        /// element named by the 233126 string, which gives an empty string.
        /// </summary>
        private object GetExtValue(Element element, string fieldName)
        {
            object value = element.GetExtPropValue(fieldName);
            if (element.Name == SysUtils.GetWenZi(233126) && fieldName == SysUtils.GetWenZi(259914))
                value = "";
            return value;
        }
    }
}
