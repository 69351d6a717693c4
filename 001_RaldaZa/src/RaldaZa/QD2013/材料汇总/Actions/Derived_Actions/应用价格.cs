/*
 * Applies a price picked in the main tree list to the first selected material summary item and to
 * every linked record in its HLRecList, with undo support. PerformAction checks the selections,
 * asks the user to confirm, and calls IsApplyForbidden to stop on province, category or lock
 * rules. It then scales the picked price by a unit conversion factor and writes it to the item and
 * each linked record. Before any price is changed, a memento is recorded, and the results are
 * grouped into one undoable step. The tree and price view are refreshed on every exit path.
 */
namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    using RaldaZa.Framework.Common;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.工具类.ClHz;
    using RaldaZa.QD2013.QDCommon;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    [Cmd("材料汇总.应用价格")]
    public class 应用价格 : ClhzViewAction
    {
        public 应用价格(MaterialSummaryYgForm YyDjForm) : base(YyDjForm)
        {
        }

        /// <summary>
        /// Returns true, after showing the user why, when the price may not be applied; a null item
        /// counts as allowed. The province XJ has its own LB "Z" and "C" rules based on linked
        /// HlItem flags, and other provinces block every "Z" item. The locked-price check runs for
        /// every province once the category checks pass.
        /// </summary>
        private bool IsApplyForbidden(ClHzItem selectedClItem)
        {
            if (selectedClItem == null)
            {
                return false;
            }
            if (AppSetting.CurProvince == Province.XJ.ToString())
            {
                if (selectedClItem.LB == "Z" && selectedClItem.HLRecList.Exists(x => x.HlItem.HasChild()))
                {
                    SysUtils.ShowCxMsg("此省份禁止使用此功能", "精灵提示！");
                    return true;
                }
                if (selectedClItem.LB == "C" && selectedClItem.HLRecList.Exists(x => x.HlItem.IsTop) && selectedClItem.HLRecList.Exists(x => x.HlItem.HasChild()))
                {
                    SysUtils.ShowCxMsg("此材料关联的工料机下都是内插类型的材料，不支持调整保留价！", "精灵提示！");
                    return true;
                }
            }
            else
            {
                if (selectedClItem.LB == "Z")
                {
                    SysUtils.ShowCxMsg("人材机汇总中主材不能设置保留价！", "精灵提示！");
                    return true;
                }
                if (selectedClItem.LB == "C" && selectedClItem.HLRecList.Exists(x => x.HlItem.IsTop))
                {
                    SysUtils.ShowCxMsg("保留价格模式，选择的材料为价格定价的材料，此类材料禁止应用保留价！", "精灵提示！");
                    return true;
                }
            }
            if (selectedClItem.IsLockDj)
            {
                MessageBox.Show("当前材料已锁定价格，不能应用价格！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the rounding precision for derived unit prices: the project's "材料汇总"/"Hldj"
        /// accuracy when the new-precision setting is on, otherwise the default WsHldj rule.
        /// </summary>
        private static int GetHldjAccuracy()
        {
            return AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy("材料汇总", "Hldj", GcDefaultSetting.DefWsRule.WsHldj) : GcDefaultSetting.DefWsRule.WsHldj;
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            try
            {
                using (GenAndSetMementoMonitor mementoMonitor = new GenAndSetMementoMonitor())
                {
                    TreeListMultiSelection selection = View.tlMain.Selection;
                    // Both the summary selection and a tree node are required, because the item to
                    // change and the price source come from each of them.
                    if (this.SelectedList.Count == 0 || selection.Count == 0)
                    {
                        SysUtils.ShowCxMsg(string.Format("当前选择了{0}行，请先在左侧树形导航单击需要应用的价格！", selection.Count), "精灵提示！");
                        return null;
                    }
                    // Both counts are positive once past the check above, so this is a
                    // confirmation prompt, and declining it cancels without changes.
                    if (((this.SelectedList.Count > 0) && (selection.Count > 0)) && !SysUtils.CxMsgYes(string.Format("当前选择了{0}行，非精灵专用报表行，将不能统一调整保留价！是否按照当前选择行进行保留价的统一调整？", selection.Count), "精灵提示！", MessageBoxDefaultButton.Button1))
                    {
                        return null;
                    }
                    ClHzItem selectedClItem = this.SelectedList[0];
                    if (this.IsApplyForbidden(selectedClItem))
                    {
                        return null;
                    }
                    // The price source is the first selected tree node's Tag, so only one price is
                    // applied even when several rows are selected.
                    XXJMaterialData tag = selection[0].Tag as XXJMaterialData;
                    double num2;
                    // num2 converts the tag's unit price into the item's unit. For example, a
                    // source price of 5 with a factor of 1000 gives 5000.
                    if (!UnitConversionConfig.GetValue(selectedClItem.DW, tag.DW, out num2))
                    {
                        SysUtils.ShowCxMsg("保留价格模式下单位不一致是不允许应用保留价格！", "精灵提示！");
                        return null;
                    }
                    double dJ = 0.0;
                    bool isTaxInclude = false;
                    // A floating price is chosen in a dialog and leaves isTaxInclude false, so it
                    // takes the SHDJ branch below. Cancelling the dialog aborts before any memento
                    // is recorded.
                    if (tag.FDJ != "" && tag.FDJ != null)
                    {
                        using (Form form = new 浮动价窗体(tag))
                        {
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                return null;
                            }
                            dJ = ((浮动价窗体)form).DJ * num2;
                        }
                    }
                    else
                    {
                        // In yb mode the tag's SQDJ is the base price, and in jy mode its SHDJ is.
                        // Any other mode leaves dJ at 0.0 and takes the SHDJ branch.
                        switch (workspace.Document.PayTaxMode)
                        {
                            case GcPayTaxMode.yb:
                                dJ = tag.SQDJ * num2;
                                isTaxInclude = true;
                                break;

                            case GcPayTaxMode.jy:
                                dJ = tag.SHDJ * num2;
                                isTaxInclude = false;
                                break;
                        }
                    }
                    // The memento is generated before any property changes so undo can restore the
                    // prior values.
                    mementoMonitor.Add(selectedClItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                    selectedClItem.XXJ = dJ;
                    selectedClItem.DJ = dJ;
                    selectedClItem.CLINFOBH = tag.CLINFOBH;
                    // The other price is derived with ZZSL as a percentage. With dJ 100 and ZZSL
                    // 13, SHDJ becomes 113; in the other branch, 113 gives SQDJ 100. When ZZSL is
                    // 0, the other price is left unchanged.
                    if (isTaxInclude)
                    {
                        selectedClItem.SQDJ = dJ;
                        if (selectedClItem.ZZSL != 0.0)
                        {
                            selectedClItem.SHDJ = AppSetting.IgnoreRound ? (dJ * (1.0 + (selectedClItem.ZZSL / 100.0))) : GcMath.Round(dJ * (1.0 + (selectedClItem.ZZSL / 100.0)), GetHldjAccuracy());
                        }
                    }
                    else
                    {
                        selectedClItem.SHDJ = dJ;
                        if (selectedClItem.ZZSL != 0.0)
                        {
                            selectedClItem.SQDJ = AppSetting.IgnoreRound ? (dJ / (1.0 + (selectedClItem.ZZSL / 100.0))) : GcMath.Round(dJ / (1.0 + (selectedClItem.ZZSL / 100.0)), GetHldjAccuracy());
                        }
                    }
                    // Each linked record gets the same price and the same derivation, and each one
                    // is snapshotted first so a single undo reverts them together.
                    if (selectedClItem.HLRecList.Count > 0)
                    {
                        foreach (HLRec rec in selectedClItem.HLRecList)
                        {
                            mementoMonitor.Add(rec.HlItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                            rec.HlItem.DJ = dJ;
                            rec.HlItem.XXJ = dJ;
                            if (isTaxInclude)
                            {
                                rec.HlItem.SQDJ = dJ;
                                if (rec.HlItem.ZZSL != 0.0)
                                {
                                    rec.HlItem.SHDJ = AppSetting.IgnoreRound ? (dJ * (1.0 + (rec.HlItem.ZZSL / 100.0))) : GcMath.Round(dJ * (1.0 + (rec.HlItem.ZZSL / 100.0)), GetHldjAccuracy());
                                }
                            }
                            else
                            {
                                rec.HlItem.SHDJ = dJ;
                                if (rec.HlItem.ZZSL != 0.0)
                                {
                                    rec.HlItem.SQDJ = AppSetting.IgnoreRound ? (dJ / (1.0 + (rec.HlItem.ZZSL / 100.0))) : GcMath.Round(dJ / (1.0 + (rec.HlItem.ZZSL / 100.0)), GetHldjAccuracy());
                                }
                            }
                        }
                    }
                    // All recorded changes are returned as one history group, and null is returned
                    // when nothing was recorded.
                    if (mementoMonitor.Count > 0)
                    {
                        return new ElementHistoryMementoGroup("应用保留价", mementoMonitor);
                    }
                }
            }
            finally
            {
                // The refresh runs in finally, so the view updates even after an early return or
                // an exception.
                base.OperatingTreeList.Refresh();
                base.View.RefreshJgInfo();
            }
            return null;
        }
    }
}
