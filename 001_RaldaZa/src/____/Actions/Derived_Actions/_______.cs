/*
 * Deletes the fee items selected in the fee view's tree once the user confirms. The selected nodes
 * are mapped to their FyItem tags. In the IsShModel case, an item that has a RelationalFyItem is
 * kept but marked with a delete type, with change mementos taken for it and its descendants; every
 * other item is removed with a delete memento. One monitor gathers these mementos into a single
 * undo group. Otherwise the workspace runner does the deletion and the tree nodes are removed
 * here.
 */
using RaldaZa.QD2013;
using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using 费用编辑.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.Framework.Common;

namespace 费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_删除")]
    public class 造价汇总_删除 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 造价汇总_删除(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        { }

        /// <summary>
        /// The result is null unless the IsShModel path records at least one memento.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
                CheckView();
                if (SysUtils.CxMsgYes("删除后数据将无法恢复，您确定要执行删除操作吗？", "请确认", MessageBoxDefaultButton.Button1))//问是否确认删除
                {
                    cxTreeList tree1 = (cxTreeList)this.FyView.OperatingTreeList;
                    try
                    {
                        // Nodes whose Tag is not an FyItem are dropped in the next step, so this
                        // list can be longer than selectedElements.
                        var selectedFyItems = tree1.Selection.Cast<TreeListNode>().Where(node => node.Level >= 0).ToList();
                        var selectedElements = selectedFyItems.Select(selectedNode => selectedNode.Tag as FyItem).Where(selectedFyItem => selectedFyItem != null).Cast<Element>().ToList();

                        if (selectedElements.Any())
                        {
                            if (JjCommon.IsShModel)
                            {
                                // Mementos passed to MementoMonitorVistor.Notify inside this block
                                // are collected by monitor, which becomes the undo group returned
                                // below.
                                using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                                {
                                    foreach (Element element in selectedElements)
                                    {
                                        if (!(element is FyItem))
                                        {
                                            continue;
                                        }

                                        // An item with a RelationalFyItem is not removed. Its own
                                        // and its descendants' property values are saved first, so
                                        // undo can restore them after the delete type is set.
                                        if ((element as FyItem).RelationalFyItem != null)
                                        {
                                            //设置游离项
                                            element.ForEachElements<FyItem>(p =>
                                            {
                                                MementoMonitorVistor.Notify(() => p.GenerateMemento(MementoKind.ChangedPropValue));
                                            }, true, true, true);

                                            MultiDocumentHelper.SetFyItemDeleteType(element as FyItem);
                                            element.SetShTypeCalced(false, true);
                                        }
                                        else
                                        {
                                            // The memento is taken before RemoveThis, while the
                                            // item is still in place.
                                            MementoMonitorVistor.Notify(() =>
                                            {
                                                FyItem fyItem = element as FyItem;
                                                if (fyItem == null)
                                                {
                                                    return null;
                                                }
                                                return fyItem.GenerateMemento(MementoKind.Delete);
                                            });
                                            (element as FyItem).RemoveThis();
                                        }
                                    }

                                    workspace.RefreshActiveExpansionView(false);
                                    // If nothing was recorded, no undo entry is returned.
                                    if (monitor.Count > 0)
                                    {
                                        return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("费用项删除", monitor);
                                    }
                                }
                                // This return skips the DeleteNode loop, so on this path the tree
                                // shows the change only through the refresh above.
                                return null;
                            }
                            else
                            {
                                workspace.Runer.PerformElementDelete(selectedElements);
                            }

                            // Every selected node is removed, including any whose Tag was not an
                            // FyItem.
                            foreach (TreeListNode node in selectedFyItems)
                            {
                                tree1.DeleteNode(node);
                            }
                        }
                    }
                    catch (Exception Throw)
                    {
                        throw Throw;
                    }
                    // The runner path returns no memento of its own.
                    return null;
                }
                return null;
        }
    }
}
