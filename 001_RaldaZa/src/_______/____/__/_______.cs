/*
 * Deletes fee items from the measure unit-price tree after the user confirms, since the operation
 * is stated as not undoable. When the selection contains fee items, they are removed from the
 * model and every selected node is removed from the tree. When it contains none, only the focused
 * node's fee or project item is removed, and its deletion memento is passed to the workspace
 * runner.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.UnitPriceFormation.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 总价措施费扩展.综合单价.动作.共享;
using 总价措施费扩展.综合单价.接口;

namespace 总价措施费扩展.综合单价.动作
{
    [Cmd("措施综合单价.删除")]
    public class 综合单价删除 : CsZhDjViewAction<IZhDjFormExpansion>
    {
        public 综合单价删除(IZhDjFormExpansion baseForm) : base(baseForm)
        { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            base.CheckView();
            cxTreeList cxTreeList = (cxTreeList)base.View.OperatingTreeList;

            try
            {
                // The node list covers every selected row, but list2 keeps only rows whose Tag is
                // an FyItem. Selected rows holding other tags are therefore dropped from the tree
                // without being deleted as elements.
                List<TreeListNode> list = (from TreeListNode node in cxTreeList.Selection
                                           where node.Level >= 0
                                           select node).ToList<TreeListNode>();
                List<Element> list2 = (from selectedNode in (from node in list select node.Tag as FyItem)
                                       where selectedNode != null
                                       select selectedNode).Cast<Element>().ToList<Element>();
                if (list2.Any<Element>())
                {
                    //选中有项目
                    if (!SysUtils.CxMsgYes("温馨提示：", "该操作不可撤销，是否继续?", MessageBoxDefaultButton.Button1))
                    {
                        return null;
                    }
                    // The active fee item decides both the DlqfRefreshed flag and which delete
                    // path runs, and it need not be one of the selected items. With no active item
                    // the method stops before anything is deleted.
                    FyItem selectedFyItem = this.View.GetActiveFyItem();
                    if (selectedFyItem == null)
                    {
                        return null;
                    }
                    selectedFyItem.DlqfRefreshed = true;   //删除项目后费用发生变化
                    // When the active item is not under separate fee calculation,
                    // SetDlqfOnActiveItem runs first and each element then removes itself
                    // directly. Otherwise the whole list goes through the runner's
                    // PerformElementDelete in one call.
                    if (!selectedFyItem.IsDlQf())
                    {
                        this.SetDlqfOnActiveItem(workspace);
                        foreach (Element element in list2)
                        {
                            element.RemoveThis();
                        }
                    }
                    else
                    {
                        workspace.Runer.PerformElementDelete(list2);
                    }
                    // The view is refreshed only when it is the concrete 综合单价窗体 form; any other
                    // view implementation skips this step.
                    综合单价窗体 view = this.View as 综合单价窗体;
                    if (view != null)
                    {
                        view.RefreshView(true);
                    }
                    // The tree nodes are removed only after the model elements are gone, and this
                    // includes the selected rows that held no fee item.
                    TreeListToolV3.FastSaftDeleteNodes(cxTreeList, list, true);
                }
                else
                {
                    // 没有项目好删除时,只清空已选择列表中的的子节点
                    if (!SysUtils.CxMsgYes("温馨提示：", "该操作不可撤销，是否继续?", MessageBoxDefaultButton.Button1))
                    {
                        return null;
                    }
                    TreeListNode node = (TreeListNode)cxTreeList.FocusedNode;
                    if (node == null)
                    {
                        return null;
                    }
                    // The focused node is checked just before its item is removed and the node
                    // itself is deleted from the tree.
                    node.Checked = true;

                    List<IMemento> list3 = new List<IMemento>();
                    try
                    {
                        FyItem selectedFyItem2 = node.Tag as FyItem;
                        XmItem selectedXmItem = node.Tag as XmItem;

                        // FyItem is tested before XmItem. If the Tag is neither, nothing is
                        // removed from the model, yet the node is still deleted from the tree
                        // below.
                        if (selectedFyItem2 != null)
                        {
                            list3.Add(selectedFyItem2.GenerateMemento(MementoKind.Delete, new string[0]));
                            selectedFyItem2.RemoveThis();
                        }
                        else if (selectedXmItem != null)//如果取到项目，保存
                        {
                            list3.Add(selectedXmItem.GenerateMemento(MementoKind.Delete, new string[0]));
                            selectedXmItem.RemoveThis();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    // A 移除费用 memento group is sent to the runner only when an item was actually
                    // removed.
                    if (list3.Count > 0)
                    {
                        workspace.Runer.PerformAction((IDocumentWorkspace work) => new ElementHistoryMementoGroup("移除费用", list3), false);
                    }
                    
                    TreeListToolV3.FastSaftDeleteNodes(cxTreeList, new List<TreeListNode> { node }, true);
                    base.View.RefreshData();
                    // This branch gives the caller no history memento, the same as the fee-item
                    // branch, which reaches the final return null.
                    return null;
                }
            }
            catch (Exception ex2)
            {
                throw new Exception(ex2.Message);
            }
            return null;
        }


    }
}
