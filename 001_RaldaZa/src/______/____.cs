/*
 * Copies a price from the first selected row of the view's tree list onto the first item of the
 * workspace's summary list, and then onto each entry in that item's HLRecList. PerformAction first
 * runs the guard checks, which are a confirmation prompt and CheckClHz. It then converts the row's
 * price into the item's unit and picks which price field to take. For each object it changes, it
 * captures a memento before writing, so the returned group can undo the whole change. Every exit
 * path, including early returns and exceptions, refreshes the workspace view.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;

namespace 材料汇总扩展
{
    [Cmd("材料汇总.应用价格")]
    public class 应用价格 : ClhzViewAction<IBaseClhzFormExpansion>
    {
        /// <summary>
        /// These three constants are compared only inside CheckClHz: the first against
        /// AppSetting.CurProvince, and the other two against the item's LB.
        /// </summary>
        private const string 指定省份 = "指定省份";
        private const string 类别甲 = "类别甲";
        private const string 类别乙 = "类别乙";

        /// <summary>
        /// The Selection of this view's tlMain tree list supplies the row that the price is read
        /// from.
        /// </summary>
        private ClHzFrm _view;

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            try
            {
                // The monitor collects one memento for each modified object, and it becomes the
                // undo group returned at the end.
                using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                {
                    var selection = _view.tlMain.Selection;
                    var selectItems = workspace.ClhzList;

                    if (selectItems.Count == 0 || selection.Count == 0)
                    {
                        SysUtils.ShowCxMsg("没有选中行！", "提示");
                        return null;
                    }

                    // This asks a yes/no question before any change. Answering no returns null
                    // with nothing modified.
                    if (selectItems.Count > 0 && selection.Count > 0)
                    {
                        if (SysUtils.CxMsgYes(string.Format("系统暂不支持同时【保存当前窗体位置】及【保存终设置面域】,是否优先保存【当前窗体位置】"), "提示", MessageBoxDefaultButton.Button1) == false)
                        {
                            return null;
                        }
                    }

                    // Only the first summary item and the first selected row are used, even when
                    // more are selected.
                    RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem hzItem = selectItems[0];
                    // CheckClHz returns true when the item must not be priced, and it has already
                    // shown its own message, so the action just stops.
                    if (CheckClHz(hzItem)) return null;

                    XXJMaterialData _item = selection[0].Tag as XXJMaterialData;

                    double rate;
                    // The rate multiplies the source price into the summary item's unit. For
                    // example, a source price of 50 with a rate of 1000 gives 50000. If no
                    // conversion exists between the two DW values, the action aborts.
                    if (!UnitConversionConfig.GetValue(hzItem.DW, _item.DW, out rate))
                    {
                        SysUtils.ShowCxMsg("单位冲突，无法进行单位转换！", "提示");
                        return null;
                    }

                    double lockData = 0;
                    bool bhs = false;

                    // A non-empty FDJ means the price comes from the dialog rather than from the
                    // row's fields. Cancelling the dialog aborts with nothing changed.
                    if (_item.FDJ != "" && _item.FDJ != null)
                    {
                        using (浮动价窗体 frm = new 浮动价窗体(_item))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                lockData = frm.DJ * rate;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    else
                    {
                        // The pay-tax mode chooses the source field. yb takes SQDJ and sets bhs,
                        // and jy takes SHDJ. For any other mode, lockData stays 0 and bhs stays
                        // false.
                        switch (workspace.Document.PayTaxMode)
                        {
                            case GcPayTaxMode.yb:
                                lockData = _item.SQDJ*rate;
                                bhs = true;
                                break;
                            case GcPayTaxMode.jy:
                                lockData = _item.SHDJ*rate;
                                bhs = false;
                                break;
                        }
                    }


                    // The memento must be generated before the properties below are assigned, so
                    // that undo restores the values that existed before the change.
                    monitor.Add(hzItem.GenerateMemento(MementoKind.ChangedPropValue));
                    hzItem.XXJ = lockData;
                    hzItem.DJ = lockData;
                    hzItem.CLINFOBH = _item.CLINFOBH;

                    // The chosen price is written into the field it came from. The other field is
                    // derived by multiplying or dividing by (1 + ZZSL/100). When ZZSL is 0, the
                    // derived field keeps its old value.
                    if (bhs)
                    {
                        hzItem.SQDJ = lockData;
                        if (hzItem.ZZSL != 0)
                        {
                            // With IgnoreRound the product is kept unrounded. Otherwise
                            // GcMath.Round uses the digit count that 使用新精度保留 selects: either the
                            // accuracy helper's value for the price element, or WsHldj from the
                            // default rule directly.
                            hzItem.SHDJ = AppSetting.IgnoreRound
                                ? lockData*(1 + hzItem.ZZSL/100)
                                : GcMath.Round( lockData*(1 + hzItem.ZZSL/100),
                                    AppSetting.使用新精度保留
                                    ? ProjectCalcAccuracyHelper.GetElementAccuracy(
                                        GcAccuracyNames.GetGlobalAccuracyName(GcAccuracyNames.DJ),
                                        GcAccuracyNames.Price, "",
                                        ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsHldj)
                                    : ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsHldj);
                        }
                    }
                    else
                    {
                        // This branch also covers the floating-price path, because bhs is still
                        // false there, so the dialog price is stored as SHDJ and SQDJ is derived
                        // by division.
                        hzItem.SHDJ = lockData;
                        if (hzItem.ZZSL != 0)
                        {
                            hzItem.SQDJ = AppSetting.IgnoreRound
                                ? lockData/(1 + hzItem.ZZSL/100)
                                : GcMath.Round(lockData/(1 + hzItem.ZZSL/100),
                                    AppSetting.使用新精度保留
                                    ? ProjectCalcAccuracyHelper.GetElementAccuracy(
                                        GcAccuracyNames.GetGlobalAccuracyName(GcAccuracyNames.DJ),
                                        GcAccuracyNames.Price, "",
                                        ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsHldj)
                                    : ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsHldj);
                        }
                    }

                    // Each linked HlItem gets the same lockData and its own memento. Its derived
                    // field uses its own ZZSL, so linked entries can end up with different derived
                    // prices.
                    if (hzItem.HLRecList.Count > 0)
                    {
                        foreach (var item in hzItem.HLRecList)
                        {
                            monitor.Add(item.HlItem.GenerateMemento(MementoKind.ChangedPropValue));

                            item.HlItem.DJ = lockData;
                            item.HlItem.XXJ = lockData;

                            if (bhs)
                            {
                                item.HlItem.SQDJ = lockData;

                                if (item.HlItem.ZZSL != 0)
                                {
                                    item.HlItem.SHDJ = AppSetting.IgnoreRound
                                        ? lockData*(1 + item.HlItem.ZZSL/100)
                                        : GcMath.Round(lockData*(1 + item.HlItem.ZZSL/100),
                                            AppSetting.使用新精度保留
                                            ? ProjectCalcAccuracyHelper.GetElementAccuracy(
                                                GcAccuracyNames.GetGlobalAccuracyName(GcAccuracyNames.DJ),
                                                GcAccuracyNames.Price, "",
                                                ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsHldj)
                                            : ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsHldj);
                                }
                            }
                            else
                            {
                                item.HlItem.SHDJ = lockData;

                                if (item.HlItem.ZZSL != 0)
                                {
                                    item.HlItem.SQDJ = AppSetting.IgnoreRound
                                        ? lockData/(1 + item.HlItem.ZZSL/100)
                                        : GcMath.Round(lockData/(1 + item.HlItem.ZZSL/100),
                                            AppSetting.使用新精度保留
                                            ? ProjectCalcAccuracyHelper.GetElementAccuracy(
                                                GcAccuracyNames.GetGlobalAccuracyName(GcAccuracyNames.DJ),
                                                GcAccuracyNames.Price, "",
                                                ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsHldj)
                                            : ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsHldj);
                                }
                            }
                        }
                    }

                    // A memento group is returned only when the monitor holds entries. Otherwise
                    // the method falls through to return null.
                    if (monitor.Count > 0)
                    {
                        return new ElementHistoryMementoGroup("应用市场价", monitor);
                    }
                }
            }
            finally
            {
                // This runs on every exit, including the early returns above, so the view is
                // refreshed even when nothing changed.
                workspace.RefreshView(false);
            }

            return null;
        }


        /// <summary>
        /// CheckClHz returns true to block the action, after showing a message, and false to allow
        /// it. A null item is allowed. The category rules depend on whether CurProvince equals
        /// 指定省份. With that province, 类别甲 is blocked only when some entry HasChild. 类别乙 is blocked
        /// when one entry IsTop and one entry HasChild, and these need not be the same entry. With
        /// any other province, 类别甲 is always blocked, and 类别乙 is blocked as soon as any entry
        /// IsTop.
        /// </summary>
        private bool CheckClHz(RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem clHzItem)
        {
            if (clHzItem!=null)
            {
                if (AppSetting.CurProvince == 指定省份)
                {
                    if (clHzItem.LB == 类别甲 && clHzItem.HLRecList.Exists(x => x.HlItem.HasChild()))
                    {
                        SysUtils.ShowCxMsg("当前材料不允许应用价格！", "提示");
                        return true;
                    }

                    if (clHzItem.LB == 类别乙
                        && clHzItem.HLRecList.Exists(x => x.HlItem.IsTop)
                        && clHzItem.HLRecList.Exists(x => x.HlItem.HasChild()))
                    {
                        SysUtils.ShowCxMsg("当前材料不允许应用价格！", "提示");
                        return true;
                    }
                }
                else
                {
                    if (clHzItem.LB == 类别甲)
                    {
                        SysUtils.ShowCxMsg("当前材料不允许应用价格！", "提示");
                        return true;
                    }

                    if (clHzItem.LB == 类别乙 && clHzItem.HLRecList.Exists(x => x.HlItem.IsTop))
                    {
                        SysUtils.ShowCxMsg("当前材料不允许应用价格！", "提示");
                        return true;
                    }
                }

                // The lock check runs only after the category rules pass, so a blocked category
                // reports its own message instead. IsLockDj blocks the action under every province
                // setting.
                if (clHzItem.IsLockDj)
                {
                    MessageBox.Show("主材被锁定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
            }

            return false;
        }
    }
}
