/*
 * Adds one day-work machinery row to the operating tree list and returns the undo entries for it.
 * When the document's IsQdjj check is true, FindGroup looks for a top-level item named "机械". If
 * none exists, AddGroup creates one, and the new row is appended under that group. Otherwise the
 * row goes straight into the root XmList. Each created item contributes an Add memento, and these
 * are wrapped in one ElementHistoryMementoGroup after the active catalog is recalculated.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 增加计日工机械
    /// </summary>
    [Cmd("工程量.增加计日工机械")]
    public class 增加计日工机械New : NewFbfxViewAction
    {
        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="billQuantityForm"></param>
        public 增加计日工机械New(BillQuantityForm billQuantityForm)
                : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Without a workspace or document, nothing is added and null is returned instead of a
            // history group.
            if (workspace == null || workspace.Document == null)
            {
                return null;
            }

            var memento = new List<IMemento>();
            cxTreeListPlus treeList = (cxTreeListPlus)View.OperatingTreeList;

            // This choice decides whether the machinery row must sit under a group node or at the
            // root.
            if (((GcCatalog)workspace.Document).IsQdjj())
            {
                // Only existing groups are reused, so repeated runs do not create a second "机械"
                // group.
                TreeListNode xmNode = FindGroup(treeList);
                if (xmNode == null)
                {
                    // The group's memento is added before the child's, so the returned group
                    // records the parent's creation first.
                    xmNode = AddGroup(treeList, XmList);
                    if (xmNode != null)
                    {
                        XmItem group = xmNode.DataAs<XmItem>();
                        if (group != null)
                        {
                            memento.Add(group.GenerateMemento(MementoKind.Add, new string[0]));
                        }
                    }
                }
                // A null here means AddGroup had no tree list or XmList to work with.
                if (xmNode == null)
                {
                    return null;
                }

                XmItem xm = xmNode.DataAs<XmItem>();
                // The child is stored in the group's own XmItems collection and attached under the
                // group's node, not the root.
                TreeListNode xmNew = Add(treeList, xm.XmItems, xmNode);
                if (xmNew == null)
                {
                    return null;
                }
                XmItem xmItem = xmNew.DataAs<XmItem>();
                xmItem.SetCalcState(false);
                if (xmItem != null)
                {
                    memento.Add(xmItem.GenerateMemento(MementoKind.Add, new string[0]));
                }
                View.CalcActiveCatalog(false);
            }
            else
            {
                // No parent node is passed, so the row becomes a top-level node.
                TreeListNode xmNew = Add(treeList, XmList, null);
                if (xmNew == null)
                {
                    return null;
                }
                XmItem xmItem = xmNew.DataAs<XmItem>();
                xmItem.SetCalcState(false);
                if (xmItem != null)
                {
                    memento.Add(xmItem.GenerateMemento(MementoKind.Add, new string[0]));
                }
                View.CalcActiveCatalog(false);
            }
            // The memento list can hold two entries (a new group and its row) or one (the row
            // only).
            return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("增加计日工机械", memento);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="xmList"></param>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        private TreeListNode Add(cxTreeListPlus treeList, XmList xmList, TreeListNode parentNode = null)
        {
            // If either argument is null, no item is created and null is returned.
            if (treeList != null && xmList != null)
            {
                // The item is added to the list first and only then attached to the tree, so the
                // tree node wraps the stored item.
                XmItem xmItem = xmList.Add();
                xmItem.Name = "机械名称";
                xmItem.SL = 1;
                xmItem.GCLB = "";
                xmItem.Tag = "机械";

                // Only for this province are the category fields copied from the active catalog.
                // One HLItem is also added, with unit "台班" and IsJj set true.
                if (AppSetting.CurProvince == "贵州省")
                {
                    xmItem.GCLB = ((GcCatalog)View.ActiveCatalog).GetXmLb();
                    xmItem.QfLb = ((GcCatalog)View.ActiveCatalog).GetXmLb();
                    xmItem.Name = "机械名称";
                    HLItem yhx = xmItem.HLItems.Add();
                    yhx.MC = "机械";
                    yhx.BH = "机械名称";
                    yhx.YBH = "机械名称";
                    yhx.LB = "机械";
                    yhx.DW = "台班";
                    yhx.IsJj = true;
                }
                return treeList.AppendObjectPlus(parentNode, xmItem);
            }
            return null;
        }

        /// <summary>
        /// The group is created at the root with quantity 1, and its ZJFS is taken from GetCurZJFS.
        /// </summary>
        private TreeListNode AddGroup(cxTreeListPlus treeList, XmList xmList)
        {
            if (treeList != null && xmList != null)
            {
                XmItem xmItem = xmList.Add();
                xmItem.Name = "机械";
                xmItem.SL = 1;
                xmItem.ZJFS = GetCurZJFS();
                return treeList.AppendObjectPlus(null, xmItem);
            }
            return null;
        }

        private TreeListNode FindGroup(cxTreeListPlus treeList)
        {
            if (treeList != null)
            {
                XmItem xm;

                // Only top-level nodes are scanned, and the first whose item Name equals "机械"
                // exactly is returned.
                foreach (TreeListNode node in treeList.Nodes)
                {
                    xm = node.DataAs<XmItem>();
                    if (xm != null && xm.Name == "机械")
                    {
                        return node;
                    }
                }
            }
            return null;
        }
    }
}
