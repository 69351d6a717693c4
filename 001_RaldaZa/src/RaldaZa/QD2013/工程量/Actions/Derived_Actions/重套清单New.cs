/*
 * Two undoable commands that re-apply listing data to bill items chosen in a 重套窗体 dialog. 重套清单New
 * fetches full listing data using the item's code (through QdBmUtils.GetYbh) and copies it into
 * the item. The item keeps its own code and unit, and its name when configured or when the copied
 * name is empty. Its 项目特征 and 工作内容 lists are rebuilt. 重套清单编码New matches listing data by name and
 * unit under the parent catalog and replaces only the code. Each command recalculates the active
 * catalog, refreshes the tree and views, and returns a memento group, or null when cancelled or
 * nothing qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.基础单价;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.Common;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 重套清单等操作
    /// </summary>
    [Cmd("工程量.重套清单")]
    public class 重套清单New:NewFbfxViewAction
    {
     
        public 重套清单New(BillQuantityForm billQuantityForm):base(billQuantityForm)
        {
           
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Always returns true, and the caller ignores the result; the list passed in collects
            // every memento so one undo reverts the whole batch.
            Func<XmItem, ListingData, List<IMemento>, bool> func = (xm, data, memoList) =>
            {
                // Taken before Data2QdItem overwrites the item, so undo restores every copied
                // property, including BH, MC and DW.
                memoList.Add(xm.GenerateMemento(MementoKind.ChangedPropValue));
                
                // Data2QdItem overwrites these three, so they are saved first and written back
                // below.
                var temp_bh = xm.BH;
                var temp_mc = xm.MC;
                var temp_dw = xm.DW;

                //先暂时留下换过来的清单编码、名称和单位
                DataConvertUtils.Data2QdItem(data, xm);
                // The listing's name wins only when NotUpdateMc is off and the copied name is
                // non-empty; otherwise the previous name is put back.
                if (AppSetting.GclSetting.NotUpdateMc || string.IsNullOrEmpty(xm.MC))
                {
                    xm.MC = temp_mc;
                }
                // Code and unit are always restored, so only the other fields copied from the
                // listing data take effect.
                xm.DW = temp_dw;
                xm.BH = temp_bh;

          
                #region 更新项目特征
                memoList.Add(xm.XmTz.GenerateMemento(MementoKind.ChangedPropValue));
                xm.XmTz.Text = string.Empty;

                // One Delete memento per existing feature item is recorded before Clear, so undo
                // can bring them back.
                for (var i = xm.XmTz.XmTzItems.Count - 1; i >= 0; i--)
                {
                    memoList.Add(xm.XmTz.XmTzItems[i].GenerateMemento(MementoKind.Delete));
                }
                xm.XmTz.XmTzItems.Clear();
                foreach (var xmtz in data.Xmtz)
                {
                    // New feature items carry only the name from the listing data; their Add
                    // mementos are taken after insertion.
                    var xmtzItem = new XmTzItem { MC = xmtz.MC };
                    xm.XmTz.XmTzItems.Add(xmtzItem);
                    memoList.Add(xmtzItem.GenerateMemento(MementoKind.Add));
                }
                #endregion

                #region 更新工作内容
                // Delete mementos are taken in reverse index order before clearing, so undo brings
                // back the old entries.
                for (var i = xm.GZNRS.GzNrItems.Count - 1; i >= 0; i--)
                {
                    memoList.Add(xm.GZNRS.GzNrItems[i].GenerateMemento(MementoKind.Delete));
                }
                xm.GZNRS.GzNrItems.Clear();
                foreach (GznrData sItem in data.GZNRS)
                {
                    GzNrItem item = new GzNrItem { MC = sItem.MC };
                    xm.GZNRS.GzNrItems.Add(item);
                    memoList.Add(item.GenerateMemento(MementoKind.Add));
                }
                #endregion

                // A sequence number is assigned only when the item has none (0), so existing
                // numbers are kept.
                if (xm.GetQdXh() == 0) xm.NewQdXh();

                return true;
            };


            // The dialog is disposed in the finally block on every path, including cancel and
            // exceptions.
            var form = new 重套窗体();
            try
            {
                form.Init(workspace, Commands.重置单价);
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    // Only XmItem elements passing IsQdx are processed; any other selected
                    // elements are ignored.
                    var arr = form.SelectElements.OfType<XmItem>().Where(x => x.IsQdx()).ToList();
                    #region 重置清单
                    if (arr.Count > 0)
                    {
                        var memoList = new List<IMemento>();

                        var listingForm = new ListingNavigationManager(workspace.Document.GcInfo.Listing);
                        foreach (var xm in arr)
                        {
                            // Items whose code yields no listing data are left untouched and are
                            // not marked for recalculation.
                            var data = listingForm.GetFullQd(QdBmUtils.GetYbh(xm.BH));
                            if (data != null)
                            {
                                func(xm, data, memoList);
                                // Items are only flagged here; the single CalcActiveCatalog call
                                // after the loop does the recalculation.
                                xm.SetCalcState(false);
                            }
                        }
                        CalcActiveCatalog(false);

                        OperatingTreeList.Refresh();
                        View.OnFocusedNodeChanged();
                        View.RefreshActiveExpansionView(true);
                        // Returned even when no item matched, in which case the group holds no
                        // mementos.
                        return new ElementHistoryMementoGroup(Commands.重置单价, memoList);
                    }
                    #endregion
                }
                // Reached when the dialog is not confirmed with OK or no 清单 item was selected.
                return null;
            }
            finally
            {
                form?.Dispose();
            }
        }

    }


    /// <summary>
    /// 重置清单编码
    /// </summary>
    [Cmd("工程量.重置清单编码")]
    public class 重套清单编码New:NewFbfxViewAction
    {
     
        public 重套清单编码New(BillQuantityForm billQuantityForm):base(billQuantityForm)
        {
           
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var form = new 重套窗体();
            try
            {
                form.Init(workspace, Commands.重置清单编码);
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    var ret_arr = form.SelectElements.OfType<XmItem>().Where(x => x.IsQdx()).ToList();
                    if (ret_arr.Count > 0)
                    {
                        // The monitor collects mementos added inside this block and is disposed
                        // after the history group is built from it.
                        using (var group = new GenAndSetMementoMonitor())
                        {
                            GcCatalog parentCatalog = null;
                            var listingForm = new ListingNavigationManager(workspace.Document.GcInfo.Listing);
                            foreach (var xm in ret_arr)
                            {
                                // Items are skipped silently when they have no code, no GcCatalog
                                // ancestor, or no listing match.
                                if (string.IsNullOrEmpty(xm.BH))
                                {
                                    continue;
                                }
                                parentCatalog = xm.ReversalParent<GcCatalog>(false);
                                if (parentCatalog == null)
                                {
                                    continue;
                                }
                                // Lookup is by the item's current name and unit, scoped by the
                                // parent catalog's ReversalRation(true) result.
                                var temp = listingForm.GetListingDataByMcAndDw(xm.MC, xm.DW, parentCatalog.ReversalRation(true));
                                if (temp == null)
                                {
                                    continue;
                                }
                                // The memento is taken before BH changes so undo restores the old
                                // code.
                                group.Add(xm.GenerateMemento(MementoKind.ChangedPropValue));
                                xm.BH = temp.BH;
                                // Unlike the first command, a new sequence number is always
                                // assigned here, because the code changed.
                                xm.NewQdXh();
                                xm.SetCalcState(false);
                            }
                            CalcActiveCatalog(false);

                            OperatingTreeList.Refresh();
                            View.OnFocusedNodeChanged();
                            View.RefreshActiveExpansionView(true);
                            return new ElementHistoryMementoGroup(Commands.重置清单编码, group);
                        }
                    }
                }
                return null;
            }
            finally
            {
                form?.Dispose();
            }
        }
    }
}
