/*
 * Adds fee items described by template (QtxmXxMb) tables to the fee tables of one or more
 * catalogs, and groups the additions for undo. PerformAction checks that the template exists and
 * that the active catalog fits the current summary mode, then shows AddDefaultFeeFrm and passes it
 * a callback. The callback reads each template table's input items, gathers target fee tables
 * through AddFyTablesByRange, and adds an item to each target table that lacks one of that name.
 * AddFyTablesByRange walks the catalog tree according to the summary mode and hands the catalogs
 * to AddFxgcFyTables or AddDwgcFyTables, which choose the fee table by template name. After the
 * callback, the workspace is recalculated and the mementos gathered by the callback are returned
 * as one group.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.费用编辑.Forms.其他费;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace 暂列金额明细表.Actions.Derived_Actions
{
    /// <summary>
    /// The attribute registers this action under the given command name.
    /// </summary>
    [Cmd("暂列金明细.增加默认费用")]
    public class 增加默认费用 : FeeViewAction<IBaseFeeFormExpansion>
    {
        /// <summary>
        /// The fee form is handed to the base class, which exposes it through FyView.
        /// </summary>
        public 增加默认费用(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm) { }
        /// <summary>
        /// Returns null when no item was added, so nothing goes into history; otherwise it returns
        /// one group holding an Add memento for each new item.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Filled only inside the callback, with one memento for each item actually created.
            var mtlist = new List<IMemento>();
            this.CheckView();
            string projectRange = string.Empty;
            // The template name; it selects the template in the lookup below and the fee table in
            // AddFxgcFyTables and AddDwgcFyTables.
            string sMbmc = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604);
            // The items of the active catalog's Zlj table, passed to SetFyItemProp for every new
            // item.
            FyList fyList = (FyList)((GcCatalog)workspace.ActiveCatalog).FyTables.Zlj().FyItems;
            // The action stops only when both lookups fail: no table is found by the Bl string and
            // none by the template name.
            if (!QtxmXxMbHelper.QtxmXxMb.HaveTableByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590))
                && !QtxmXxMbHelper.QtxmXxMb.HaveTableByMc(sMbmc))
            {
                throw new ArgumentNullException();
            }
            GcCatalog validCatalog = null;
            // Fxgc catalogs are expected in the enum's default summary mode, and Dwgc catalogs in
            // 单位工程 mode; any other mode or catalog type leaves validCatalog null.
            if (AppSetting.CurCalcHzFs == default(工程汇总方式))
            {
                validCatalog = workspace.ActiveCatalog as Fxgc;
            }
            else if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                validCatalog = workspace.ActiveCatalog as Dwgc;
            }
            if (validCatalog == null)
            {
                // Raised when the active catalog does not match the current summary mode, before
                // any dialog is shown.
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578592));
            }
            // Set by the callback when at least one item is created, and read after AfterAccept
            // returns to decide whether to recalculate.
            bool needCalced = false;
            // The callback that the dialog receives; a null table list returns at once with no
            // change.
            Action<List<QtxmXxFyTable>> acion = delegate (List<QtxmXxFyTable> qtxmXxFyTables)
            {
                if (qtxmXxFyTables == null)
                {
                    return;
                }
                var fyTableList = new List<FyTable>();
                foreach (QtxmXxFyTable qtxmXxFyTable in qtxmXxFyTables)
                {
                    // The target list is rebuilt for every template table.
                    fyTableList.Clear();
                    // These hold the values of one template table's input items; bl and fl keep
                    // null and 0.0 when no matching item exists.
                    string value = string.Empty;
                    string bl = null;
                    double fl = 0.0;
                    string sGcmc = qtxmXxFyTable.Gcmc;
                    string jsbF = qtxmXxFyTable.Gcnr;
                    string bl2 = qtxmXxFyTable.Bl;
                    // Each input item is matched on its Bl against three strings: one gives the
                    // calculation base and the note, one gives the range, and one gives the rate.
                    foreach (QtxmXxInputItem qtxmXxInputItem in qtxmXxFyTable.QtxmXxInputItems)
                    {
                        string aValue = qtxmXxInputItem.Bl;

                        if (aValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243552))
                        {
                            bl = qtxmXxInputItem.ValueAsJssWithoutFl;
                            value = qtxmXxInputItem.Value;
                        }
                        else if (aValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165272))
                        {
                            // Target tables are gathered only here, so a template table without a
                            // range item adds nothing; projectRange keeps the range from the last
                            // template table processed.
                            AddFyTablesByRange(validCatalog, qtxmXxInputItem.Value, fyTableList, sMbmc);
                            projectRange = qtxmXxInputItem.Value;
                        }
                        else if (aValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243564))
                        {
                            fl = qtxmXxInputItem.ValueAsFloat;
                        }
                    }
                    // For each target table an item named Gcmc is created only if no item with
                    // that MC exists. For example, if two template tables share the same Gcmc, the
                    // second finds the item added by the first, so it creates no item and no
                    // memento.
                    if (fyTableList.Count > 0)
                    {
                        foreach (FyTable fyTable in fyTableList)
                        {
                            FyItem fyItem = ((IEnumerable<FyItem>)fyTable.FyItems).FirstOrDefault(x => x.MC == sGcmc);
                            if (fyItem == null)
                            {
                                fyItem = fyTable.Add();
                                fyItem.MC = sGcmc;
                                fyItem.JSBF = jsbF;
                                fyItem.JSS = bl;
                                fyItem.CExp = bl;
                                // The rate is taken from the dialog, before it is applied to the
                                // item further below. So the calculation base is wrapped whenever
                                // the dialog gives a nonzero rate.
                                if (Math.Abs(fl) > 1E-10)
                                {
                                    fyItem.JSS = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(26466) + fyItem.CExp + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269236);
                                }
                                fyItem.BL = bl2;
                                fyItem.Bz = value;
                                // SetFyItemProp receives the active catalog's item list and the
                                // table type of the fee view.
                                this.SetFyItemProp(fyItem, fyList, this.FyView.GetFyTableType(), false, null, "");
                                fyItem.SetCalced(false, true);
                                fyTable.ResetFl((IQfParam)null);

                                // FL is assigned after ResetFl has run on the table, so the
                                // dialog's rate is the last value written to FL here.
                                if (Math.Abs(fl) > 1E-10)
                                {
                                    fyItem.FL = fl;
                                }
                                // The memento is taken after all fields are set, so the Add entry
                                // records the finished item.
                                mtlist.Add(fyItem.GenerateMemento(MementoKind.Add, new string[0]));
                                needCalced = true;
                            }
                        }
                    }
                }
            };

            // The dialog is given the template name and the same Bl string used in the template
            // lookup.
            var frm = new AddDefaultFeeFrm(sMbmc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
            try
            {
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    // The callback is passed to the dialog, which supplies the template tables to
                    // it.
                    frm.AfterAccept(acion);
                    if (needCalced == true)
                    {
                        // A range equal to the string that makes AddFyTablesByRange take just the
                        // active Fxgc recalculates only the active catalog; any other value
                        // recalculates the whole project.
                        if (projectRange == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173590))
                        {
                            workspace.Calcer.CalcActiveCatalog(false);
                        }
                        else
                        {
                            workspace.Calcer.CalcProject(false);
                        }
                        FyView.RefreshData();
                    }
                }
            }
            finally
            {
                // The dialog is disposed even when the callback or the recalculation throws.
                if (null != frm)
                {
                    frm.Dispose();
                }
            }
            if (mtlist.Count <= 0)
            {
                return null;
            }

            return new ElementHistoryMementoGroup(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(523176), mtlist);
        }
        /// <summary>
        /// Appends the fee tables selected by range to fyTableList and marks every collected
        /// catalog as not calculated; an unmatched range or a null catalog adds nothing.
        /// </summary>
        private void AddFyTablesByRange(GcCatalog catalog, string range,
            List<FyTable> fyTableList, string sMbmc)
        {
            if (catalog == null)
            {
                return;
            }
            // In the default summary mode the range chooses the active Fxgc alone, every Fxgc
            // under its Dwgc parent, or every Fxgc under its Dxgc parent.
            if (AppSetting.CurCalcHzFs == default(工程汇总方式))
            {
                var list = new List<Fxgc>();
                if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173590))
                {
                    Fxgc fxgc = catalog as Fxgc;
                    if (fxgc != null)
                    {
                        list.Add(fxgc);
                        fxgc.SetCalcState(false);
                        AddFxgcFyTables(list, fyTableList, sMbmc);
                    }
                }
                else if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688))
                {
                    // The catalogs are gathered first and their tables are added in one call once
                    // the walk ends.
                    catalog.ReversalParent<Dwgc>(false).ForEachCatalogs<Fxgc>(delegate (Fxgc fxgc)
                    {
                        list.Add(fxgc);
                        fxgc.SetCalcState(false);
                    }, true, true);

                    AddFxgcFyTables(list, fyTableList, sMbmc);
                }
                else if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440))
                {
                    catalog.ReversalParent<Dxgc>(false).ForEachCatalogs<Fxgc>(delegate (Fxgc fxgc)
                    {
                        list.Add(fxgc);
                        fxgc.SetCalcState(false);
                    }, true, true);
                    AddFxgcFyTables(list, fyTableList, sMbmc);
                }
            }
            //这里考虑单位工程汇总方式
            else if(AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                // In 单位工程 mode the range chooses the active Dwgc alone, every Dwgc under its Dxgc
                // parent, or every Dwgc under the Document.
                var list = new List<Dwgc>();
                if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688))
                {
                    Dwgc dwgc = catalog as Dwgc;
                    if (dwgc != null)
                    {
                        list.Add(dwgc);
                        dwgc.SetCalcState(false);
                        AddDwgcFyTables(list, fyTableList, sMbmc);
                    }
                }
                else if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440))
                {
                    catalog.ReversalParent<Dxgc>(false).ForEachCatalogs<Dwgc>(delegate (Dwgc dwgc)
                    {
                        list.Add(dwgc);
                        dwgc.SetCalcState(false);
                    }, true, true);
                    AddDwgcFyTables(list, fyTableList, sMbmc);
                }
                else if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(401962))
                {
                    catalog.ReversalParent<Document>(false).ForEachCatalogs<Dwgc>(delegate (Dwgc dwgc)
                    {
                        list.Add(dwgc);
                        dwgc.SetCalcState(false);
                    }, true, true);
                    AddDwgcFyTables(list, fyTableList, sMbmc);
                }
            }
        }

        /// <summary>
        /// Adds one fee table from each Fxgc, picking Zlj, Zcbfwf or Qtfy by template name, then
        /// expands the matching item in each catalog's Qtf table; any other template name adds
        /// nothing.
        /// </summary>
        private void AddFxgcFyTables(List<Fxgc> list, List<FyTable> fyTableList, string sMbmc)
        {
            if (sMbmc == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604))
            {
                fyTableList.AddRange(list.Select((Fxgc fxgc) => fxgc.FyTables.Zlj()));
                foreach (var item in list)
                {
                    // The Bl string searched for here is the same one used in the template lookup
                    // and passed to the dialog.
                    FyItem fyItem = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
                    if (fyItem != null)
                    {
                        fyItem.Expanded = true;
                    }
                }
            }
            else if (sMbmc == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976))
            {
                fyTableList.AddRange(list.Select((Fxgc fxgc) => fxgc.FyTables.Zcbfwf()));
                foreach (var item in list)
                {
                    FyItem fyItem = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
                    if (fyItem != null)
                    {
                        fyItem.Expanded = true;
                    }
                }
            }
            else if (sMbmc == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293562))
            {
                fyTableList.AddRange(list.Select((Fxgc fxgc) => fxgc.FyTables.Qtfy()));
                foreach (var item in list)
                {
                    FyItem fyItem = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254842));
                    if (fyItem != null)
                    {
                        fyItem.Expanded = true;
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as AddFxgcFyTables, applied to Dwgc catalogs in 单位工程 mode.
        /// </summary>
        private void AddDwgcFyTables(List<Dwgc> list, List<FyTable> fyTableList, string sMbmc)
        {
            if (sMbmc == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604))
            {
                // Fee tables are appended, not replacing earlier entries, so several range items
                // in one template table add several sets of tables.
                fyTableList.AddRange(list.Select((Dwgc dwgc) => dwgc.FyTables.Zlj()));
                foreach (var item in list)
                {
                    FyItem fyItem = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
                    if (fyItem != null)
                    {
                        fyItem.Expanded = true;
                    }
                }
            }
            else if (sMbmc == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976))
            {
                fyTableList.AddRange(list.Select((Dwgc dwgc) => dwgc.FyTables.Zcbfwf()));
                foreach (var item in list)
                {
                    FyItem fyItem = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
                    if (fyItem != null)
                    {
                        fyItem.Expanded = true;
                    }
                }
            }
            else if (sMbmc == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293562))
            {
                fyTableList.AddRange(list.Select((Dwgc dwgc) => dwgc.FyTables.Qtfy()));
                foreach (var item in list)
                {
                    // An item that is not found is skipped; its fee table has still been added
                    // above.
                    FyItem fyItem = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254842));
                    if (fyItem != null)
                    {
                        fyItem.Expanded = true;
                    }
                }
            }
        }
    }
}
