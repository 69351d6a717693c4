/*
 * Formats fee-configuration tree-list cells for display and applies edits made in them.
 * GetNodeValueExtand reads an element property and swaps in display values: a default rate, a
 * blank for near-zero numbers, status text, or term text. SetNodeValueExtand runs on an edit.
 * Inside one GenAndSetMementoMonitor it records a memento before each change, writes the value and
 * marks item calculations stale. Finally it hands one history group to Runer. DoAfterSeValue
 * refreshes dependent views afterwards, and the two term helpers convert between option text and
 * stored day values for both paths.
 */
using RaldaZa.QD2013.FeeConfig;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Columns;
using System;
using RaldaZa.QD2013.TemplateCenter;
using System.Collections.Generic;
using RaldaZa.Framework.Extension;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.取费设置.Actions
{
    /// <summary>
    /// Band helper bound to FeeConfigForm; View is used throughout for the fee table, the operating
    /// tree lists and the active catalog.
    /// </summary>
    public class FeeConfigBandHelper : ElementListBandHelper<FeeConfigForm>
    {
        public FeeConfigBandHelper(FeeConfigForm form)
            : base(form)
        {

        }

        /// <summary>
        /// Returns the value a cell shows for element and fieldname, starting from the raw property
        /// and overriding it per field. Any exception inside turns into a null cell instead of
        /// propagating.
        /// </summary>
        public override object GetNodeValueExtand(RaldaZa.QD2013.Model.Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            try
            {
                object value = element.GetPropertyValue(fieldname);
                // Numeric properties are handled first. Only the near-zero branch returns early,
                // so the field-name checks further down still run for the other numeric cases.
                if (value is double)
                {
                    // For a FyItem, the amount column shows the rate of the default child of the
                    // fee-table item with the same name rather than the stored amount. With no
                    // such item, or no default child, the cell is blank.
                    if (fieldname == Global.费用金额)
                    {
                        if (element is FyItem)
                        {
                            var fyItem = (FyItem)element;
                            var flItem = (FlBaseItem<FlList>)View.FlTable.GetFlItemByName(fyItem.Name);
                            if (flItem != null)
                            {
                                // Find returns the first child flagged IsDef, so with several
                                // defaults the earliest one wins.
                                var defItem = flItem.Items.Find(x => x.IsDef);
                                value = defItem != null ? (double?)defItem.Fl : null;
                            }
                            else
                            {
                                value = null;
                            }
                        }
                    }
                    else if (Math.Abs(element.GetPropertyValueAs<double>(fieldname, 0d)) < 1e-11)
                    {
                        return null;
                    }
                }
                else if (fieldname == Global.计算基础 && element is FlItem)
                {
                    // The calculation base of a FlItem is recomputed against the active catalog's
                    // fee table before display. The step is skipped when that table is null.
                    var flTable = ((GcCatalog)View.DocumentWorkspace.ActiveCatalog).FlTable;
                    if (flTable != null)
                    {
                        ((FlItem)element).CaleJss(flTable, null);
                    }
                }

                // The field name is upper-cased once and compared against the CONFIG_ and VALUE
                // constants below.
                string field = fieldname.ToUpper();
                if (field == Global.CONFIG_XMMC)
                {
                    value = element.GetPropertyValue(Global.FYMC).ToStr();
                }
                else if (field == Global.CONFIG_ZT)
                {
                    // The status column is blank when the active catalog's ReversalRation(true)
                    // text contains 不计取, or when the current province contains SITE_B. Otherwise
                    // 同步 takes precedence over 默认, and an item with neither flag shows an empty
                    // string.
                    if (((string)((GcCatalog)View.DocumentWorkspace.ActiveCatalog).ReversalRation(true)).Contains(Global.不计取))
                    {
                        value = "";
                    }
                    else if (((string)AppSetting.CurProvince).Contains(AppSetting.项目来源_SITE_B))
                    {
                        value = "";
                    }
                    else
                    {
                        // Hard cast: an element that is not a FlItem throws here, and the catch
                        // makes the cell null.
                        var flItem = (FlItem)element;
                        value = string.Empty;
                        if (flItem != null)
                        {
                            if (flItem.IsSync)
                            {
                                value = Global.同步;
                            }
                            else if (flItem.IsDef)
                            {
                                value = Global.默认;
                            }
                        }
                    }
                }
                else if (field == Global.CONFIG_QFTYBL)
                {
                    // An empty QFTYBL shows 默认取费比例 instead of blank.
                    value = element.GetPropertyValue(Global.QFTYBL).ToStr();
                    if (string.IsNullOrEmpty(value.ToString()))
                    {
                        value = Global.默认取费比例;
                    }
                }
                else if (field == Global.VALUE)
                {
                    var prop = element as GcProp;
                    // Only a GcProp named 期限 is converted; its stored day value is turned into
                    // option text by TermValueToText.
                    if (prop != null && prop.Name.ToUpper() == Global.期限)
                    {
                        value = TermValueToText(value.ToString());
                    }
                }
                return value;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Post-write refresh hook. A CLTJ change coming from the fee-table tree reloads the Zhdj
        /// view, and a project-characteristic value change reloads both the Zhdj view and the fee
        /// table.
        /// </summary>
        public override void DoAfterSeValue(RaldaZa.QD2013.Model.Element element, string fieldname)
        {
            if (fieldname == Global.CLTJ
                && OperatingTreeList == View.OperatingTreeListForFlTable)
            {
                View.RefreshZhdjData(true);
            }
            if (fieldname == Global.PROP_CACL_NAME)
            {
                View.RefreshZhdjData(true);
                View.RefreshFlTableData(true);
            }
        }

        /// <summary>
        /// Applies one cell edit and returns whether it was accepted. It returns false only when
        /// ConfigJssAndBl rejects the edit; every other path returns true. The sections below are
        /// independent ifs, so each matching section runs. An early return skips the history step
        /// at the end, so nothing is pushed for that edit.
        /// </summary>
        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            bool flag = true;
            HistoryMemento historyMemento = null;
            // The monitor collects every memento of this edit so that they can be grouped into one
            // undo step after the block.
            using (GenAndSetMementoMonitor mens = new GenAndSetMementoMonitor())
            {
                if (!e.ConfigJssAndBl())
                {
                    return false;
                }

                #region 设置费率
                // The rate section is chosen by the property's current type (double), not by the
                // field name.
                if (e.Element.GetPropertyValue(e.FieldName) is double)
                {
                    // In the Zhdj tree, a FyItem whose GetQfBl names a fee-table item, or contains
                    // any of the listed 安全文明施工费 variants, is not written here. The method just
                    // marks ChangeOther and returns.
                    if (OperatingTreeList == View.OperatingTreeListForZhdj)
                    {
                        var flItem = e.Element as FyItem;
                        if (flItem != null)
                        {
                            if (((GcCatalog)View.Workspace.ActiveCatalog).GetFlTable().FlItems.Any(x => x.Name == flItem.GetQfBl())
                                || new List<string> { Global.安全文明施工费1, Global.安全文明施工费2, Global.安全文明施工费2_新, Global.安全文明施工费3, Global.安全文明施工费3_新, Global.安全文明施工费4 }.Any(x => flItem.GetQfBl().Contains(x)))
                            {
                                e.ChangeOther = true;
                                return true;
                            }
                        }
                    }
                    var oldtemp = e.Value.ToStr();

                    // Empty input becomes 0; any other text goes through ToFloat, e.g. "3.5" gives
                    // 3.5.
                    var newvalue = string.IsNullOrEmpty(oldtemp) ? 0 : oldtemp.ToFloat();

                    // The memento is taken before any rate is written, so undo restores the
                    // previous rate.
                    mens.Add(e.Element.GenerateMemento(MementoKind.ChangedPropValue));

                    var flItem1 = (e.Element as FlBaseItem);

                    if (flItem1 != null)
                    {
                        if (flItem1.Name == Global.税费)
                        {
                            // When the document's Jjyj has LockAqwmsgf, the 税费 rate cannot be
                            // edited by hand; the user is told and the method returns.
                            if (((Jjyj)View.Workspace.Document.Jjyj).LockAqwmsgf)
                            {
                                SysUtils.ShowCxMsg("预算锁定文件不能手动修改税费项目的费率！", "系统提示");
                                e.ChangeOther = true;
                                return true;
                            }
                            var temp = flItem1.ReversalParent<Fxgc>(true);
                            var yhcsItem = temp.YhCsKzjTable.Find(x =>
                             {
                                 return x.Bl.ToUpper() == flItem1.Name.ToUpper();
                             });
                            var jjyj = (Jjyj)flItem1.GetDocument().Jjyj;
                            // The typed 税费 rate is stored only when both groups hold. First, the
                            // building area is zero or automatic calculation is off. Second, there
                            // is no YhCsKzj row whose Bl matches the item name case-insensitively,
                            // or that row's Kzj is zero, or the Fxgc does not AllowAutoFl. For
                            // example, area 0 and no matching row means the rate is written.
                            // Otherwise it is left as is, while the rest of the section still
                            // runs.
                            if ((jjyj.Jzmj.IsEqZero() || (!jjyj.AutoAqwmsgf))
                                && (yhcsItem == null || yhcsItem.Kzj.IsEqZero() || !temp.AllowAutoFl)
                            )
                            {
                                flItem1.Fl = newvalue;
                            }

                        }
                        else
                        {
                            // Other rate items are refused with a warning when the Dwgc above the
                            // active catalog has LockFl set.
                            if (((QObject)View.Workspace.ActiveCatalog).ReversalParent<Dwgc>(true).LockFl)
                            {
                                SysUtils.CxMsgWarning("自动计价禁用时进行费用汇总费率修改时会导致费用汇总总价与汇总文件总价不一致！", "系统提示");
                                e.ChangeOther = true;
                                return true;
                            }
                            flItem1.Fl = newvalue;
                        }
                    }

                    var flItem2 = e.Element as FyItem;
                    if (flItem2 != null)
                    {
                        // A FyItem keeps both FL and XTFL equal to the typed rate.
                        flItem2.FL = newvalue;
                        flItem2.XTFL = newvalue;
                    }

                    ((GcCatalog)View.Workspace.ActiveCatalog).ForEachXmItems(xmItem => xmItem.SetCalced(false, true), true, true);
                    // Fee-table rates are reset from the catalog except when the edit comes from
                    // the tree named "UCZhdjTree".
                    if (OperatingTreeList.Name != "UCZhdjTree")
                    {
                        ((GcCatalog)View.Workspace.ActiveCatalog).ResetFyTableFl(false);
                    }
                    historyMemento = new ElementHistoryMementoGroup(Global.设置费率, mens);
                    e.ChangeOther = true;
                    flag = true;
                }
                #endregion

                #region 费用汇总名称或者计费基础
                // A summary name or calculation-base edit is written directly, and the catalog's
                // item calculation state is cleared so totals are recomputed.
                if (new string[] { Global.CONFIG_FYHZ_HZMC, Global.CONFIG_FYHZ_JFJC }.Any(x => e.FieldName == x))
                {
                    mens.Add(e.Element.GenerateMemento(MementoKind.ChangedPropValue));
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    ((GcCatalog)View.Workspace.ActiveCatalog).SetXmItemsCalcState(false, false);
                    historyMemento = new ElementHistoryMementoGroup(Global.编辑费用汇总, mens);
                    e.ChangeOther = true;
                }
                #endregion

                #region 工程特征
                // Project characteristic edit. It writes the value to the edited property and,
                // depending on scope, copies it to the same-named property of related catalogs. It
                // then reloads and rebinds the fee table whether or not anything was written.
                if (e.FieldName == Global.PROP_CACL_NAME)
                {
                    var tempProp = e.Element as GcProp;
                    if (tempProp != null)
                    {
                        // oldValue is read before any write, so it holds the value being replaced.
                        string oldValue = (string)tempProp.Value;

                        var temNewValue = e.Value.ToString();

                        double zjb = 0;
                        // A numeric 设计概算_预算总价 is rounded up to a whole number: 12.3 truncates to
                        // 12, is greater than 12, so becomes 13. 12.0 stays 12, and -2.5 truncates
                        // to -2 and stays -2. temNewValue was taken before this, so later
                        // comparisons use the unrounded text.
                        if ((tempProp.Name.ToUpper() == Global.设计概算_预算总价) && double.TryParse(e.Value.ToStr(), out zjb))
                        {
                            var intValue = (int)zjb;
                            if (zjb > intValue)
                            {
                                intValue++;
                            }//取大于它的整数
                            e.Value = intValue.ToStr();
                        }

                        double zjb2 = 0;
                        // Same rounding up for 设计概算总价.
                        if ((tempProp.Name.ToUpper() == Global.设计概算总价) && double.TryParse(e.Value.ToStr(), out zjb2))
                        {
                            var intValue = (int)zjb2;
                            if (zjb2 > intValue)
                            {
                                intValue++;
                            }//取大于它的整数
                            e.Value = intValue.ToStr();
                        }

                        // Term values are compared as day values, so both the old and the new text
                        // are converted first.
                        if (tempProp.Name.ToUpper() == Global.期限)
                        {
                            oldValue = TermTextToValue(oldValue);
                            temNewValue = TermTextToValue(temNewValue);
                        }

                        #region 切换费用类别
                        // A change of PROP__JSFS in 单位工程 summary mode renames the fee categories
                        // through RefreshXtfl.
                        if (tempProp.Name.Equals(Global.PROP__JSFS)
                            && AppSetting.CurCalcHzFs == RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程)
                        {
                            RefreshXtfl((GcCatalog)View.Workspace.ActiveCatalog, oldValue, temNewValue);
                        }
                        #endregion

                        #region 安全文明施工费费率
                        if (tempProp.Name.ToUpper() == Global.PROP__CLTJ)
                        {
                            var gcgz = (FlItem)View.FlTable.GetFlItemByName(Global.安全文明施工费);
                            // Choosing 一般计税方法 zeroes the 安全文明施工费 rate and every child rate. Any
                            // other choice zeroes only the children whose Mc does not contain the
                            // new value.
                            if (temNewValue == Global.一般计税方法)
                            {
                                gcgz.Fl = 0;
                                gcgz.Items.ForEach(x => x.Fl = 0);
                            }
                            else
                            {
                                gcgz.Items.FindAll(x => !x.Mc.Contains(temNewValue)).ForEach(x => x.Fl = 0);
                            }
                        }
                        #endregion

                        // Three scopes follow. In 单位工程 mode, with a Dwgc active and a property
                        // scoped to the unit project, the value goes to the unit catalog and to
                        // each Fxgc returned by GetCatalogs. A property scoped to 单项工程 changes
                        // only the active catalog. Anything else changes the active catalog plus
                        // every other catalog under the element's Dwgc.
                        if (AppSetting.CurCalcHzFs == RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程
                            && View.Workspace.ActiveCatalog is Dwgc
                            && (string)tempProp.TYQFFW == Global.TYQFFW_单位工程)
                        {
                            var catalog = (GcCatalog)View.Workspace.ActiveCatalog;
                            // The memento of the edited element is taken before this assignment.
                            mens.Add(e.Element.GenerateMemento(MementoKind.ChangedPropValue));
                            e.Element.SetPropertyValue(e.FieldName, e.Value);
                            bool setqflb = false;
                            string qflbValue = "";
                            // Only under SITE_SH does the JSFS value also become GCLB and QfLb of
                            // every IsDex item in the Lx lists.
                            if (tempProp.Name.ToUpper() == Global.PROP__JSFS && AppSetting.CurProvince == AppSetting.项目来源_SITE_SH)
                            {
                                setqflb = true;
                                qflbValue = e.Value.ToStr();
                            }
                            if (setqflb)
                            {
                                catalog.ForEachXmItems(xmItem =>
                                {
                                    if (xmItem.IsDex())
                                    {
                                        mens.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue));
                                        xmItem.GCLB = qflbValue;
                                        xmItem.QfLb = qflbValue;
                                        xmItem.SetCalced(false, true);
                                    }
                                }, XmListType.Lx, true, true);
                            }
                            // Applied to each catalog, this writes the new value to every property
                            // with the edited name, recording a memento first; 期限 is stored as a
                            // day value. When the value changed and either the old or the new
                            // value matches a template-change rule, it resets the template and
                            // re-runs the WJTZ adjustments on the FyCs and Zhdj tables. It then
                            // marks items stale and recalculates with Qf(false).
                            Action<GcCatalog> updateCatalog = gcCatalog =>
                            {
                                foreach (GcProp item in gcCatalog.PropItems)
                                {
                                    if (item.Name != tempProp.Name)
                                    {
                                        continue;
                                    }
                                    mens.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                                    if (item.Name == Global.期限)
                                    {
                                        item.Value = TermTextToValue(e.ValueAs<string>());
                                    }
                                    else
                                    {
                                        item.Value = e.ValueAs<string>();
                                    }
                                    // oldValue here is the edited property's previous value, used
                                    // for every catalog in this scope.
                                    if (temNewValue != oldValue
                                        && (ProjectConditionHelper.MatchTemplateChange(tempProp.Name, oldValue) || ProjectConditionHelper.MatchTemplateChange(tempProp.Name, temNewValue)))
                                    {
                                        DocTempleteHelper.ResetTemplateOnFyTjChange(gcCatalog);
                                        WjtzHelper.PerformWjtzForCsXm(gcCatalog.FyTables.FyCs(), new string[] { Global.WJTZ_CSXM });
                                        WjtzHelper.PerformWjtzForCsXm(gcCatalog.FyTables.Zhdj(), new string[] { Global.WJTZ_ZHDJ });
                                    }
                                }
                                gcCatalog.ForEachXmItems(xmItem => xmItem.SetCalced(false, true), true, true);
                                gcCatalog.Qf(false);
                            };
                            updateCatalog(catalog);
                            // Only children that are Fxgc receive the value; other catalog types
                            // are skipped.
                            foreach (object child in catalog.GetCatalogs())
                            {
                                if (child is Fxgc)
                                {
                                    updateCatalog((Fxgc)child);
                                }
                            }
                            e.ChangeOther = true;
                        }
                        else
                        {
                            bool setqflb = false;
                            bool setqflb_jrg = false;
                            string qflbValue = "";
                            if (tempProp.Name.ToUpper() == Global.PROP__JSFS)
                            {
                                // Under SITE_A every item's QfLb is rewritten. An empty value or
                                // 默认 leaves qflbValue empty, so QfLb is cleared.
                                if (AppSetting.CurProvince == AppSetting.项目来源_SITE_A)
                                {
                                    setqflb = true;
                                    if (!string.IsNullOrEmpty(e.Value.ToStr()) && e.Value.ToStr() != Global.默认)
                                    {
                                        qflbValue = e.Value.ToStr();
                                    }
                                }
                                else if (AppSetting.CurProvince == AppSetting.项目来源_SITE_SH)
                                {
                                    setqflb_jrg = true;
                                    qflbValue = e.Value.ToStr();
                                }
                            }

                            // Every item is marked stale. QfLb is written, with a memento, only
                            // when the SITE_A flag is set.
                            Action<XmItem> applyQfLb = xmItem =>
                            {
                                if (setqflb)
                                {
                                    mens.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue));
                                    xmItem.QfLb = qflbValue;
                                }
                                xmItem.SetCalced(false, true);
                            };
                            // Used for the Lx lists under SITE_SH; it writes both QfLb and GCLB.
                            Action<XmItem> applyQfLbAndGclb = xmItem =>
                            {
                                mens.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue));
                                xmItem.QfLb = qflbValue;
                                xmItem.GCLB = qflbValue;
                                xmItem.SetCalced(false, true);
                            };

                            var activeCatalog = (GcCatalog)View.Workspace.ActiveCatalog;
                            // Unit-scoped properties fall into this branch when the summary mode
                            // or active catalog does not match the first branch.
                            if ((string)tempProp.TYQFFW == Global.TYQFFW_单项工程)
                            {
                                mens.Add(e.Element.GenerateMemento(MementoKind.ChangedPropValue));
                                e.Element.SetPropertyValue(e.FieldName, e.Value);
                                if (temNewValue != oldValue)
                                {
                                    if (ProjectConditionHelper.MatchTemplateChange(tempProp.Name, oldValue) || ProjectConditionHelper.MatchTemplateChange(tempProp.Name, temNewValue))
                                    {
                                        DocTempleteHelper.ResetTemplateOnFyTjChange(activeCatalog);
                                        WjtzHelper.PerformWjtzForCsXm(activeCatalog.FyTables.FyCs(), new string[] { Global.WJTZ_CSXM });
                                        WjtzHelper.PerformWjtzForCsXm(activeCatalog.FyTables.Zhdj(), new string[] { Global.WJTZ_ZHDJ });
                                    }
                                }
                                // Here the catalog is recalculated before the items are marked
                                // stale and given their new category.
                                activeCatalog.Qf(false);
                                activeCatalog.ForEachXmItems(applyQfLb, true, true);
                                if (setqflb_jrg)
                                {
                                    activeCatalog.ForEachXmItems(xmItem =>
                                    {
                                        mens.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue));
                                        xmItem.GCLB = qflbValue;
                                        xmItem.QfLb = qflbValue;
                                        xmItem.SetCalced(false, true);
                                    }, XmListType.Lx, true, true);
                                }
                                e.ChangeOther = true;
                            }
                            else
                            {
                                // The Dwgc is resolved from the edited element. When it is null,
                                // no other catalog is updated and neither Qf nor ChangeOther is
                                // set in this branch.
                                var dwgc = e.Element.ReversalParent<Dwgc>(true);
                                mens.Add(e.Element.GenerateMemento(MementoKind.ChangedPropValue));
                                e.Element.SetPropertyValue(e.FieldName, e.Value);
                                if (temNewValue != oldValue)
                                {
                                    if (ProjectConditionHelper.MatchTemplateChange(tempProp.Name, oldValue) || ProjectConditionHelper.MatchTemplateChange(tempProp.Name, temNewValue))
                                    {
                                        DocTempleteHelper.ResetTemplateOnFyTjChange(activeCatalog);
                                        WjtzHelper.PerformWjtzForCsXm(activeCatalog.FyTables.FyCs(), new string[] { Global.WJTZ_CSXM });
                                        WjtzHelper.PerformWjtzForCsXm(activeCatalog.FyTables.Zhdj(), new string[] { Global.WJTZ_ZHDJ });
                                    }
                                }
                                activeCatalog.ForEachXmItems(applyQfLb, true, true);
                                if (setqflb_jrg)
                                {
                                    activeCatalog.ForEachXmItems(applyQfLbAndGclb, XmListType.Lx, true, true);
                                }
                                if (dwgc != null)
                                {
                                    dwgc.ForEachCatalogs<GcCatalog>(gcCatalog =>
                                    {
                                        // The Fxgc owning the edited element was already written
                                        // above, so it is skipped by reference comparison.
                                        if ((object)gcCatalog == e.Element.ReversalParent<Fxgc>(true))
                                        {
                                            return;
                                        }
                                        foreach (GcProp item in gcCatalog.PropItems)
                                        {
                                            if (item.Name != tempProp.Name)
                                            {
                                                continue;
                                            }
                                            // oldValue is re-read from each catalog's own
                                            // property, so the template-change test compares
                                            // against that catalog's previous value. Because the
                                            // variable is captured, it keeps the last catalog's
                                            // value afterwards.
                                            if (item.Name == Global.期限)
                                            {
                                                oldValue = TermTextToValue((string)item.Value);
                                            }
                                            else
                                            {
                                                oldValue = (string)item.Value;
                                            }
                                            mens.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                                            if (item.Name == Global.期限)
                                            {
                                                item.Value = TermTextToValue(e.ValueAs<string>());
                                            }
                                            else
                                            {
                                                item.Value = e.ValueAs<string>();
                                            }
                                            if (temNewValue != oldValue
                                                && (ProjectConditionHelper.MatchTemplateChange(tempProp.Name, oldValue) || ProjectConditionHelper.MatchTemplateChange(tempProp.Name, temNewValue)))
                                            {
                                                DocTempleteHelper.ResetTemplateOnFyTjChange(gcCatalog);
                                                WjtzHelper.PerformWjtzForCsXm(gcCatalog.FyTables.FyCs(), new string[] { Global.WJTZ_CSXM });
                                                WjtzHelper.PerformWjtzForCsXm(gcCatalog.FyTables.Zhdj(), new string[] { Global.WJTZ_ZHDJ });
                                            }
                                        }
                                        gcCatalog.ForEachXmItems(applyQfLb, true, true);
                                        if (setqflb_jrg)
                                        {
                                            gcCatalog.ForEachXmItems(applyQfLbAndGclb, XmListType.Lx, true, true);
                                        }
                                    }, true, true);
                                    // The whole unit project is recalculated once after all of its
                                    // catalogs were updated.
                                    dwgc.Qf(false);
                                    e.ChangeOther = true;
                                }
                            }
                        }
                    }
                    // A history group is built only when some memento was collected in this
                    // section or earlier.
                    if (mens.Count > 0)
                    {
                        historyMemento = new ElementHistoryMementoGroup(Global.编辑工程特征, mens);
                    }
                    View.LoadFlTable(View.FlTable);
                    // The fee table tree is rebound to the freshly loaded fee items, or to null
                    // when there is no table, and expanded to its first level.
                    Band(View.treeListQGF, (System.Collections.IList)(View.FlTable != null ? View.FlTable.FlItems : null), 0L, null, true);
                    View.treeListQGF.ExpandToLevel(1);
                }
                #endregion

                #region 工程特征值
                // A characteristic's numeric value is written directly and all items of the active
                // catalog are marked for recalculation.
                if (e.FieldName == Global.RGF_NUMBER && e.Element is GcProp)
                {
                    mens.Add(e.Element.GenerateMemento(MementoKind.ChangedPropValue));
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    e.ChangeOther = true;
                    ((GcCatalog)View.Workspace.ActiveCatalog).ForEachXmItems(xmItem => xmItem.SetCalced(false, true), true, true);
                    historyMemento = new ElementHistoryMementoGroup(Global.编辑工程特征, mens);
                }
                #endregion

                // For the amount field only ChangeOther is marked here; nothing is written by this
                // section.
                if (e.FieldName == Global.费用金额)
                {
                    e.ChangeOther = true;
                }

                #region 费用汇总名称
                if (e.FieldName == Global.CONFIG_MC)
                {
                    mens.Add(e.Element.GenerateMemento(MementoKind.ChangedPropValue));
                    var fyItem = e.Element as FyItem;
                    if (fyItem != null)
                    {
                        // Only a FyItem takes the new name, as the value's ToString text; for
                        // other elements only the memento is taken.
                        fyItem.MC = e.Value.ToString();
                    }
                    e.ChangeOther = true;
                }
                #endregion

                #region 费用汇总编号
                if (e.FieldName == Global.CONFIG_BH)
                {
                    mens.Add(e.Element.GenerateMemento(MementoKind.ChangedPropValue));
                    var fyItem = e.Element as FyItem;
                    if (fyItem != null)
                    {
                        // Only a FyItem takes the new number, as the value's ToString text; for
                        // other elements only the memento is taken.
                        fyItem.BH = e.Value.ToString();
                    }
                    e.ChangeOther = true;
                }
                #endregion

                #region 材料调整
                if (e.FieldName == Global.CLTJ)
                {
                    var flItem = e.Element as FlItem;

                    if (flItem != null)
                    {
                        // The current material adjustment choice comes from View.GcPropList; a
                        // missing property gives an empty string, and neither case below applies
                        // then.
                        var cltj = (string)(View.GcPropList.Find(x => x.Name == Global.PROP__CLTJ)?.Value ?? "");
                        // Under 安全文明施工费, a child whose Mc does not contain the current choice is
                        // forced to rate 0 and ChangeOther is cleared. A matching child passes its
                        // rate to the parent and becomes the only default. For example, with
                        // choice "X", a child named "X1" becomes the default and one named "Y"
                        // gets 0.
                        if (flItem.ParentAs<FlItem>()?.Name.ToUpper() == Global.安全文明施工费 && !flItem.Mc.Contains(cltj) && cltj.IsNotNullOrEmpty())
                        {
                            flItem.Fl = 0;
                            e.ChangeOther = false;
                        }
                        else if (flItem.ParentAs<FlItem>()?.Name.ToUpper() == Global.安全文明施工费 && flItem.Mc.Contains(cltj) && cltj.IsNotNullOrEmpty())
                        {
                            flItem.ParentAs<FlItem>().Fl = flItem.Fl;
                            flItem.ParentAs<FlItem>().Items.ForEach(x => x.IsDef = false);
                            flItem.IsDef = true;
                        }
                    }

                }
                #endregion
            }

            // The prebuilt group is handed to Runer through a function that returns it, after the
            // monitor block has ended.
            if (historyMemento != null)
            {
                ((IRuner)Runer).PerformAction(new Func<IDocumentWorkspace, IHistoryMemento>(work => historyMemento), false);
            }

            return flag;
        }

        /// <summary>
        /// Re-labels fee categories after the calculation method changes, only for the two project
        /// kinds tested here.
        /// </summary>
        private void RefreshXtfl(GcCatalog catalog, string oldFyLb, string newFyLb)
        {
            if (AppSetting.IsNeiMengGu())
            {
                var dwgc = catalog.ReversalParent<Dwgc>(true);
                if (dwgc != null)
                {
                    var fyTable = (FyTable)dwgc.FyTables.FyCs();
                    if (fyTable != null)
                    {
                        // Each FyItem of the unit's FyCs table, nested items included, whose FyLb
                        // contains the old category is given the whole new category. A trailing
                        // 新费率标记 is kept, e.g. old "A" plus the marker becomes new "B" plus the
                        // marker. An empty oldFyLb matches every non-empty FyLb.
                        fyTable.FyItems.ForEachFyItems(x =>
                        {
                            if (string.IsNullOrEmpty(x.FyLb) || !x.FyLb.Contains(oldFyLb))
                            {
                                return;
                            }
                            if (x.FyLb.Contains(Global.新费率标记))
                            {
                                x.FyLb = newFyLb + Global.新费率标记;
                            }
                            else
                            {
                                x.FyLb = newFyLb;
                            }
                        }, true);
                    }
                }
            }
            if (AppSetting.IsYunNanSheng20Project())
            {
                var dwgc = catalog.ReversalParent<Dwgc>(true);
                if (dwgc != null)
                {
                    // Each IsQdx item of the Fbfx list under the unit gets GCLB set to the new
                    // category.
                    dwgc.GetXmItems(XmListType.Fbfx, true, true).ToList().Where(x => x.IsQdx()).ForEach(x => x.GCLB = newFyLb);
                }
            }
        }

        /// <summary>
        /// Converts term option text into the stored day value. Options 1 and 7 both map to 期限天数2,
        /// and options 2 and 12 both map to 期限天数5, so a round trip through TermValueToText returns
        /// options 1 and 2.
        /// </summary>
        private string TermTextToValue(string text)
        {
            if (text == Global.期限选项1) return Global.期限天数2;
            if (text == Global.期限选项2) return Global.期限天数5;
            if (text == Global.期限选项3) return Global.期限天数3;
            if (text == Global.期限选项4) return Global.期限天数6;
            if (text == Global.期限选项5) return Global.期限天数1;
            if (text == Global.期限选项6) return Global.期限天数4;
            if (text == Global.期限选项7) return Global.期限天数2;
            if (text == Global.期限选项8) return Global.期限天数8;
            if (text == Global.期限选项9) return Global.期限天数10;
            if (text == Global.期限选项10) return Global.期限天数9;
            if (text == Global.期限选项11) return Global.期限天数11;
            if (text == Global.期限选项12) return Global.期限天数5;
            if (text == Global.期限选项13) return Global.期限天数7;

            // Text outside the table is stripped of separator, prefix and suffix and parsed as a
            // number. Unparseable text falls back to 期限天数2.
            string number = text.Replace(Global.期限间隔, "").Replace(Global.期限前缀, "").Replace(Global.期限后缀, "");
            double days;
            if (double.TryParse(number, out days))
            {
                return days.ToStr();
            }
            return Global.期限天数2;
        }

        /// <summary>
        /// Converts a stored day value into option text. It is the reverse of TermTextToValue, but
        /// each shared value maps back to one option only.
        /// </summary>
        private string TermValueToText(string value)
        {
            if (value == Global.期限天数1) return Global.期限选项5;
            if (value == Global.期限天数3) return Global.期限选项3;
            if (value == Global.期限天数10) return Global.期限选项9;
            if (value == Global.期限天数2) return Global.期限选项1;
            if (value == Global.期限天数4) return Global.期限选项6;
            if (value == Global.期限天数9) return Global.期限选项10;
            if (value == Global.期限天数7) return Global.期限选项13;
            if (value == Global.期限天数8) return Global.期限选项8;
            if (value == Global.期限天数6) return Global.期限选项4;
            if (value == Global.期限天数11) return Global.期限选项11;
            if (value == Global.期限天数5) return Global.期限选项2;

            // A value outside the table is stripped of the term decorations and parsed. The
            // number, or 期限天数2 when parsing fails, is wrapped in the prefix and suffix, so the
            // result always carries them.
            value = value.Replace(Global.期限间隔, "").Replace(Global.期限前缀, "").Replace(Global.期限后缀, "");
            double days;
            if (double.TryParse(value, out days))
            {
                value = days.ToStr();
            }
            else
            {
                value = Global.期限天数2;
            }
            return string.Concat(Global.期限前缀, value, Global.期限后缀);
        }
    }
}
