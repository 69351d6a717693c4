/*
 * Applies a prepared material item, together with its child items, to the summary tree: it either
 * inserts the item as a new row or overwrites the selected row and replaces that row's children.
 * PerformAction first settles whether to add or modify. It then changes both the data list and the
 * tree nodes, and records mementos so the change can be undone. AddChildNodes rebuilds the tree
 * nodes beneath a row from its data children.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.装材汇总.Forms;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    public class 套装材 : ZchzViewAction
    {
        /// <summary>
        /// The item supplied by the caller, used as the source of the data; in the add case this
        /// object itself is inserted into the list.
        /// </summary>
        private ZpsClItem _targetZpsClItem;
        /// <summary>
        /// This field is overwritten once Undefine has been resolved, so later calls on the same
        /// action instance reuse that decision.
        /// </summary>
        private InvokeDataActionKind lastInvokeDateActionKind;

        public 套装材(装材汇总Form view, ZpsClItem item, InvokeDataActionKind kind)
            : base(view)
        {
            _targetZpsClItem = item;
            lastInvokeDateActionKind = kind;
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (CheckLastCatalog()) { return null; }
            // The choice rests on the selected row. If every one of BH, CLMC, CLDW and CLGG is
            // empty, the row is treated as blank and filled in (Modify); if any of them has text,
            // such as CLMC "x", a new row is added.
            if (lastInvokeDateActionKind == InvokeDataActionKind.Undefine)
            {
                if (SelectZpsClItem == null)
                    lastInvokeDateActionKind = InvokeDataActionKind.Add;
                else
                    lastInvokeDateActionKind = !string.IsNullOrEmpty(SelectZpsClItem.BH) || !string.IsNullOrEmpty(SelectZpsClItem.CLMC)
                        || !string.IsNullOrEmpty(SelectZpsClItem.CLDW) || !string.IsNullOrEmpty(SelectZpsClItem.CLGG) ? InvokeDataActionKind.Add : InvokeDataActionKind.Modify;
            }
            List<IMemento> list = new List<IMemento>();
            //add new item
            if (lastInvokeDateActionKind == InvokeDataActionKind.Add)
            {
                // GSJD, and WZFL when ZdWzfl is on, are set on the item and its direct children
                // only; deeper levels are left as they are.
                _targetZpsClItem.GSJD = workspace.GetGSJD((GcCatalog)workspace.ActiveCatalog);
                if (((装材汇总Form)View).ZdWzfl)
                    _targetZpsClItem.WZFL = GetWzfl();
                foreach (ZpsClItem subItem in _targetZpsClItem.ZpsClItems)
                {
                    subItem.GSJD = workspace.GetGSJD((GcCatalog)workspace.ActiveCatalog);
                    if (((装材汇总Form)View).ZdWzfl)
                        subItem.WZFL = GetWzfl();
                }
                TreeListNode selectedParentNode;
                TreeListNode parentNode;
                ZpsClList parentNodeObj;
                ZpsClItem parentItem;
                // If GetSelectObj returns false, nothing is inserted and the list stays empty, so
                // the method returns null and IsChange is not set.
                if (GetSelectObj(out selectedParentNode, out parentNode, out parentNodeObj, out parentItem))
                {
                    TreeListNode newTreeListNode = null;
                    // With a selected row, the item goes directly after parentItem in both the
                    // data list and the tree; otherwise it is appended at the end. A tree node is
                    // created only when CheckBandNode passes, but the data insert happens either
                    // way.
                    if (selectedParentNode != null)
                    {
                        //target item is band node
                        if (CheckBandNode(_targetZpsClItem))
                            newTreeListNode = (TreeListNode)OperatingTreeList.InsertObject(selectedParentNode, _targetZpsClItem, InsertNodePosition.inpAfter);
                        //insert item to data base
                        parentNodeObj.Insert(parentItem.IndexInList() + 1, _targetZpsClItem);
                    }
                    else
                    {
                        //target item is band node
                        if (CheckBandNode(_targetZpsClItem))
                            newTreeListNode = (TreeListNode)OperatingTreeList.AppendObject(parentNode, _targetZpsClItem);
                        //insert item to data base
                        parentNodeObj.Add(_targetZpsClItem);
                    }
                    _targetZpsClItem.SetCalcState(false);
                    list.Add(_targetZpsClItem.GenerateMemento(MementoKind.Add));
                    if (newTreeListNode != null)
                    {
                        _targetZpsClItem.Expanded = true;
                        AddChildNodes(OperatingTreeList, newTreeListNode, _targetZpsClItem);
                        this.FocuseThisNode(newTreeListNode);
                        this.FocuseThisList();
                    }
                    workspace.Calcer.CalcActiveCatalog(false);
                    OperatingTreeList.Refresh();
                }
            }
            else if (SelectZpsClItem != null)
            {
                // The memento is taken before the fields are assigned, so undo sees the old
                // values.
                list.Add(SelectZpsClItem.GenerateMemento(MementoKind.ChangedPropValue));
                SelectZpsClItem.BH = _targetZpsClItem.BH;
                SelectZpsClItem.CLMC = _targetZpsClItem.CLMC;
                SelectZpsClItem.CLGG = _targetZpsClItem.CLGG;
                SelectZpsClItem.CLDW = _targetZpsClItem.CLDW;
                SelectZpsClItem.DJ = _targetZpsClItem.DJ;
                SelectZpsClItem.DZ = _targetZpsClItem.DZ;
                SelectZpsClItem.SHL = _targetZpsClItem.SHL;
                // Each existing child gets a Delete memento before the list is cleared, walking
                // from the last child to the first.
                for (int i = SelectZpsClItem.ZpsClItems.Count - 1; i >= 0; i--)
                {
                    //store child items' data into data structure for undo
                    list.Add(SelectZpsClItem.ZpsClItems[i].GenerateMemento(MementoKind.Delete));
                }
                //clear the child items
                SelectZpsClItem.ZpsClItems.Clear();
                foreach (ZpsClItem subItem in _targetZpsClItem.ZpsClItems)
                {
                    // Copies are added rather than the source's own children, so the selected row
                    // never shares child objects with _targetZpsClItem.
                    ZpsClItem cloneZpsClItem = subItem.Copy(null) as ZpsClItem;
                    cloneZpsClItem.GSJD = workspace.GetGSJD((GcCatalog)workspace.ActiveCatalog);
                    if (((装材汇总Form)View).ZdWzfl)
                        cloneZpsClItem.WZFL = GetWzfl();
                    SelectZpsClItem.ZpsClItems.Add(cloneZpsClItem);
                    list.Add(cloneZpsClItem.GenerateMemento(MementoKind.Add));
                }
                // The focused node is assumed to be the selected row; its child nodes are rebuilt
                // from the new children.
                AddChildNodes(OperatingTreeList, OperatingTreeList.FocusedNode, SelectZpsClItem);
                workspace.Calcer.CalcActiveCatalog(false);
                OperatingTreeList.Refresh();
            }
            // The modify branch always records at least one memento. The result is null only when
            // nothing ran, as in a failed add or Modify with no selected row.
            if (list.Count > 0)
            {
                ((装材汇总Form)View).IsChange = true;
                return new ElementHistoryMementoGroup("套装材", list);
            }
            else
                return null;
        }

        public void AddChildNodes(cxTreeList tree, TreeListNode parentNode, ZpsClItem parentItem)
        {
            // Existing child nodes are cleared first, so calling this again does not duplicate
            // rows.
            parentNode.Nodes.Clear();
            foreach (ZpsClItem childItem in parentItem.ZpsClItems)
            {
                childItem.SetCalcState(false);
                TreeListNode childNode = (TreeListNode)tree.AppendObject(parentNode, childItem);
                // If AppendObject returns null, that child's subtree is skipped while its siblings
                // are still added.
                if (childNode != null)
                    this.AddChildNodes(tree, childNode, childItem);
            }
            // The expansion state comes from the data item, set after the children exist.
            parentNode.Expanded = parentItem.Expanded;
        }
    }
}
