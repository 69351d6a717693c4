/*
 * Two undoable commands act on the nodes selected in the tree list of a BillQuantityForm. Each
 * gathers its changes in a GenAndSetMementoMonitor, recording a ChangedPropValue memento for an
 * item before changing that item's flags. If anything was recorded, the command refreshes the view
 * and returns an ElementHistoryMementoGroup built from the monitor; otherwise it returns null. The
 * first command sets Zyxm on Qdx items. The second clears TempDel on items of three kinds and, for
 * two of them, marks the items as needing recalculation.
 */
namespace RaldaZa.QD2013
{
    using RaldaZa.Framework.Core;
    using RaldaZa.QD2013.BillQuantity;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.Model;
    using DevExpress.XtraTreeList.Nodes;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using RaldaZa.QD2013.工程量.Actions.Derived_Actions;

    namespace 工程量.Actions.Derived_Actions
    {
        [Cmd("工程量.勾选主要项目")]
        public class 勾选主要项目New : NewFbfxViewAction
        {
            public 勾选主要项目New(BillQuantityForm billQuantityForm) : base(billQuantityForm)
            {
            }

            /// <summary>
            /// The selected nodes come from GetSelectedNodes(false, false, false). Only XmItems of
            /// type Qdx whose Zyxm is still false are changed, so an item that is already set adds
            /// no memento.
            /// </summary>
            public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
            {
                using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                {
                    foreach (TreeListNode node in this.OperatingTreeList.GetSelectedNodes(false, false, false))
                    {
                        XmItem item = null;
                        // A tag that is not an XmItem skips the node. A null tag leaves item null,
                        // and the check below then rejects it.
                        if (node.Tag != null)
                        {
                            item = node.Tag as XmItem;
                            if (item == null)
                            {
                                continue;
                            }
                        }
                        if (item != null && item.XmType == XmElementType.Qdx && !item.Zyxm)
                        {
                            // The memento is taken before Zyxm is set, so it holds the old false
                            // value that undo puts back.
                            monitor.Add(item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                            item.Zyxm = true;
                        }
                    }
                    // If no memento was gathered, the tree is not refreshed and null is returned,
                    // so no empty entry is created.
                    if (monitor.Mementoes.Any<IMemento>())
                    {
                        this.OperatingTreeList.Refresh();
                        return new ElementHistoryMementoGroup(global::RaldaZa.QD2013.BillQuantity.Quantity.GetName("UWU3A8FMXT89AWH2TDBT5WE24ZDXO4LQ6MDL4YP"), monitor);
                    }
                }
                return null;
            }
        }

        [Cmd("工程量.取消临时删除")]
        public class 取消临时删除New : NewFbfxViewAction
        {
            public 取消临时删除New(BillQuantityForm billQuantityForm) : base(billQuantityForm)
            {
            }

            public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
            {
                // Any exception thrown while items change or the view refreshes makes the method
                // return null.
                try
                {
                    using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                    {
                        // This command walks the Selection collection, not GetSelectedNodes. Nodes
                        // whose tag is not an XmItem, or whose TempDel is already false, are
                        // passed over.
                        foreach (TreeListNode node in this.OperatingTreeList.Selection)
                        {
                            if (((node != null) && (node.Tag != null)) && (node.Tag is XmItem))
                            {
                                XmItem tag = (XmItem)node.Tag;
                                if (tag.TempDel)
                                {
                                    // A Qdx item gets a memento for itself only. Each child in
                                    // XmItems then has TempDel and ShDel cleared, along with
                                    // TempDel on its HLItems, and its calculated state reset
                                    // before the parent's is.
                                    if (tag.IsQdx())
                                    {
                                        monitor.Add(tag.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                        tag.TempDel = false;
                                        using (IEnumerator<XmItem> enumerator2 = tag.XmItems.GetEnumerator())
                                        {
                                            while (enumerator2.MoveNext())
                                            {
                                                XmItem current = enumerator2.Current;
                                                current.TempDel = false;
                                                current.ShDel = false;
                                                current.HLItems.ForEachElements(x => x.TempDel = false, true);
                                                current.SetCalced(false, true);
                                            }
                                        }
                                        tag.SetCalced(false, true);
                                    }
                                    else if (tag.IsDex())
                                    {
                                        // For a Dex item, TempDel is cleared on its HLItems and
                                        // the item's calculated state is reset. RestoreQuotaItem
                                        // then records the memento and clears the item's own
                                        // flags.
                                        tag.HLItems.ForEachElements(x => x.TempDel = false, true);
                                        tag.SetCalced(false, true);
                                        this.RestoreQuotaItem(tag, monitor);
                                    }
                                    else if (tag.IsGsxj())
                                    {
                                        // A Gsxj item only has its own TempDel cleared. Nothing is
                                        // recalculated for it.
                                        monitor.Add(tag.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                        tag.TempDel = false;
                                    }
                                }
                            }
                        }
                        // The active catalog is recalculated before the view refresh, so the
                        // refreshed view shows values computed with the restored items.
                        if (monitor.Count > 0)
                        {
                            base.View.CalcActiveCatalog(false);
                            base.View.RefreshView(false);
                            return new ElementHistoryMementoGroup(global::RaldaZa.QD2013.BillQuantity.Quantity.GetName("AJ3DCJAYH1HQJ3UZFXPFYLL5H5M2NIVIJ2PJ2NTI4DCQ4"), monitor);
                        }
                    }
                }
                catch
                {
                    return null;
                }
                return null;
            }

            /// <summary>
            /// The memento is added first so it captures TempDel and ShDel before they are cleared.
            /// The item's HLItems and its calculated state are then reset as well.
            /// </summary>
            private void RestoreQuotaItem(XmItem item, GenAndSetMementoMonitor monitor)
            {
                monitor.Add(item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                item.TempDel = false;
                item.ShDel = false;
                item.HLItems.ForEachElements(x => x.TempDel = false, true);
                item.SetCalced(false, true);
            }
        }
    }
}
