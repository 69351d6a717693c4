/*
 * Deletes fee rows from the fee view's tree list and records undo mementos for them. If the
 * selection holds fee rows, the user confirms and the active project item is marked. Under the
 * JjCommon.IsShModel mode, rows linked to a related row are flagged with a delete type and marked
 * uncalculated instead of being removed, a monitor gathers the mementos, and the catalog is
 * recalculated. Otherwise the rows are removed directly or passed to the runner. With no fee row
 * selected, only the focused node (a fee or project row) is handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.UnitPriceFormation.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("综合单价删除")]
    public class 综合单价删除 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 综合单价删除(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }

        /// <summary>
		/// 工程量单价删除
		/// </summary>
        /// <param name="workspace"></param>
        /// <returns></returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckView();

            var fyTL = (cxTreeList) this.FyView.OperatingTreeList;

            try
            {
                // Only nodes with Level of zero or more are kept from the tree list's selection.
                List<TreeListNode> selectedFyTlNodes =
                    this.FyView.OperatingTreeList.Selection.Cast<TreeListNode>().Where(node => node.Level >= 0).ToList();

                // Nodes whose Tag is not a FyItem, such as project rows, are dropped, so a
                // selection of only project rows falls through to the focused-node branch below.
                List<Element> selectedElements = selectedFyTlNodes.Select(selectedNode => selectedNode.Tag as FyItem)
                                                      .Where(selectedFyItem => selectedFyItem != null)
                                                      .Cast<Element>()
                                                      .ToList();

                if (selectedElements.Any())
                {
                    if (!RaldaZa.Framework.Common.SysUtils.CxMsgYes("确认要删除选择的行项目？"))
                    {
                        return null;
                    }

                    // The confirmation has already been shown, so a missing active project
                    // silently cancels the delete.
                    var prj = (XmItem) this.FyView.GetActiveXmItem();
                    if (prj == null)
                    {
                        return null;
                    }

                    prj.DlqfRefreshed = true;
                    if (JjCommon.IsShModel)
                    {
                        // Setdlqf runs only when IsDlQf reports false, before any row is touched.
                        if (!prj.IsDlQf())
                        {
                            Setdlqf(workspace);
                        }

                        // Every MementoMonitorVistor.Notify call inside this using block is
                        // collected by the monitor, which is read again at the end of the block.
                        using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                        {
                            foreach (Element element in selectedElements)
                            {
                                var fyItem = element as FyItem;
                                if (fyItem == null)
                                {
                                    continue;
                                }

                                // A row with no related row is snapshotted and removed. A linked
                                // row stays in the model and only has its delete type set.
                                if (fyItem.RelationalFyItem == null)
                                {
                                    //1. 删除行
                                    MementoMonitorVistor.Notify(() => (element as FyItem)?.GenerateMemento(MementoKind.Delete));
                                    element.RemoveThis();
                                }
                                else
                                {
                                    //1. 记录关联行的变更
                                    element.ForEachElements<FyItem>(p =>
                                    {
                                        // Each FyItem reached from the element is snapshotted
                                        // before its delete type changes, so undo can restore the
                                        // previous property values.
                                        MementoMonitorVistor.Notify(() => p.GenerateMemento(MementoKind.ChangedPropValue));
                                    }, true, true, true);

                                    //2. 设置删除类型
                                    MultiDocumentHelper.SetFyItemDeleteType(element as FyItem);

                                    // Clearing the calculated flags makes the CalcActiveCatalog
                                    // call below recompute these rows.
                                    element.SetShTypeCalced(false, true);
                                    element.SetCalced(false, true);
                                }
                            }

                            //3. 重算
                            workspace.Calcer.CalcActiveCatalog(false);

                            //4. 刷新视图
                            workspace.RefushViews();

                            // Returning here skips the summary refresh and tree-node removal
                            // further down. Those run on this path only when nothing was recorded.
                            if (monitor.Count > 0)
                            {
                                return new ElementHistoryMementoGroup("工程量单价行删除", monitor);
                            }
                        }
                    }
                    else
                    {
                        // When IsDlQf is false, the rows are removed directly after Setdlqf and no
                        // memento is built. Otherwise the runner's PerformElementDelete handles
                        // them.
                        if (!prj.IsDlQf())
                        {
                            Setdlqf(workspace);
                            foreach (Element element in selectedElements)
                            {
                                element.RemoveThis();
                            }
                        }
                        else
                        {
                            ((IRuner) workspace.Runer).PerformElementDelete(selectedElements);
                        }
                    }

                    ////刷新 费用汇总
                    var svForm = this.FyView as 综合单价窗体;
                    if (svForm != null)
                    {
                        svForm.RefreshView(true);
                    }

                    // The tree nodes of all selected rows are removed, including linked rows that
                    // were only marked.
                    TreeListToolV3.FastSaftDeleteNodes(fyTL, selectedFyTlNodes, true);
                }
                else
                {
                    // No fee row was selected, so only the focused node is processed.
                    if (!RaldaZa.Framework.Common.SysUtils.CxMsgYes("确认要删除选择的行项目？"))
                    {
                        return null;
                    }

                    TreeListNode focusedNode = fyTL.FocusedNode;
                    focusedNode.Checked = true;

                    // Mementos are gathered by hand here rather than through a monitor, then
                    // handed to the runner as a single group.
                    var mementos = new List<IMemento>();
                    try
                    {
                        FyItem fyItem = focusedNode.Tag as FyItem;
                        XmItem xmItem = focusedNode.Tag as XmItem;

                        if (fyItem != null)
                        {
                            // This uses the same split as the selection path: a linked row under
                            // IsShModel is marked, and any other fee row is removed.
                            if (JjCommon.IsShModel && fyItem.RelationalFyItem != null)
                            {
                                fyItem.ForEachElements<FyItem>(p =>
                                {
                                    mementos.Add(p.GenerateMemento(MementoKind.ChangedPropValue));
                                }, true, true, true);

                                MultiDocumentHelper.SetFyItemDeleteType(fyItem);
                                fyItem.SetShTypeCalced(false, true);
                            }
                            else
                            {
                                mementos.Add(fyItem.GenerateMemento(MementoKind.Delete));
                                fyItem.RemoveThis();
                            }
                        }
                        else if (xmItem != null)
                        {
                            // Project rows can be deleted only through this focused-node path.
                            mementos.Add(xmItem.GenerateMemento(MementoKind.Delete));
                            xmItem.RemoveThis();
                        }
                    }
                    #region Exception handle
                    catch (Exception ex)
                    {
                        // The exception is rethrown as a plain Exception that carries only the
                        // message.
                        throw new Exception(ex.Message);
                    }
                    #endregion

                    // The group is registered through the runner only if at least one memento was
                    // taken.
                    if (mementos.Count > 0)
                    {
                        ((IRuner) workspace.Runer).PerformAction(
                            work => new ElementHistoryMementoGroup("工程量单价行删除", mementos), false);
                    }

                    // The node was checked above before DeleteSelectedNodes is called.
                    fyTL.DeleteSelectedNodes();
                    this.FyView.RefreshData();
                }
            }

            #region Exception handle
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            #endregion
            // Every path reaches this null return unless it returned earlier, for example through
            // the IsShModel path with recorded mementos.
            return null;
        }
    }
}
