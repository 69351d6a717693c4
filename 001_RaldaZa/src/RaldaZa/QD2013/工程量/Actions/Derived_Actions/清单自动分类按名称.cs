/*
 * Performs the same move between the active Fxgc's lists as the number-based command, but matches
 * entries by their MC value through QdClassifyHelper.IsCsXmByMc. ListAutoClassify uses XmListType
 * to choose the helper that clones matching entries into the target list and fills the shared list
 * with Add mementos. It then drops the originals from the tree and model behind Delete mementos
 * and recalculates the active catalog.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.清单自动分类按名称")]
    public class 清单自动分类按名称 : FbfxViewAction
    {
        public 清单自动分类按名称(BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            return ListAutoClassify(workspace);
        }

        /// <summary>
        /// 根据清单项名称自动分类.
        /// </summary>
        public IHistoryMemento ListAutoClassify(IDocumentWorkspace workspace)
        {
            // Returns null, leaving the model untouched, when the active catalog is not an Fxgc or
            // no XmList is loaded.
            Fxgc curFxgc = workspace.ActiveCatalog as Fxgc;
            if (curFxgc == null || XmList == null) return null;

            List<IMemento> forward = new List<IMemento>();//向前记录
            List<IMemento> backward = new List<IMemento>();//向后记录

            List<XmItem> deleitems;
            // For a Cs view, entries whose MC fails IsCsXmByMc move to XmItems; for any other
            // view, entries that pass it move to CsItems.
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
                    // Every top-level node tagged with the item is removed. Decrementing i
                    // rechecks the slot that a later node shifts into.
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].Tag == deleItem)
                        {
                            OperatingTreeList.DeleteNodePlus(nodes[i]);
                            i--;
                        }
                    }
                    // The memento is generated while the item is still attached, then RemoveThis
                    // detaches it.
                    backward.Add(deleItem.GenerateMemento(MementoKind.Delete));
                    deleItem.RemoveThis();
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
            }
            // Two moved items yield four entries, with both Delete mementos placed before both Add
            // mementos.
            forward.InsertRange(0, backward);

            // No matching entries means nothing changed, so no history entry is created.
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
                if (!QdClassifyHelper.IsCsXmByMc(item.MC))
                {
                    // The clone is what gets added; the original goes back to the caller for
                    // removal.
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
                // Inverse of the test in GetXmDeleItems; passing entries are copied into CsItems.
                if (QdClassifyHelper.IsCsXmByMc(item.MC))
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
