/*
 * Adds a numbered child fee item to the tree and returns an undo record for it. The new item goes
 * under the focused node's parent, or under the focused node itself when that node is at the top
 * level. The action works on the view's operating tree list and does nothing when no fee item is
 * focused.
 */
using System.Collections.Generic;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace 总承包服务费.Actions.Derived_Actions
{
    [Cmd("总承包服务费增加子项")]
    public class 增加子项: ZcbfwfViewAction<IBaseZcbfwfFormExpansion>
    {
        private readonly IBaseZcbfwfFormExpansion _view;
        public 增加子项(IBaseZcbfwfFormExpansion zcbView) : base(zcbView)
        {
            _view = zcbView;
        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            cxTreeList tree = (cxTreeList)this.ZCBView.OperatingTreeList;
            // Each path that adds nothing returns null, so no history entry is recorded.
            if (tree.FocusedNode != null)
            {
                if (tree.FocusedNode.Tag is FyItem)
                {
                    List<IMemento> mementoList = new List<IMemento>();
                    CheckView();
                    FyItem itemBefore;
                    // With a parent, the new item becomes a sibling of the focused item; without
                    // one, it becomes a child of the focused item.
                    if (tree.FocusedNode.ParentNode != null)
                    {
                        itemBefore = tree.FocusedNode.ParentNode.Tag as FyItem;
                    }
                    else
                    {
                        itemBefore = tree.FocusedNode.Tag as FyItem;
                    }

                    if (itemBefore != null)
                    {
                        FyItem itemNew = itemBefore.FyItems.Add();

                        // Both parts are one-based positions. For example, a parent at index 2 and
                        // a new item at index 0 give "3.1".
                        itemNew.BH = (itemNew.ParentAsFyItem().IndexInList() + 1).ToString() + "." + (itemNew.IndexInList() + 1);

                        // The Add memento goes into the returned group so the insertion can be
                        // undone.
                        mementoList.Add(itemNew.GenerateMemento(MementoKind.Add, new string[0]));

                        // The node is added under the tree node of the parent that received the item.
                        TreeListNode nodeNew = (tree.FocusedNode.ParentNode ?? tree.FocusedNode).Nodes.Add(itemNew);
                        tree.ExpandAll();
                        ZCBView.RefreshData();
                        tree.FocusedNode.Selected = false;
                        nodeNew.Selected = true;

                        // Focus moves to the last top-level node, not to the new node, so only the
                        // selection marks the new item.
                        tree.FocusedNode = (TreeListNode)tree.Nodes.LastNode;
                        return new ElementHistoryMementoGroup("",mementoList);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
