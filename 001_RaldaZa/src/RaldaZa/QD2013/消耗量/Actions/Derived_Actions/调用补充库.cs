/*
 * Shows a supplementary-library dialog and, if it is confirmed with OK, adds the chosen
 * consumption items to the current list and its tree, then returns them as one undo group.
 * GetSelectObj supplies the insertion node, the target list and the selected item. The dialog's
 * ActionName picks append-only or insert-before placement. A shared monitor collects one Add
 * memento per item. The finally block always recalculates the active catalog, ends the unbound
 * load and restores focus.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    /// <summary>
    /// “调用补充库”命令。
    /// </summary>
    [Cmd("消耗量.调用补充库")]
    public class 调用补充库 : XhlViewAction
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="consumeCompositionsFrm">操作的界面对象指针。</param>
        public 调用补充库(ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {
        }

        /// <summary>
        /// 执行“调用补充库”命令。
        /// </summary>
        /// <param name="workspace">文档工作空间。</param>
        /// <returns>撤销回退历史备忘对象。</returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var addSupListFrm = new CallSupplementaryLibraryFrm())
            {
                addSupListFrm.Init();

                // 显示对话框。
                if (addSupListFrm.ShowDialog() != DialogResult.OK)
                {
                    // On cancel nothing has been touched, so no undo entry is produced and the
                    // tree load is never started.
                    return null;
                }

                // 关闭重绘。
                OperatingTreeList.BeginUnboundLoad();
                // This is declared outside the try so that the finally block can focus the last
                // node added. It stays null when nothing is added.
                TreeListNode focusedTreeListNode = null;
                try
                {
                    var insertTreeListNode = null as TreeListNode;
                    HLList hlz = null;
                    HLItem selectHlz = null;
                    // 创建备忘生成、操作监视器。
                    using (var monitor = new GenAndSetMementoMonitor())
                    {
                        // If no target can be resolved, no items are added, the finally block
                        // still runs, and the method falls through to return null.
                        if (GetSelectObj(out insertTreeListNode, out hlz, out selectHlz))
                        {
                            // In "子目" mode every item is appended to the end of both the list and
                            // the tree. Its price data is refreshed, its adjustment is applied for
                            // "建筑工程", and it is flagged as needing recalculation.
                            if (addSupListFrm.ActionName == "子目")
                            {
                                foreach (var xmxxXhlItem in addSupListFrm.HlItems)
                                {
                                    hlz.Add(xmxxXhlItem);
                                    hlz.GetDocument().GetHelpers().CljgHelper.UpdateHlItemXxj(xmxxXhlItem, null, false, false, 0d);
                                    WjtzHelper.PerformWjtzForCl(xmxxXhlItem, new string[] { "建筑工程" });
                                    xmxxXhlItem.SetCalced(false, true);
                                    focusedTreeListNode = OperatingTreeList.AppendObject(null, xmxxXhlItem) as TreeListNode;
                                    AddXHLZCNode(focusedTreeListNode, xmxxXhlItem, null);
                                    monitor.Add(xmxxXhlItem.GenerateMemento(MementoKind.Add, new string[0]));
                                    // In the Sh model the item's add type is recorded through the
                                    // same monitor, so that step is undone together with the add.
                                    if (JjCommon.IsShModel)
                                    {
                                        MultiDocumentHelper.SetItemAddType(xmxxXhlItem, monitor);
                                        xmxxXhlItem.SetShTypeCalced(false, true);
                                    }
                                }
                            } 
                            else if (addSupListFrm.ActionName == "主定额")
                            {
                                foreach (var xmxxXhlItem in addSupListFrm.HlItems)
                                {
                                    // In "主定额" mode items are appended when there is no insertion
                                    // node. Otherwise each one goes before the current anchor.
                                    if (insertTreeListNode == null)
                                    {
                                        focusedTreeListNode = OperatingTreeList.AppendObject(null, xmxxXhlItem) as TreeListNode;
                                        hlz.Add(xmxxXhlItem);
                                    }
                                    else
                                    {
                                        focusedTreeListNode = OperatingTreeList.InsertObject(insertTreeListNode, xmxxXhlItem, InsertNodePosition.inpBefore) as TreeListNode;
                                        // Each new node becomes the next anchor and, through
                                        // selectHlz, the next list index. With the selection at
                                        // index 3 and items A then B, A goes to index 3 and B goes
                                        // before A. The items therefore end up in reverse order,
                                        // and the tree and the list match.
                                        insertTreeListNode = focusedTreeListNode;
                                        hlz.Insert(selectHlz.IndexInList(), xmxxXhlItem);
                                    }
                                    selectHlz = xmxxXhlItem;
                                    monitor.Add(xmxxXhlItem.GenerateMemento(MementoKind.Add, new string[0]));
                                    AddXHLZCNode(focusedTreeListNode, xmxxXhlItem, null);
                                }
                            }
                            // When the monitor is empty, execution skips this return and reaches
                            // the final return null.
                            if (monitor.Count > 0)
                                return new ElementHistoryMementoGroup("调用补充库", monitor);
                        }
                    }
                }
                finally
                {
                    // 开启重绘。
                    workspace.Calcer.CalcActiveCatalog(false);
                    OperatingTreeList.EndUnboundLoad();
                    // Focus moves to the last node added, or is given null if no node was added.
                    this.FocuseThisNode(focusedTreeListNode);
                    this.FocuseThisList();
                }
            }

            return null;
        }
    }
}
