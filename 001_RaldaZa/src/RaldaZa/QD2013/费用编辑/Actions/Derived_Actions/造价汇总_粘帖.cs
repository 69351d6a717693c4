/*
 * Pastes fee items from the clipboard into the fee tree: after the focused row as its siblings, or
 * at the start of the table's top-level list when no row is focused. Each item is inserted into
 * the model, its properties are set and an Add memento is recorded. A matching tree node is then
 * created, and its children are appended to it recursively. After all insertions the catalog is
 * recalculated once, and the mementos are grouped into a single undoable entry.
 */
using RaldaZa.QD2013.Model;
using 费用编辑.Actions;
using 费用编辑.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_粘帖")]
    public class 造价汇总_粘帖 : FeeViewAction<IBaseFeeFormExpansion>
    {
        // 构造函数
        public 造价汇总_粘帖(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm) { }

        // 执行粘帖
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento hm;
            List<IMemento> undos = new List<IMemento>();
            int newIdx = 0;
            FyList newParent;

            CheckView();

            RaldaZa.UIControl.cxTreeList tl = (RaldaZa.UIControl.cxTreeList)FyView.OperatingTreeList;
            DevExpress.XtraTreeList.Nodes.TreeListNode selectedTreeNode = tl.FocusedNode;//选中焦点行，可能为空
            DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = null;
            FyItem parentItem = null;
            if (selectedTreeNode != null)
            {
                parentItem = (FyItem)selectedTreeNode.Tag;//有选中焦点时，父项取选中焦点行
                // The item goes right after the focused row: if the focused item sits at index 2,
                // pasted items start at 3.
                newIdx = parentItem.IndexInList() + 1;
                newParent = parentItem.OwnerAs<FyList>();//有选中焦点行时，新项粘帖在同级
                parentNode = selectedTreeNode.ParentNode;
            }
            else
            {
                //没有选中焦点行,有可能是空树，因此父项为null
                newParent = (FyList)(FyView.FyTable.FyItems);//没有选中焦点行时，新项粘帖在目录之下
            }

            IEnumerable<FyItem> items;
            items = ClipboardUtils.ReadFromClipboardAs<FyItem>();

            // A null read returns before any change or recalculation. An empty sequence skips the
            // loop but still recalculates and returns an empty group.
            if (items == null)
                return null;

            //对树型结构从后往前添加  
            for (int i = items.Count() - 1; i >= 0; i--)
            {
                FyItem item = items.ElementAt(i);//对同级从后往前添加  

                try
                {
                    newParent.Insert(newIdx, item);
                    SetFyItemProp((FyItem)item, newParent, FyView.GetFyTableType(), true, "", "");
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                undos.Add(item.GenerateMemento(MementoKind.Add));//listundo
                // parentNode is the focused node's parent, or null for top level, so the view
                // places the node where the model put the item.
                DevExpress.XtraTreeList.Nodes.TreeListNode node = (DevExpress.XtraTreeList.Nodes.TreeListNode)RaldaZa.UIControl.TreeListExtension.InsertObject(tl, newIdx, parentNode, item);//view中显示

                if (node != null)
                {
                    AppendChildNodes(tl, node, item);
                }
            }

            workspace.Calcer.CalcActiveCatalog(false);
            hm = new HistoryMementos.ElementHistoryMementoGroup(QDStrings.Aciton_PasteFyItem, undos);
            return hm;
        }

        // 在视图中添加子项并按原状态展开
        private void AppendChildNodes(RaldaZa.UIControl.cxTreeList tl, DevExpress.XtraTreeList.Nodes.TreeListNode node, FyItem item)
        {
            // Only view nodes are built here; the children already travel with the pasted item in
            // the model.
            foreach (FyItem child in item.FyItems)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode childNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)RaldaZa.UIControl.TreeListExtension.AppendObject(tl, node, child);
                if (childNode != null)
                {
                    AppendChildNodes(tl, childNode, child);
                }
            }

            // Expansion is applied after the children exist, restoring each item's saved expanded
            // state.
            if (item.Expanded)
            {
                node.Expanded = true;
            }
        }
    }

}
