/*
 * For each selected tree node that holds a FyItem, builds a fresh copy (plus copies of its direct
 * children) and links it as the item's RelationalFyItem. The copy either replaces the previously
 * linked copy in place or is appended to the relational catalog list for the item's fee type.
 * Every created copy yields an Add memento, and all of them are pushed as one history group. After
 * that, the selected nodes are deleted and the relational catalog is recalculated with
 * JjCommon.IsShModel flipped. An exception inside one node is logged and the loop continues with
 * the next node.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using System;
using 费用编辑.Forms;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;

namespace 费用编辑.Actions.Derived_Actions
{
    [Cmd("费用.审定转送审")]
    public class 审定转送审 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 审定转送审(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }


        /// <summary>
        /// Returns null on every path; undo history is recorded through workspace.Runer instead.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckView();
            // When the confirmation call returns false, nothing is changed.
            if (!SysUtils.CxMsgYes("您确定要把送审项目转入审定中吗？", "提示", MessageBoxDefaultButton.Button1))
                return null;
            cxTreeList tlView = FyView.OperatingTreeList as cxTreeList;
            try
            {
                var mementos = new List<IMemento>();

                foreach (TreeListNode node in tlView.Selection)
                {

                    try
                    {
                        var jgItem = node.Tag as FyItem;
                        if (jgItem == null)
                            continue;
                        // Both values are captured before RelationalFyItem is overwritten below,
                        // because relationalId is what locates the old copy to replace.
                        var hasRelational = jgItem.RelationalFyItem != null;

                        long? relationalId = jgItem.RelationalFyItem?.Ident;

                        // Unlinked nested items are skipped; they get copies only through a
                        // processed parent's child loop below.
                        if (!hasRelational && jgItem.ParentAsFyItem() != null)
                            continue;

                        jgItem.Calced = false;

                        var zy = jgItem.Clone2<FyItem>();
                        // Cleared so that zy's FyItems ends up holding only the fresh child copies
                        // added in the loop below.
                        zy.FyItems.Clear();
                        jgItem.RelationalFyItem = zy;

                        if (hasRelational)
                            ReplaceRelationalItem(jgItem, relationalId);
                        else
                            AddToRelationalCatalog(jgItem);

                        zy.Type = ShType.None;
                        // The new id is set after the copy is placed in its list;
                        // jgItem.RelationalId mirrors it so both sides stay linked.
                        zy.Ident = Identifier.GuidToLongId();
                        jgItem.RelationalId = zy.Ident;
                        zy.SetCalced(false, true);
                        mementos.Add(zy.GenerateMemento(MementoKind.Add, new string[0]));

                        jgItem.ShDel = false;
                        jgItem.IsShItem = false;
                        jgItem.Type = ShType.None;

                        // Only direct children of jgItem are copied; each copy gets its own new id
                        // and is linked back to its source child.
                        jgItem.FyItems.ForEach(child =>
                        {
                            var childCopy = child.Clone2<FyItem>();
                            childCopy.Ident = Identifier.GuidToLongId();
                            child.RelationalFyItem = childCopy;
                            child.RelationalId = childCopy.Ident;
                            childCopy.Type = ShType.None;
                            zy.FyItems.Add(childCopy);
                            child.SetCalced(false, true);
                            mementos.Add(childCopy.GenerateMemento(MementoKind.Add, new string[0]));
                        });

                        // Clears ShDel and Type on every ancestor up to the root, not just the
                        // immediate parent.
                        ResetParentShState(jgItem);

                        //设置计算状态
                        jgItem.SetShTypeCalced(false, true);
                        jgItem.SetCalced(false, true);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.LogError(ex);
                        LogHelper.LogError("在处理送审到审定操作中，程序遇到异常。");
                    }
                }

                // With no processed items, no history entry is created.
                if (mementos.Count > 0)
                    workspace.Runer.PerformAction(work => new ElementHistoryMementoGroup("审定转送审", mementos), false);

                tlView.DeleteSelectedNodes();

                // The flag is inverted only around the catalog calculation and restored right
                // after; for example, if it was false, the calculation runs with true and it
                // returns to false.
                JjCommon.IsShModel = !JjCommon.IsShModel;

                workspace.Calcer.CalcElement(workspace.Document.RelationalCatalog, true);
                JjCommon.IsShModel = !JjCommon.IsShModel;
                FyView.RefreshData();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return null;
        }

        private void ResetParentShState(FyItem jgItem)
        {
            var parent = jgItem.ParentAsFyItem();
            if (parent != null)
            {
                parent.ShDel = false;
                parent.Type = ShType.None;
                ResetParentShState(parent);
            }
        }

        /// <summary>
        /// Needs both an enclosing Dwgc and FyTable plus a catalog; if any is missing, the new copy
        /// is placed in no list.
        /// </summary>
        private void AddToRelationalCatalog(FyItem jgItem)
        {
            var dq = jgItem.ReversalParent<Dwgc>(false);
            var lb = jgItem.ReversalParent<FyTable>(false);
            if (lb == null || dq == null)
                return;
            var catalog = dq.RelationalCatalog;
            if (catalog == null)
                return;
            var items = catalog.GetFyItems(lb.FyType);
            if (items != null)
                items.Add(jgItem.RelationalFyItem);
        }

        private void ReplaceRelationalItem(FyItem jgItem, long? relationalId)
        {
            // Top-level case: the new copy is inserted at jgItem's own index, then the old copy is
            // removed. For example, with both at index 2, the insert pushes the old copy to 3
            // before RemoveThis drops it.
            if (jgItem.ParentAsFyItem() == null)
            {
                var dq = jgItem.ReversalParent<Dwgc>(false);
                var lb = jgItem.ReversalParent<FyTable>(false);
                if (lb != null)
                {
                    var yuanshi = dq?.RelationalCatalog?.GetFyItems(lb.FyType).
                        Find(p => p.Ident == relationalId);

                    dq?.RelationalCatalog?.GetFyItems(lb.FyType)?.Insert(jgItem.IndexInList(),
                        jgItem.RelationalFyItem);
                    if (yuanshi != null)
                        yuanshi.RemoveThis();
                }
            }
            else if (jgItem.RelationalFyItem != null)
            {
                // Nested case: searches the children of the parent's linked copy for the old copy,
                // inserts the new one at jgItem's index in that list and removes the old one;
                // break stops iterating the list just modified.
                var parent = jgItem.ParentAsFyItem().RelationalFyItem;
                foreach (var f in parent.FyItems)
                {
                    if (f.Ident == relationalId)
                    {
                        f.ParentAsFyItem()?.FyItems.Insert(jgItem.IndexInList(), jgItem.RelationalFyItem);
                        f.RemoveThis();
                        break;
                    }
                }
            }
        }

    }
}
