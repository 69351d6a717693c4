/*
 * Turns each selected XmItem into a fresh linked counterpart. Every selected item gets its ShDel
 * and IsShItem flags cleared and its Type reset to ShType.None. It is then cloned with a new
 * Ident, and the clone is linked back through RelationalItem and RelationalId. For items where
 * IsQdx() is true, the child items and their HLItems are cloned too; for other items, only their
 * HLItems are. Each clone either goes into the related catalog or takes the place of the earlier
 * counterpart. A memento is recorded before every change, and all of them are returned as one undo
 * group. Afterwards both catalogs are recalculated and the view is refreshed.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.审核相关;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.审定转送审")]
    public class 审定转送审 : NewFbfxViewAction
    {
        public 审定转送审(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }
        
        /// <summary>
        /// Returns the undo group, or null if the selection holds a non-XmItem node, the user
        /// declines the prompt, or no memento was collected.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();

            // This check passes on an empty selection, because All is true for no elements. In
            // that case the loop adds nothing and null is returned.
            if (!OperatingTreeList.GetSelectedNodes(true).All(x => x.Tag is XmItem))
            {
                SysUtils.ShowCxMsg("存在不可转送审项！", "提示");
                return null;
            }

            // Declining here returns null before any item has been touched.
            if (!SysUtils.CxMsgYes("是否转送审数据，转完后只有对应审核列数据可以编辑", "提示", MessageBoxDefaultButton.Button1))
            {
                return null;
            }

            // The finally block refreshes the view and restores focus on every exit, including an
            // early return or an exception.
            try
            {
                // nodeIndex is the smallest tree index among selected items where IsQdDeZx() is
                // true; it is used later to reposition the focus. For example, with such nodes at
                // indices 5 and 9, nodeIndex is 5. The hasQdDeZx guard is needed because Min
                // throws on an empty sequence.
                var hasQdDeZx = OperatingTreeList.GetSelectedNodes().Any(x => x.Tag is XmItem && ((XmItem)x.Tag).IsQdDeZx());
                var nodeIndex = hasQdDeZx ? 
                                OperatingTreeList.GetSelectedNodes().Where(x => x.Tag is XmItem && ((XmItem)x.Tag).IsQdDeZx()).Min(x => OperatingTreeList.GetNodeIndex(x)) : 0;

                // The query is deferred, so the selection is read when the foreach starts. OfType
                // drops any node whose Tag is not an XmItem.
                var selectedNodes = OperatingTreeList.GetSelectedNodes().Select(o => o.Tag).OfType<XmItem>();
                var gcCatalog = (GcCatalog)(workspace.ActiveCatalog);
			    // CsItems is searched by MC further down to find the entry whose HJ is
			    // synchronised.
			    var xmList = gcCatalog.CsItems;
                using (var ssGenAndSetMementoMonitor = new GenAndSetMementoMonitor())
                {
                    foreach (var xm in selectedNodes)
                    {
                        // The memento is taken before any property changes, so undo restores the
                        // earlier values.
                        ssGenAndSetMementoMonitor.Add(xm.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                        if (xm.IsQdx())
                        {
                            // The old Type is saved before it is reset, because CancelQdrelation
                            // runs only for items whose Type was not ShType.None.
                            var oldType = xm.Type;
                            xm.ShDel = false;
                            xm.IsShItem = false;
                            if (oldType != ShType.None)
                            {
                                new QdrelationHelper().CancelQdrelation(xm);
                            }
                            xm.Type = ShType.None;

                            // Both the existence and the Ident of the previous counterpart must be
                            // read before RelationalItem is overwritten below. They decide between
                            // inserting and replacing.
                            var noRelational = xm.RelationalItem == null;
                            var relationalId = xm.RelationalItem == null ? (long?)null : xm.RelationalItem.Ident;
                            var ssXm = xm.Clone2<XmItem>();
                            // The clone's children are cleared so they can be rebuilt one by one
                            // from the original's children. A new Ident keeps the clone from
                            // sharing the original's Ident.
                            ssXm.XmItems.Clear();
                            ssXm.Ident = Identifier.GuidToLongId();

                            xm.RelationalItem = ssXm;
                            xm.RelationalId = ssXm.Ident;
                            ssXm.SetCalced(false, true);

                            // Each child gets the same treatment as its parent: a memento, cleared
                            // flags, and a clone with a new Ident. That clone is added to ssXm, so
                            // the copied tree mirrors the original.
                            xm.XmItems.ForEach(child =>
                            {
                                ssGenAndSetMementoMonitor.Add(child.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                child.ShDel = false;
                                child.IsShItem = false;
                                child.Type = ShType.None;

                                var ssChild = child.Clone2<XmItem>();
                                ssXm.XmItems.Add(ssChild);
                                // The child clone's HLItems are emptied so CopyHlItem can refill
                                // them from the original's HLItems without duplicates.
                                ssChild.HLItems.Clear();
                                ssChild.Ident = Identifier.GuidToLongId();

                                child.RelationalItem = ssChild;
                                child.RelationalId = ssChild.Ident;
                                child.RelationalItem.SetCalced(false, true);

                                // CopyHlItem attaches a nested HLItem under its parent's
                                // RelationalHl. It therefore relies on each parent HLItem being
                                // visited before its children.
                                child.HLItems.ForEachElements(hl =>
                                {
                                    ssGenAndSetMementoMonitor.Add(hl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                    CopyHlItem(hl, ssChild);
                                }, true);
                            });

                            // If there was no earlier counterpart, the new copy is added to the
                            // related catalog. Otherwise ReplaceRelationalItem swaps out the item
                            // found by the saved Ident, with Delete and Add mementos recorded
                            // around it.
                            if (noRelational)
                            {
                                GetNodeByXmItem(xm);
                                ssGenAndSetMementoMonitor.Add(xm.RelationalItem.GenerateMemento(MementoKind.Add, new string[0]));
                            }
                            else
                            {
                                ssGenAndSetMementoMonitor.Add(xm.RelationalItem.GenerateMemento(MementoKind.Delete, new string[0]));
                                ReplaceRelationalItem(xm, relationalId);
                                ssGenAndSetMementoMonitor.Add(xm.RelationalItem.GenerateMemento(MementoKind.Add, new string[0]));
                            }
                        }
                        else
                        {
                            // For an item where IsQdx() is false, no child XmItems are copied. Its
                            // HLItems are copied straight onto ssXm.
                            xm.ShDel = false;
                            xm.IsShItem = false;
                            xm.Type = ShType.None;

                            var noRelational = xm.RelationalItem == null;
                            var relationalId = xm.RelationalId;
                            var ssXm = xm.Clone2<XmItem>();
                            ssXm.HLItems.Clear();
                            ssXm.Ident = Identifier.GuidToLongId();

                            xm.RelationalItem = ssXm;
                            xm.RelationalId = ssXm.Ident;
                            xm.RelationalItem.SetCalced(false, true);

                            xm.HLItems.ForEachElements(hl =>
                            {
                                ssGenAndSetMementoMonitor.Add(hl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                CopyHlItem(hl, ssXm);
                            }, true);

                            // When the document's IsQdjj() is true, the copy is placed under the
                            // owning XmItem's counterpart instead of going through the catalog
                            // helpers. If the owner has no counterpart, the copy is not inserted
                            // anywhere.
                            var isQdjj = ((GcCatalog)workspace.Document).IsQdjj();
                            if (noRelational)
                            {
                                if (!isQdjj)
                                {
                                    GetNodeByXmItem(xm);
                                }
                                else
                                {
                                    var owner = xm.OwnerAs<XmItem>();
                                    if (owner != null && owner.RelationalItem != null)
                                    {
                                        owner.RelationalItem.XmItems.Add(xm.RelationalItem);
                                    }
                                }
                            }
                            else
                            {
                                ssGenAndSetMementoMonitor.Add(xm.RelationalItem.GenerateMemento(MementoKind.Delete, new string[0]));
                                if (!isQdjj)
                                {
                                    ReplaceRelationalItem(xm, relationalId);
                                }
                                else
                                {
                                    var owner = xm.OwnerAs<XmItem>();
                                    if (owner != null && owner.RelationalItem != null)
                                    {
                                        // The old counterpart is found by Ident among the owner
                                        // counterpart's children and removed. The new copy is then
                                        // appended at the end of that list, not put at the old
                                        // position.
                                        var oldSsXm = owner.RelationalItem.XmItems.Find(x => x.Ident == relationalId);
                                        if (oldSsXm != null)
                                        {
                                            oldSsXm.RemoveThis();
                                        }
                                    }

                                    owner = xm.OwnerAs<XmItem>();
                                    if (owner != null && owner.RelationalItem != null)
                                    {
                                        owner.RelationalItem.XmItems.Add(xm.RelationalItem);
                                    }
                                }
                            }

                            ssGenAndSetMementoMonitor.Add(xm.RelationalItem.GenerateMemento(MementoKind.Add, new string[0]));
                        }

                        // The matching CsItems entry is the first one whose MC equals CsGs. That
                        // CsGs comes from the item itself when IsQdx() is true, and from its
                        // ParentXm otherwise. Items with neither a match nor a ParentXm skip only
                        // this synchronisation.
                        XmItem csItem = null;
                        if (xm.IsQdx())
                        {
                            csItem = xmList.FirstOrDefault(i => i.MC == xm.CsGs);
                        }
                        else if (xm.ParentXm != null)
                        {
                            csItem = xmList.FirstOrDefault(i => i.MC == xm.ParentXm.CsGs);
                        }

                        if (csItem == null) continue;

                        // A counterpart is created for the matched entry if it lacks one, so that
                        // HJ can then be copied across.
                        if (csItem.RelationalItem == null)
                        {
                            csItem.RelationalItem = csItem.Clone2<XmItem>();
                        }
                        csItem.RelationalItem.HJ = csItem.HJ;
                    }

                    View.CalcActiveCatalog(false);

                    // IsShModel is false only while the related catalog is calculated. It is set
                    // to true afterwards whatever its earlier value was.
                    JjCommon.IsShModel = false;
                    View.CalcRelationActiveCatalog(false);
                    JjCommon.IsShModel = true;
                
                    if (hasQdDeZx)
                    {
                        // If the tree has shrunk below nodeIndex, the last node is focused
                        // instead. For example, with nodeIndex 5 and only 4 nodes left, focus goes
                        // to the last node.
                        if (nodeIndex < OperatingTreeList.GetNodesCountPlus())
                        {
                            OperatingTreeList.LocateNode(OperatingTreeList.Nodes[nodeIndex]);
                        }
                        else
                        {
                            OperatingTreeList.LocateNode(OperatingTreeList.GetLastNodePlus());
                        }
                    }

                    //创建撤销
                    if (ssGenAndSetMementoMonitor.Count > 0)
                        return new ElementHistoryMementoGroup("转送审设置", ssGenAndSetMementoMonitor);
                }

                return null;
            }
            finally
            {
                View.RefreshView(false);
                FocuseThisList();
            }
        }

        /// <summary>
        /// Clones one HLItem onto the counterpart side. If the item sits directly under an XmItem,
        /// the clone goes into ssXm.HLItems. If it sits under an HLItem, the clone goes into that
        /// parent's RelationalHl.BcpItems. With any other parent, the clone is linked but attached
        /// nowhere.
        /// </summary>
        private static void CopyHlItem(HLItem hl, XmItem ssXm)
        {
            var ssHl = hl.Clone2<HLItem>();
            if (hl.GetParent() is XmItem)
            {
                ssXm.HLItems.Add(ssHl);
            }
            else if (hl.GetParent() is HLItem)
            {
                var parentHl = hl.ParentAs<HLItem>();
                if (parentHl != null)
                {
                    parentHl.RelationalHl.BcpItems.Add(ssHl);
                }
            }

            // The new Ident is assigned after the clone is placed, then the original is linked to
            // it and its flags are cleared, just as for XmItems.
            ssHl.Ident = Identifier.GuidToLongId();
            hl.RelationalHl = ssHl;
            hl.RelationalId = ssHl.Ident;
            hl.ShDel = false;
            hl.IsShItem = false;
            hl.Type = ShType.None;
            hl.RelationalHl.SetCalced(false, true);
        }

        /// <summary>
        /// Appends xm.RelationalItem to the GcCatalog's RelationalCatalog. For Fbfx items, the
        /// catalog must be a Dwgc, and the copy goes into its first Fxgc. For Cs items, it goes
        /// into the related catalog's Cs list. For any other list type, or a missing target,
        /// nothing is added.
        /// </summary>
        private void GetNodeByXmItem(XmItem xm)
        {
            xm.ReversalParent<GcCatalog>(false, p =>
            {
                if (xm.GetXmListType() == XmListType.Fbfx)
                {
                    var dwgc = p.RelationalCatalog as Dwgc;
                    if (dwgc == null)
                    {
                        return;
                    }

                    Fxgc parentXm = dwgc.Catalogs.FirstOrDefault();

                    if (parentXm == null)
                    {
                        return;
                    }

                    parentXm.GetXmItems(xm.GetXmListType()).Add(xm.RelationalItem);
                }
                else if (xm.GetXmListType() == XmListType.Cs)
                {
                    if (p.RelationalCatalog == null)
                    {
                        return;
                    }

                    p.RelationalCatalog.GetXmItems(xm.GetXmListType()).Add(xm.RelationalItem);
                }
            });
        }

        /// <summary>
        /// Replaces the counterpart whose Ident equals relationId with xm.RelationalItem. The new
        /// item is inserted at xm's own index before the old one is removed. If relationId is null,
        /// no Ident matches, so nothing changes.
        /// </summary>
        private void ReplaceRelationalItem(XmItem xm, long? relationId)
        {
            var isContinue = true;
            XmItem removeXm = null;

            // For a top-level item, the related catalogs are searched. isContinue stops the search
            // in later catalogs once one of them has produced a match.
            if (xm.ParentXm == null)
            {
                xm.ReversalParent<GcCatalog>(false, p =>
                {
                    if (!isContinue) return;
                    if (p.RelationalCatalog == null) return;

                    p.RelationalCatalog.ForEachXmItems(x =>
                    {
                        if (x.Ident == relationId)
                        {
                            removeXm = x;
                            isContinue = false;
                        }
                    }, true, true);
                });

                removeXm?.ReversalParent<GcCatalog>(true).XmItems.Insert(xm.IndexInList(), xm.RelationalItem);
                removeXm?.RemoveThis();
                return;
            }

            // For a nested item, only the siblings under the new copy's ParentXm are searched, and
            // the first match is used.
            if (xm.RelationalItem != null)
            {
                foreach (var item in xm.RelationalItem.ParentXm.XmItems)
                {
                    if (item.Ident == relationId)
                    {
                        removeXm = item;
                        break;
                    }
                }

                removeXm?.ParentXm?.XmItems.Insert(xm.IndexInList(), xm.RelationalItem);
                removeXm?.RemoveThis();
            }
        }
    }
    
}
