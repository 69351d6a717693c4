/*
 * Merges duplicate bill items (XmType Qdx) taken from the tree list's Nodes collection into one
 * entry each, as an undoable command. PerformAction pairs items that IsSameBillItem deems equal,
 * folds each duplicate into the first match through MergeBillItem, then deletes the duplicate.
 * MergeBillItem sums quantities, collapses equal children of the kept item, then moves or sums the
 * duplicate's children into it. Every change is recorded in one GenAndSetMementoMonitor, which
 * becomes the returned history group, and the catalog is recalculated once at the end.
 */
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.BillQuantity;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.Model;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    [Cmd("工程量.合并清单项")]
    public class 合并清单项 : FbfxViewAction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 合并清单项(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The command runs only when the document's JJLX equals a resource string fetched by
            // number; otherwise it returns null and nothing changes.
            if (!workspace.Document.GcInfo.JJLX.Equals(global::ResourceStrings.ResourceStrings.BVFctyIUC6u(264482)))
            {
                return null;
            }
            this.CheckTreeList();
            List<XmItem> items = OperatingTreeList.Nodes.Cast<TreeListNode>()
                .Select(selectedNode => selectedNode.Tag)
                .OfType<XmItem>()
                .Where(x => x.XmType == XmElementType.Qdx)
                .ToList();
            using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
            {
                for (int i = 0; i < items.Count; i++)
                {
                    XmItem target = items[i];
                    // Scanning backwards means the duplicates that come after target are the ones
                    // merged and removed, so target stays as the kept item.
                    for (int j = items.Count - 1; j >= 0; j--)
                    {
                        XmItem other = items[j];
                        if (ReferenceEquals(other, target) || !this.IsSameBillItem(target, other))
                        {
                            continue;
                        }
                        this.MergeBillItem(target, other, monitor);
                        // The duplicate is also dropped from the working list, so a later pass of
                        // the outer loop cannot pick it as a target.
                        items.Remove(other);
                        // The delete memento is taken before RemoveThis, so it records the item
                        // while it is still attached.
                        monitor.Add(other.GenerateMemento(MementoKind.Delete, new string[0]));
                        other.SetCalcState(false);
                        other.RemoveThis();
                    }
                }
                // If no memento was recorded, nothing was merged, so no recalculation and no
                // history entry are produced.
                if (monitor.Count <= 0)
                {
                    return null;
                }
                workspace.Calcer.CalcActiveCatalog(false);
                View.RefreshData();
                return new ElementHistoryMementoGroup(global::ResourceStrings.ResourceStrings.BVFctyIUC6u(508992), monitor);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSameBillItem(XmItem a, XmItem b)
        {
            if (a == null || b == null)
            {
                return false;
            }
            // Codes are compared through GetYbh, read only when BH is set, and null name, unit and
            // code all count as empty. So two items with no name match each other and match an
            // item with an empty name.
            string ybhA = (a.BH != null) ? a.GetYbh() : string.Empty;
            string ybhB = (b.BH != null) ? b.GetYbh() : string.Empty;
            string mcA = a.MC ?? string.Empty;
            string mcB = b.MC ?? string.Empty;
            string dwA = a.DW ?? string.Empty;
            string dwB = b.DW ?? string.Empty;
            return ybhA == ybhB && mcA == mcB && dwA == dwB && a.ZJFS == b.ZJFS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeBillItem(XmItem a, XmItem b, GenAndSetMementoMonitor c)
        {
            if (b.SL > 0.0)
            {
                // The memento is taken before SlExp changes, so it keeps the old quantity. With
                // a.SL 3 and b.SL 2.5, SlExp becomes "5.5".
                c.Add(a.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                a.SlExp = (a.SL + b.SL).ToString();
                a.SetCalcState(false);
            }
            // Equal children of the kept item are collapsed first, so the FirstOrDefault in
            // MergeChildren meets at most one match.
            this.MergeDuplicateChildren((XmList) a.XmItems, c);
            this.MergeChildren((XmList) a.XmItems, (XmList) b.XmItems, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeDuplicateChildren(XmList a, GenAndSetMementoMonitor b)
        {
            for (int i = 0; i < a.Count; i++)
            {
                XmItem target = a[i];
                for (int j = a.Count - 1; j >= 0; j--)
                {
                    XmItem other = a[j];
                    if (ReferenceEquals(other, target) || !this.IsSameChildItem(target, other))
                    {
                        continue;
                    }
                    this.AddQuantity(target, other, b);
                    b.Add(other.GenerateMemento(MementoKind.Delete, new string[0]));
                    other.SetCalcState(false);
                    other.RemoveThis();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeChildren(XmList a, XmList b, GenAndSetMementoMonitor c)
        {
            for (int d = 0; d < b.Count; d++)
            {
                XmItem vDeItem2 = b[d];
                XmItem match = a.FirstOrDefault(x => this.IsSameChildItem(x, vDeItem2));
                if (match != null)
                {
                    this.AddQuantity(match, vDeItem2, c);
                    continue;
                }
                // Children with no match are copied, not moved, and a copy that is not an XmItem
                // is skipped. The originals go away when their parent is removed.
                XmItem copy = Obj2Extension.Copy(vDeItem2, null) as XmItem;
                if (copy == null)
                {
                    continue;
                }
                a.Add(copy);
                copy.SetCalcState(false);
                c.Add(copy.GenerateMemento(MementoKind.Add, new string[0]));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSameChildItem(XmItem a, XmItem b)
        {
            if (a == null || b == null)
            {
                return false;
            }
            string bhA = a.BH ?? string.Empty;
            string bhB = b.BH ?? string.Empty;
            string mcA = a.MC ?? string.Empty;
            string mcB = b.MC ?? string.Empty;
            string dwA = a.DW ?? string.Empty;
            string dwB = b.DW ?? string.Empty;
            // Unlike bill items, children compare the raw BH rather than GetYbh, and they also
            // need the same DJ.
            return bhA == bhB && mcA == mcB && dwA == dwB && a.DJ == b.DJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddQuantity(XmItem a, XmItem b, GenAndSetMementoMonitor c)
        {
            // Zero, negative or NaN quantities add nothing and record no memento.
            if (!(b.SL > 0.0))
            {
                return;
            }
            c.Add(a.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
            a.SlExp = (a.SL + b.SL).ToString();
            a.SetCalcState(false);
        }
    }
}
