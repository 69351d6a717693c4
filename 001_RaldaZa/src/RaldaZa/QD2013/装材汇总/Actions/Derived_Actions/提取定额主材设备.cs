/*
 * Shows a dialog for picking quota items, then copies each picked item into the material list for
 * its category. A list entry is matched to its source item by HlIdent, so it is either created or
 * refreshed with the item's name, unit, spec, price and total quantity. Depending on the option
 * chosen for each category, the source item then keeps its price, has its price set to zero, or is
 * removed. Every change is recorded as a memento before it is made. After one recalculation the
 * mementos are returned as a single undo group, or null when the dialog is cancelled or nothing
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Helper;
using RaldaZa.QD2013.装材汇总.Forms;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    [Cmd("装材汇总.提取定额主材设备")]
    public class 提取定额主材设备 : RaldaZa.QD2013.装材汇总.Actions.ZchzViewAction
    {
        public 提取定额主材设备(RaldaZa.QD2013.装材汇总.Forms.装材汇总Form view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var form = new 装材汇总.Forms.提取定额主材设备Form())
            {
                List<IMemento> mementos = new List<IMemento>();

                form.Workspace = workspace;
                form.Init();
                // Cancelling returns null, so no history entry is created.
                if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }

                // For each category, index 0 zeros the source item's price, index 2 deletes the
                // item, and any other value leaves it unchanged.
                int sbIdx = form.SbSelIdx;
                int zcIdx = form.ZcSelIdx;

                form.DataItems.Reverse();
                for (int idx = form.DataItems.Count - 1; idx >= 0; idx--)
                {
                    HLItem h = form.DataItems[idx];
                    ZpsClList list = GetZpsClList(h.LB);
                    // Matching on HlIdent means extracting again updates the existing entry
                    // instead of adding a duplicate.
                    ZpsClItem clitem = list.FirstOrDefault(p => p.HlIdent == h.Ident);
                    if (clitem == null)
                    {
                        clitem = new ZpsClItem
                        {
                            CLMC = h.MC,
                            CLDW = h.DW,
                            CLGG = h.GG,
                            DJ = h.DJ,
                            SL = h.GetHjYl(),
                            HlIdent = h.Ident,
                            WZFL = h.LB,
                            CC = "定额"
                        };
                        list.Add(clitem);
                        mementos.Add(clitem.GenerateMemento(MementoKind.Add));
                    }
                    else
                    {
                        // The memento is generated before the new values are assigned, so it holds
                        // the previous values for undo.
                        mementos.Add(clitem.GenerateMemento(MementoKind.ChangedPropValue));
                        clitem.CLMC = h.MC;
                        clitem.CLDW = h.DW;
                        clitem.CLGG = h.GG;
                        clitem.DJ = h.DJ;
                        clitem.SL = h.GetHjYl();
                    }
                    clitem.SetCalcState(false);

                    bool isSb = h.LB == "设备";
                    // The second category is compared against a string from the resource lookup
                    // instead of a literal.
                    bool isZc = h.LB == StringLookup.StringResources.ry2dlVIvIiM(175134);
                    if ((isSb && sbIdx == 0) || (isZc && zcIdx == 0))
                    {
                        mementos.Add(h.GenerateMemento(MementoKind.ChangedPropValue));
                        h.DJ = 0d;
                        h.SetCalcState(false);
                    }
                    else if ((isSb && sbIdx == 2) || (isZc && zcIdx == 2))
                    {
                        // The delete memento is recorded before RemoveThis, while the item is
                        // still attached.
                        mementos.Add(h.GenerateMemento(MementoKind.Delete));
                        h.SetCalcState(false);
                        h.RemoveThis();
                    }
                }

                // Recalculation runs once, after all items have been processed.
                workspace.Calcer.CalcActiveCatalog(false);
                View.RefreshData();

                if (mementos.Count > 0)
                {
                    return new ElementHistoryMementoGroup(StringLookup.StringResources.ry2dlVIvIiM(456736), mementos);
                }
            }

            return null;
        }
    }
}
