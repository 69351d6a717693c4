/*
 * Adds default fee entries, picked in a dialog, to the fee tables of one or more project catalogs.
 * PerformAction checks the template and catalog type, shows AddDefaultFeeFrm, and hands it the
 * local apply function to run on the accepted rows. For each row, apply uses CollectFyTables to
 * gather the target fee tables; CollectFyTables delegates to AddFxgcFyTables or AddDwgcFyTables
 * according to AppSetting.CurCalcHzFs. apply then adds one named item per table and writes into
 * mtlist, needCalced and projectRange, which PerformAction reads after the dialog closes to
 * recalculate, refresh and build the history entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;


namespace 总承包服务费.Actions.Derived_Actions
{
    [Cmd("总承包服务费增加默认费用")]
    public class 增加默认费用 : ZcbfwfViewAction<IBaseZcbfwfFormExpansion>
    {

        /// <summary>
        /// Only passes the form expansion to the base action; nothing else is set up here.
        /// </summary>
        [SuppressMessage("Microsoft.Style", "IDE0003:移除 \"this\" 限定符", Justification = "<挂起>")]
        public 增加默认费用(IBaseZcbfwfFormExpansion baseFeeForm) : base(baseFeeForm)
        {
        }

        /// <summary>
        /// 利用设置好的方式，来添加默认费用
        /// </summary>
        /// <param name="workspace"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:避免过度复杂", Justification = "<挂起>")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:避免类中包含过多的继承关系", Justification = "<挂起>")]
        [SuppressMessage("Microsoft.Style", "IDE0003:移除 \"this\" 限定符", Justification = "<挂起>")]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Captured by the local apply, so it must be assigned and checked before the dialog is
            // shown.
            GcCatalog validCatalog;
            // Filled by apply with one add memento per created item; if it is still empty at the
            // end, no history entry is returned.
            List<IMemento> mtlist = new List<IMemento>();
            //checkView
            CheckView();
            // Holds the range value from the last row whose range input was read, so with several
            // rows the last one decides between recalculating the active catalog and the whole
            // project.
            string projectRange = string.Empty;
            // The template name is used three ways: in the table existence check, as the dialog's
            // argument, and in CollectFyTables, where it picks which fee table of each catalog
            // receives items.
            string sMbmc = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976);
            // The casts throw if the active catalog is not a GcCatalog or its FyTables is not a
            // FyTableList; the list is only used as the reference argument of SetFyItemProp.
            FyList fyList = ((FyTableList)((GcCatalog)workspace.ActiveCatalog).FyTables).Zcbfwf().FyItems;
            // The action goes on if the template table is found either by its Bl key or by its
            // name; only when both lookups fail does it stop.
            if (!QtxmXxMbHelper.QtxmXxMb.HaveTableByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664))
                && !QtxmXxMbHelper.QtxmXxMb.HaveTableByMc(sMbmc))
            {
                // Thrown without a message or parameter name, before any dialog is shown or data
                // is changed.
                throw new ArgumentNullException();
            }
            validCatalog = null;
            // The active catalog must match the summary mode: an Fxgc in single-project mode, a
            // Dwgc in unit mode; any other mode or type leaves it null and the exception below is
            // thrown.
            if (AppSetting.CurCalcHzFs == 工程汇总方式.单个工程)
            {
                validCatalog = workspace.ActiveCatalog as Fxgc;
            }
            else if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                validCatalog = workspace.ActiveCatalog as Dwgc;
            }
            if (validCatalog == null)
            {
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(578592));
            }
            // Set by apply only when at least one new item was added; otherwise no recalculation
            // or refresh runs.
            bool needCalced = false;
            // The dialog gets the same Bl key as the existence check above.
            var addDefaultFeeFrm = new RaldaZa.QD2013.费用编辑.Forms.其他费.AddDefaultFeeFrm(sMbmc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
            try
            {
                // Any result other than OK skips apply, so mtlist stays empty and null is
                // returned.
                if (addDefaultFeeFrm.ShowDialog() == DialogResult.OK)
                {
                    // Passes the local apply as the callback that receives the accepted rows.
                    addDefaultFeeFrm.AfterAccept(apply);
                    if (needCalced)
                    {
                        // The compared value is the same one CollectFyTables treats as the current
                        // Fxgc only, so that case recalculates just the active catalog.
                        if (projectRange == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173590))
                        {
                            //选单个工程
                            workspace.Calcer.CalcActiveCatalog(false);
                        }
                        else
                        {
                            workspace.Calcer.CalcProject(false);
                        }
                        //刷新
                        ZCBView.RefreshData();
                    }
                }
            }
            finally
            {
                // Runs even if apply or the recalculation throws, so the form is always disposed.
                addDefaultFeeFrm?.Dispose();
            }

            if (mtlist.Count > 0)
            {
                // All items added in this action are wrapped into one memento group.
                return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(523176), mtlist);
            }
            return null;

            //局部方法

            #region 应用

            void apply(List<QtxmXxFyTable> qtxmXxFyTables)
            {
                // A null list adds nothing, leaving needCalced false and mtlist empty.
                if (qtxmXxFyTables == null)
                {
                    return;
                }
                // Reused for every row and cleared at the top of the loop, so tables collected for
                // one row never receive another row's item.
                List<FyTable> items = new List<FyTable>();
                foreach (var item in qtxmXxFyTables)
                {
                    items.Clear();
                    // Defaults for a row without the matching inputs: no expression, and a rate of
                    // 0, which the tolerance checks below treat as no rate.
                    string jssbfs = string.Empty;
                    string jss = null;
                    double fl = 0;
                    var gcmc = item.Gcmc;
                    string itemJSBF = item.Gcnr;
                    // The row's Bl is both stored on the new item and tested by prefix to choose
                    // its parent group.
                    string idx = item.Bl;

                    // Only three input Bl keys are recognised and all others are ignored; a row
                    // with two range inputs would call CollectFyTables twice and collect its
                    // tables twice.
                    foreach (var inputItem in item.QtxmXxInputItems)
                    {
                        string inputBl = inputItem.Bl;
                        if (inputBl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243552))
                        {
                            jss = inputItem.ValueAsJssWithoutFl;
                            jssbfs = inputItem.Value;
                        }
                        else if (inputBl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165272))
                        {
                            // Besides filling items, this marks every collected catalog as not
                            // calculated.
                            CollectFyTables(validCatalog, inputItem.Value, items, sMbmc);
                            projectRange = inputItem.Value;
                        }
                        else if (inputBl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243564))
                        {
                            fl = inputItem.ValueAsFloat;
                        }
                    }

                    // With no range input, or no catalog found for the range, the row adds
                    // nothing.
                    if (items.Count > 0)
                    {
                        foreach (FyTable fyTable in items)
                        {
                            FyList fla = null;
                            // The prefix test picks one of two group items as parent; FindOrCreate
                            // adds the group if it is missing, and its MC and BH are written again
                            // on each pass.
                            if (idx.StartsWith(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(579330)))
                            {
                                var fyItem = fyTable.FyItems.FindOrCreate(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234966), false, true);
                                fyItem.MC = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234966);
                                fyItem.BH = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918);
                                fla = fyItem.FyItems;
                            }
                            else
                            {
                                var fyItem = fyTable.FyItems.FindOrCreate(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235086), false, true);
                                fyItem.MC = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235086);
                                fyItem.BH = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68564);
                                fla = fyItem.FyItems;
                            }
                            // Items are matched by name inside the group: if one named gcmc
                            // already exists it is left unchanged and gets no memento, so applying
                            // the same row twice adds it only once.
                            FyItem fyItemNew = fla?.FirstOrDefault(x => x.MC == gcmc);
                            if (fyItemNew == null && fla != null)
                            {
                                fyItemNew = fla.Add();
                                fyItemNew.MC = gcmc;
                                fyItemNew.JSBF = itemJSBF;
                                fyItemNew.JSS = jss;
                                fyItemNew.CExp = jss;
                                // The test reads the rate picked in the dialog. That rate is only
                                // assigned to the item further down, after ResetFl, using the
                                // same tolerance.
                                if (Math.Abs(fl) > 0.0000000001)
                                {
                                    // With a nonzero rate, JSS wraps the expression between two
                                    // fixed strings while CExp keeps the unwrapped form.
                                    fyItemNew.JSS = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(26466) + fyItemNew.CExp + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269236);
                                }
                                fyItemNew.BL = idx;
                                fyItemNew.Bz = jssbfs;
                                // Item properties are set from the active catalog's list and the
                                // view's current fee table type, not from the target catalog.
                                SetFyItemProp(fyItemNew, fyList, ZCBView.GetFyTableType());
                                fyItemNew.SetCalced(false, true);
                                fyTable.ResetFl(true);
                                if (Math.Abs(fl) > 0.0000000001)
                                {
                                    fyItemNew.FL = fl;
                                }
                                // The memento is taken after every property and the rate are set,
                                // so it records the finished item.
                                mtlist.Add(fyItemNew.GenerateMemento(MementoKind.Add));
                                needCalced = true;
                            }
                        }
                    }
                }
            }

            #endregion


        }

        /// <summary>
        /// Turns a range value into a set of catalogs for the current summary mode, marks each one
        /// not calculated, and appends their fee tables. In single-project mode there are three
        /// ranges: the active Fxgc only, every Fxgc under its Dwgc, or every Fxgc under its Dxgc.
        /// In unit mode there are two: the active Dwgc, or every Dwgc under its Dxgc. Any other
        /// range or mode adds nothing.
        /// </summary>
        [SuppressMessage("<Pending>", "S125:SonarQube.CodeSmell", Justification = "<挂起>")]
        private void CollectFyTables(GcCatalog catalog, string range, List<FyTable> fyTables, string templateName)
        {
            if (AppSetting.CurCalcHzFs == 工程汇总方式.单个工程)
            {
                var _fxgcs = new List<Fxgc>();
                if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173590))
                {
                    if (catalog is Fxgc fxgc)
                    {
                        _fxgcs.Add(fxgc);
                        fxgc.SetCalcState(false);
                        AddFxgcFyTables(_fxgcs, fyTables, templateName);

                    }
                }
                else
                {
                    if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688))
                    {
                        // The range starts from the Dwgc returned by ReversalParent, so sibling
                        // Fxgc catalogs are included as well as the active one.
                        catalog.ReversalParent<Dwgc>(false).ForEachCatalogs<Fxgc>(fxgc =>
                        {
                            _fxgcs.Add(fxgc);
                            fxgc.SetCalcState(false);
                        }, true, true);
                        AddFxgcFyTables(_fxgcs, fyTables, templateName);

                    }
                    else if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440))
                    {
                        catalog.ReversalParent<Dxgc>(false).ForEachCatalogs<Fxgc>(fxgc =>
                        {
                            _fxgcs.Add(fxgc);
                            fxgc.SetCalcState(false);
                        }, true, true);
                        AddFxgcFyTables(_fxgcs, fyTables, templateName);
                    }

                }
            }
            else if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                var _dwgcs = new List<Dwgc>();
                if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688))
                {
                    if (catalog is Dwgc dwgc)
                    {
                        _dwgcs.Add(dwgc);
                        dwgc.SetCalcState(false);
                        AddDwgcFyTables(_dwgcs, fyTables, templateName);
                    }
                }
                else if (range == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440))
                {
                    catalog.ReversalParent<Dxgc>(false).ForEachCatalogs<Dwgc>(dwgc =>
                    {
                        _dwgcs.Add(dwgc);
                        dwgc.SetCalcState(false);
                    }, true, true);
                    AddDwgcFyTables(_dwgcs, fyTables, templateName);
                }
            }

        }
        /// <summary>
        /// The template name chooses which fee table of each Fxgc is appended (Zlj, Zcbfwf or Qtfy)
        /// and which Bl key of the Qtf summary item is looked up and expanded. A template name
        /// outside the three adds no tables, so apply creates nothing for that row.
        /// </summary>
        private void AddFxgcFyTables(List<Fxgc> fxgcs, List<FyTable> fyTables, string templateName)
        {
            if (templateName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604))
            {
                fyTables.AddRange(fxgcs.Select(x => x.FyTables.Zlj()));
                foreach (var item in fxgcs)
                {
                    // A missing summary item is skipped; the tables are already added either way.
                    var priProject = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
                    if (priProject != null)
                    {
                        priProject.Expanded = true;
                    }
                }
            }
            else
            {
                if (templateName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976))
                {
                    fyTables.AddRange(fxgcs.Select(x => x.FyTables.Zcbfwf()));
                    foreach (var item in fxgcs)
                    {
                        var priProject = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
                        if (priProject != null)
                        {
                            (priProject as FyItem).Expanded = true;
                        }
                    }
                }
                else if (templateName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293562))
                {
                    fyTables.AddRange(fxgcs.Select(x => x.FyTables.Qtfy()));
                    foreach (var item in fxgcs)
                    {
                        var priProject = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254842));
                        if (priProject != null)
                        {
                            (priProject as FyItem).Expanded = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same mapping as AddFxgcFyTables, applied to Dwgc catalogs; the template names, accessors
        /// and Bl keys in both methods match one to one and need to be changed together.
        /// </summary>
        private void AddDwgcFyTables(List<Dwgc> dwgcs, List<FyTable> fyTables, string templateName)
        {
            if (templateName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604))
            {
                fyTables.AddRange(dwgcs.Select(x => x.FyTables.Zlj()));
                foreach (var item in dwgcs)
                {
                    var priProject = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
                    if (priProject != null)
                    {
                        priProject.Expanded = true;
                    }
                }
            }
            else
            {
                if (templateName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976))
                {
                    fyTables.AddRange(dwgcs.Select(x => x.FyTables.Zcbfwf()));
                    foreach (var item in dwgcs)
                    {
                        var priProject = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
                        if (priProject != null)
                        {
                            (priProject as FyItem).Expanded = true;
                        }
                    }
                }
                else if (templateName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293562))
                {
                    fyTables.AddRange(dwgcs.Select(x => x.FyTables.Qtfy()));
                    foreach (var item in dwgcs)
                    {
                        var priProject = item.FyTables.Qtf().FindZjxByBl(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254842));
                        if (priProject != null)
                        {
                            (priProject as FyItem).Expanded = true;
                        }
                    }
                }
            }
        }
    }
}
