/*
 * Overwrites each selected fee item that has a related FyItem with that item's values and
 * children, and clears its review flags. PerformAction asks for confirmation and copies the
 * fields. It then replaces the children, resets related entries in each descendant's table through
 * RestoreRelatedItems, and clears flags up the parent chain through ResetParentItems. All changes
 * record mementos into one shared list, which is submitted as a single group after the loop.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using 费用编辑.Forms;
using RaldaZa.Framework.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace 费用编辑.Actions.Derived_Actions
{
    [Cmd("费用.送审转审定")]
    public class 送审转审定 : FeeViewAction<费用编辑.Forms.IBaseFeeFormExpansion>
    {
        public 送审转审定(费用编辑.Forms.IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckView();
            // Declining returns null before anything is read or changed.
            if (!SysUtils.CxMsgYes("确定要溯源吗?", "询问", System.Windows.Forms.MessageBoxDefaultButton.Button1)) return null;
            cxTreeList lbView = (cxTreeList)(this.FyView as IBaseFeeFormExpansion).OperatingTreeList;
            var list = new List<IMemento>();
            // Each node has its own try block, so a failure is logged and the loop moves on.
            // Mementos already added for the failing node stay in the list.
            foreach (TreeListNode node in lbView.Selection)
            {
                try
                {
                    FyItem fy = node.Tag as FyItem;
                    // Nodes without a FyItem tag, or items with no related FyItem, are skipped
                    // untouched.
                    if (fy == null) continue;
                    FyItem parentFy = fy.RelationalFyItem as FyItem;
                    if (parentFy == null) continue;
                    fy.Calced = false;
                    // Taken before the copy below, so the memento holds the values that are about
                    // to be overwritten.
                    list.Add(fy.GenerateMemento(MementoKind.ChangedPropValue));
                    fy.BH = parentFy.BH;
                    fy.JS = parentFy.JS;
                    fy.JSS = parentFy.JSS;
                    fy.FL = parentFy.FL;
                    fy.HJ = parentFy.HJ;
                    fy.MC = parentFy.MC;
                    fy.DW = parentFy.DW;
                    fy.DJ = parentFy.DJ;
                    fy.SL = parentFy.SL;
                    fy.ShDel = false;
                    fy.IsShItem = false;
                    fy.Type = ShType.None;
                    fy.RelationalFyItem = parentFy;
                    // Declared null first so the lambda can call itself. It walks children from
                    // the last index to the first, so removals don't shift entries not yet
                    // visited. For each child it recurses into that child's children, then records
                    // a Delete memento and removes the child.
                    Action<FyItem> action = null;
                    action = fyItem =>
                    {
                        for (int i = fyItem.FyItems.Count - 1; i >= 0; i--)
                        {
                            for (int j = fyItem.FyItems[i].FyItems.Count - 1; j >= 0; j--)
                            {
                                action(fyItem.FyItems[i].FyItems[j]);
                            }
                            list.Add(fyItem.FyItems[i].GenerateMemento(MementoKind.Delete));
                            fyItem.FyItems[i].RemoveThis();
                        }
                    };
                    action(fy);
                    parentFy.FyItems.ForEachElements(p =>
                    {
                        fy.FyItems.Add(p);
                        list.Add(p.GenerateMemento(MementoKind.Add));
                    }, false);
                    // Passed to RestoreRelatedItems for every FyItem under fy. If it is null,
                    // those calls return at once.
                    var sDgc = fy.ReversalParent<Dwgc>(false);
                    fy.ForEachElements<FyItem>(fp =>
                    {
                        RestoreRelatedItems(sDgc, fp, list);
                    }, true, true, true);
                    ResetParentItems(fy, list);
                    fy.SetShTypeCalced(false, true);
                    fy.SetCalced(false, true);
                }
                catch (Exception e)
                {
                    LogHelper.LogError(e);
                    LogHelper.LogError("生成工程复审操作报错!");
                }
            }
            // If every selected node was skipped the list is empty and nothing is submitted.
            // Otherwise mementos from all nodes go into one group.
            if (list.Count > 0)
                workspace.Runer.PerformAction((work) =>
                {
                    return new ElementHistoryMementoGroup("追溯", list);
                }, false);
            lbView.DeleteSelectedNodes();
            FyView.RefreshData();
            return null;
        }

        /// <summary>
        /// Picks a catalog table from fp.BL, upper-cased so that "c", for example, matches "C" and
        /// selects Zcbfwf. It then resets every item there that has a related item. A letter
        /// outside B, C, E, F and L changes nothing.
        /// </summary>
        private static void RestoreRelatedItems(Dwgc sDgc, FyItem fp, List<IMemento> list)
        {
            if (sDgc == null) return;
            // Unlike the copy in PerformAction, only JS, JSS, FL, DJ, SL and HJ are restored,
            // while BH, MC and DW are kept. Mementos for the item's elements are recorded before
            // the assignments.
            var action = new System.Action<FyItem>(fyItem =>
            {
                FyItem relation = fyItem.RelationalFyItem as FyItem;
                if (relation == null) return;
                fyItem.ForEachElements<FyItem>(p =>
                {
                    if (list != null)
                        list.Add(p.GenerateMemento(MementoKind.ChangedPropValue));
                }, true, true, true);
                fyItem.JS = relation.JS;
                fyItem.JSS = relation.JSS;
                fyItem.FL = relation.FL;
                fyItem.DJ = relation.DJ;
                fyItem.SL = relation.SL;
                fyItem.HJ = relation.HJ;
                fyItem.ShDel = false;
                fyItem.IsShItem = false;
                fyItem.Type = ShType.None;
            });
            GcCatalog g = sDgc as GcCatalog;
            var a = fp.BL.ToUpper();
            if (a == "B")
            {
                g.FyTables.Zlj().FyItems.ForEachFyItems(p => { action(p); }, true);
            }
            else if (a == "C")
            {
                g.FyTables.Zcbfwf().FyItems.ForEachFyItems(p => { action(p); }, true);
            }
            else if (a == "E")
            {
                g.FyTables.Spxcqz().FyItems.ForEachFyItems(p => { action(p); }, true);
            }
            else if (a == "F")
            {
                g.FyTables.Zygczgj().FyItems.ForEachFyItems(p => { action(p); }, true);
            }
            else if (a == "L")
            {
                // For L, project items are reset instead of fee items, taking DJ, SL and HJ from
                // their related XmItem.
                g.LxItems.ForEachElements<XmItem>(i =>
                {
                    XmItem relation = i.RelationalItem as XmItem;
                    if (relation == null) return;
                    if (list != null)
                        list.Add(i.GenerateMemento(MementoKind.ChangedPropValue));
                    i.ShDel = false;
                    i.IsShItem = false;
                    i.Type = ShType.None;
                    i.DJ = relation.DJ;
                    i.SL = relation.SL;
                    i.HJ = relation.HJ;
                }, true);
            }
        }

        /// <summary>
        /// Recurses upward until ParentAsFyItem returns null. Each ancestor gets a memento before
        /// ShDel and Type are cleared, and its IsShItem is left as it is.
        /// </summary>
        private void ResetParentItems(FyItem ell, List<IMemento> list)
        {
            if (ell.ParentAsFyItem() != null)
            {
                list.Add(ell.ParentAsFyItem().GenerateMemento(MementoKind.ChangedPropValue));
                ell.ParentAsFyItem().ShDel = false;
                ell.ParentAsFyItem().Type = ShType.None;
                ResetParentItems(ell.ParentAsFyItem(), list);
            }
        }
    }
}
