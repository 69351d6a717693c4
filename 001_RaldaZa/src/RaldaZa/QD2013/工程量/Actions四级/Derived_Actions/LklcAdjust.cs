/*
 * Opens the 离昆里程调整窗体 dialog seeded from the active GcCatalog. On OK with a non-null LkLcInfo, it
 * writes LkLcInfo.Xs onto every GcCatalog under the catalog returned by GetMl, then onto
 * qualifying HLItem rows inside each Fxgc there. Only the row edits add mementos to the shared
 * GenAndSetMementoMonitor. The undo group, recalculation and view refresh happen only when at
 * least one row memento was recorded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon.Configs;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.QD2013.工程量.Forms;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    [Cmd("工程量.离昆里程调整")]
    public class LklcAdjust : NewFbfxViewAction
    {

        public LklcAdjust(BillQuantity.BillQuantityForm view) : base(view)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var memento = new GenAndSetMementoMonitor())
            {
                IHistoryMemento mementos;
                var form = new 离昆里程调整窗体();
                // The cast throws if the active catalog is not a GcCatalog; the dialog starts from
                // that catalog's current LkLcXs.
                form.CurGcCatalog = (GcCatalog)workspace.ActiveCatalog;
                form.CurLkLcXs = form.CurGcCatalog.LkLcXs;
                // Init runs only after CurGcCatalog and CurLkLcXs are both set.
                form.Init();
                // Cancelling, or OK with no LkLcInfo, skips all changes and falls through to the
                // empty-memento check below.
                if (form.ShowDialog() == DialogResult.OK && form.LkLcInfo != null)
                {
                    var catalog = (GcCatalog)form.GetMl();
                    if (catalog != null)
                    {
                        // Catalog nodes get the new coefficient without adding a memento.
                        void setCatalogXs(GcCatalog gc)
                        {
                            gc.LkLcXs = form.LkLcInfo.Xs;
                        }
                        Action<HLItem> adjustHlItem = hl =>
                        {
                            if (hl.LB != "ССв-") return;
                            // A row is changed only when its LB matches the literal and its DJ
                            // equals its JJ; any other row is left alone.
                            if (hl.DJ != hl.JJ) return;
                            // The memento is recorded before the new coefficient is set on the row, so undo restores the old one.
                            memento.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                            hl.LkLcXs = form.LkLcInfo.Xs;
                            hl.SetCalced(false, false);
                        };
                        Action<XmItem> adjustXmItem = xm =>
                        {
                            // An item counts only if IsDex is true and its SpecialtyName is
                            // non-empty and contains the literal; only then are its HLItems
                            // visited.
                            if (!xm.IsDex()) return;
                            if (string.IsNullOrEmpty(xm.SpecialtyName)) return;
                            if (!xm.SpecialtyName.Contains("МнЫЙО")) return;
                            xm.HLItems.ForEachElements(adjustHlItem, true);
                            xm.SetCalced(false, true);
                        };
                        Action<Fxgc> adjustFxgc = fxgc =>
                        {
                            fxgc.ForEachXmItems(adjustXmItem, true, false);
                        };
                        // Catalog coefficients are written before the Fxgc walk reaches any rows.
                        catalog.ForEachCatalogs<GcCatalog>(setCatalogXs, true, true);
                        catalog.ForEachCatalogs<Fxgc>(adjustFxgc, true, true);
                    }
                }
                // When no row qualified, this returns null and skips the recalculation and refresh
                // below.
                if (!memento.Mementoes.Any())
                {
                    return null;
                }
                // The active catalog is recalculated before the three view refreshes, so they show
                // the adjusted values.
                View.CalcActiveCatalog(false);
                View.RefreshView(false);
                View.RefreshActiveExpansionView(false);
                mementos =
                    new ElementHistoryMementoGroup(
                        "Pmgk4wdw1aiFt9p8fwLi0MFSc6m2EnHEosmQrErPp9R1xS78L1hcIon0LFdnPqpn24ug85gaip05DO2D2J4SOSPGW3BGSKfNpwK3XXHT6qewwt8H6B1eHUS3GMyFGu7k",
                        memento)
                ;

                return mementos;
            }

        }
    }
}
