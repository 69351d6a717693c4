/*
 * Adds a labor row to the quantity tree and records it for undo. PerformAction first checks the
 * workspace and its document, then branches on IsQdjj. In that mode it finds or creates a
 * top-level group row named "人" and appends the new item beneath it. Otherwise it appends the item
 * at the tree root. Each created item is captured as an Add memento, the active catalog is
 * recalculated, and the mementos are returned as one history group.
 */
#pragma warning disable 1591
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    using RaldaZa.QD2013.BillQuantity;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.UIControl;
    using DevExpress.XtraTreeList.Nodes;
    using System.Collections.Generic;
    [Cmd("工程量.增加计日工人工")]
    public class 增加计日工人工New : NewFbfxViewAction
    {
        public 增加计日工人工New(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }
        /// <summary>
        /// Returns null when there is no workspace or document, so no history entry is recorded.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (workspace == null)
            {
                return null;
            }
            if (workspace.Document == null)
            {
                return null;
            }
            List<IMemento> mementos = new List<IMemento>();
            XmList viewXmList = View.XmList;
            cxTreeListPlus treeList = (cxTreeListPlus)View.OperatingTreeList;
            // The cast assumes the document is a GcCatalog; any other document type throws
            // InvalidCastException here.
            if (((GcCatalog)workspace.Document).IsQdjj())
            {
                // An existing group is reused, so repeated runs add more children under one "人"
                // row instead of creating another group each time.
                TreeListNode groupNode = FindLaborGroupNode(treeList);
                if (groupNode == null)
                {
                    groupNode = AddLaborGroupItem(treeList, XmList);
                    if (groupNode != null)
                    {
                        XmItem groupItem = groupNode.DataAs<XmItem>();
                        if (groupItem != null)
                        {
                            // The group's memento is added before the child's, so within the
                            // history group the group's creation precedes the child's.
                            mementos.Add((IMemento)groupItem.GenerateMemento(MementoKind.Add, new string[0]));
                        }
                    }
                }
                if (groupNode != null)
                {
                    XmItem parentItem = groupNode.DataAs<XmItem>();
                    // The child goes into the group item's own XmItems collection and under
                    // groupNode in the tree, which keeps the data model and the tree nesting in
                    // step.
                    TreeListNode childNode = AddDayworkLaborItem(treeList, parentItem.XmItems, groupNode);
                    if (childNode != null)
                    {
                        XmItem childItem = childNode.DataAs<XmItem>();
                        childItem.SetCalcState(false);
                        if (childItem != null)
                        {
                            mementos.Add((IMemento)childItem.GenerateMemento(MementoKind.Add, new string[0]));
                        }
                        // The active catalog is recalculated only when a child was actually
                        // appended.
                        View.CalcActiveCatalog(false);
                    }
                }
            }
            else
            {
                TreeListNode newNode = AddDayworkLaborItem(treeList, XmList, null);
                if (newNode != null)
                {
                    XmItem newItem = newNode.DataAs<XmItem>();
                    newItem.SetCalcState(false);
                    if (newItem != null)
                    {
                        mementos.Add((IMemento)newItem.GenerateMemento(MementoKind.Add, new string[0]));
                    }
                    View.CalcActiveCatalog(false);
                }
            }
            // When nothing was added, the method returns null rather than an empty history group.
            if (mementos.Count <= 0)
            {
                return null;
            }
            return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("增加计日工人工", mementos);
        }
        /// <summary>
        /// Creates the item in xmList, fills its default fields, and appends it to the tree under
        /// parentNode, or at the root when parentNode is null. Nothing is added when either
        /// treeList or xmList is null.
        /// </summary>
        private TreeListNode AddDayworkLaborItem(RaldaZa.UIControl.cxTreeListPlus treeList, XmList xmList, TreeListNode parentNode = null)
        {
            if (treeList == null)
            {
                return null;
            }
            if (xmList == null)
            {
                return null;
            }
            XmItem tempv = xmList.Add();
            tempv.Name = "计日工";
            tempv.SL = 1.0;
            tempv.GCLB = "";
            tempv.Tag = "人";
            // For this province setting, the category fields come from the active catalog, the
            // name is replaced, and one HLItem marked IsJj is attached.
            if (AppSetting.CurProvince == "ccb20c")
            {
                tempv.GCLB = this.View.ActiveCatalog.GetXmLb();
                tempv.QfLb = this.View.ActiveCatalog.GetXmLb();
                tempv.Name = "计日工人工";
                HLItem cl = tempv.HLItems.Add();
                cl.MC = "工日";
                cl.BH = "A8-1-4";
                cl.YBH = "A8-1-4";
                cl.LB = "人";
                cl.DW = "人";
                cl.IsJj = true;
            }
            // The item is already in xmList at this point, whatever AppendObjectPlus returns.
            return (TreeListNode)treeList.AppendObjectPlus(parentNode, tempv);
        }
        /// <summary>
        /// Creates the "人" group item at the tree root, with its ZJFS taken from GetCurZJFS.
        /// </summary>
        private TreeListNode AddLaborGroupItem(RaldaZa.UIControl.cxTreeListPlus treeList, XmList xmList)
        {
            if (treeList == null)
            {
                return null;
            }
            if (xmList == null)
            {
                return null;
            }
            XmItem tempv = xmList.Add();
            tempv.Name = "人";
            tempv.SL = 1.0;
            tempv.ZJFS = this.GetCurZJFS();
            return (TreeListNode)treeList.AppendObjectPlus(null, tempv);
        }
        /// <summary>
        /// Scans only the top-level nodes and returns the first one whose item is named "人". Nodes
        /// without an XmItem are skipped, and null is returned when nothing matches.
        /// </summary>
        private TreeListNode FindLaborGroupNode(RaldaZa.UIControl.cxTreeListPlus treeList)
        {
            if (treeList == null)
            {
                return null;
            }
            foreach (TreeListNode node in treeList.Nodes)
            {
                XmItem item = node.DataAs<XmItem>();
                if (item == null)
                {
                    continue;
                }
                if (item.Name == "人")
                {
                    return node;
                }
            }
            return null;
        }
    }
}
#pragma warning restore 1591
