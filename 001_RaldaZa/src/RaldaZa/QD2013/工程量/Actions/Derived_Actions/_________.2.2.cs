/*
 * Moves entries of the current XmList into the other list of the active Fxgc, choosing them by
 * testing each entry's GetYbh() with QdClassifyHelper.IsCsXmByBm, and records the move as one
 * undoable group. ListAutoClassify picks a helper by XmListType. The helper appends clones to the
 * target list and Add mementos to a shared list. ListAutoClassify then removes the originals from
 * OperatingTreeList and the model, logs Delete mementos and recalculates.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using System;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.清单自动分类按编号")]
    public class 清单自动分类按编号 : FbfxViewAction
    {
        public 清单自动分类按编号(BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            return ListAutoClassify(workspace);
        }

        /// <summary>
        /// 根据清单项编号自动分类.
        /// </summary>
        public IHistoryMemento ListAutoClassify(IDocumentWorkspace workspace)
        {
            // Nothing changes and no history is recorded unless the active catalog is an Fxgc and
            // XmList is set.
            Fxgc curFxgc = workspace.ActiveCatalog as Fxgc;
            if (curFxgc == null || XmList == null) return null;

            List<IMemento> forward = new List<IMemento>();//向前记录
            List<IMemento> backward = new List<IMemento>();//向后记录

            List<XmItem> deleitems;
            // When the shown list is Cs, entries failing the test go to XmItems; otherwise entries
            // passing it go to CsItems.
            if (XmListType == XmListType.Cs)
                deleitems = GetXmDeleItems(workspace, curFxgc, forward);
            else
                deleitems = GetCsDeleItems(curFxgc, forward);

            try
            {
                OperatingTreeList.BeginUnboundLoad();
                foreach (XmItem deleItem in deleitems)
                {
                    TreeListNodes nodes = OperatingTreeList.Nodes;
                    // Only top-level nodes are scanned; i steps back after a delete so the node
                    // shifting into slot i is still checked.
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].Tag == deleItem)
                        {
                            OperatingTreeList.DeleteNodePlus(nodes[i]);
                            i--;
                        }
                    }
                    // The Delete memento is taken before RemoveThis, while the item is still in
                    // its list.
                    backward.Add(deleItem.GenerateMemento(MementoKind.Delete));
                    deleItem.RemoveThis();
                }
            }
            finally
            {
                // Placed in finally so the tree leaves batch-load mode even if a delete throws.
                OperatingTreeList.EndUnboundLoad();
            }
            // Deletes go ahead of adds: moving A and B gives [Delete A, Delete B, Add A', Add B'].
            forward.InsertRange(0, backward);

            // An empty result means nothing matched, so no recalculation runs.
            if (forward.Count <= 0)
                return null;

            workspace.Calcer.CalcActiveCatalog(false);
            return new ElementHistoryMementoGroup(ResourceStrings.BVFctyIUC6u(509298), forward);
        }

        /// <summary>
        /// 获取删除工程项目Items
        /// </summary>
        public List<XmItem> GetXmDeleItems(IDocumentWorkspace workspace, Fxgc curFxgc, List<IMemento> list)
        {
            List<XmItem> deleItems = new List<XmItem>();
            foreach (XmItem item in XmList)
            {
                if (!QdClassifyHelper.IsCsXmByBm(item.GetYbh()))
                {
                    // Only a copy joins XmItems; the original is returned so the caller removes
                    // it.
                    var newXmItem = item.Clone() as XmItem;
                    if (newXmItem != null)
                    {
                        curFxgc.XmItems.Add(newXmItem);
                        list.Add(newXmItem.GenerateMemento(MementoKind.Add));
                    }
                    deleItems.Add(item);
                }
            }
            return deleItems;
        }

        /// <summary>
        /// 根据XmList获取将被删除的措施费项目。
        /// </summary>
        public List<XmItem> GetCsDeleItems(Fxgc curFxgc, List<IMemento> list)
        {
            List<XmItem> deleItems = new List<XmItem>();
            foreach (XmItem item in XmList)
            {
                // Opposite test to GetXmDeleItems, with copies going to CsItems instead.
                if (QdClassifyHelper.IsCsXmByBm(item.GetYbh()))
                {

                    var newXmItem = item.Clone() as XmItem;
                    if (newXmItem != null)
                    {
                        curFxgc.CsItems.Add(newXmItem);
                        list.Add(newXmItem.GenerateMemento(MementoKind.Add));
                    }
                    deleItems.Add(item);

                }
            }
            return deleItems;
        }
    }
}
