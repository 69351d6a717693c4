/*
 * Asks the user for one percentage for the current period and applies it as the audited (Sd) ratio
 * to each selected top-level item that has that period, to each child under it, and to each
 * child's adjustment lines. Before any period object is written, its memento goes into one
 * GenAndSetMementoMonitor. After all writes, the active catalog is recalculated and the view
 * refreshed, and the collected mementos become a single undo entry named after the command.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.批量设置当前比例（审定）")]
    public class SetSeveralYgSdBl : NewFbfxViewAction
    {
        public SetSeveralYgSdBl(BillQuantityForm billQuantityForm) :
           base(billQuantityForm)
        {
        }

      
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {

          

            YgBlFrm frm = new YgBlFrm(AppSetting.CurPeriodNo, false);
            double a = 0;
            // A cancelled dialog returns null before anything is read or changed, so no history
            // entry is made.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                a = (frm.GetBl().ToParseDouble());
            }
            else
            {
                return null;
            }

            IEnumerable<XmItem> itemCol = workspace.Selection.XmFilter.SelectTopItemsPlus;


            using (GenAndSetMementoMonitor genAndSetMementoMonitor = new GenAndSetMementoMonitor())
            {
                foreach (XmItem xm in itemCol)
                {
                    // Periods is indexed by period number, so the list needs at least CurPeriodNo
                    // + 1 entries; with CurPeriodNo 2 an item needs three periods, and items with
                    // fewer are skipped.
                    if (xm.YG.Periods.Count >= AppSetting.CurPeriodNo + 1)
                    {
                        var xmCurrentPeriod = xm.YG.Periods[AppSetting.CurPeriodNo];
                        // The memento is taken before the writes so undo restores the earlier
                        // ratio and quantities.
                        genAndSetMementoMonitor.Add(xmCurrentPeriod.GenerateMemento(MementoKind.ChangedPropValue));
                        xmCurrentPeriod.Sd_Bl = a;
                        // The ratio is a percentage of the item quantity: a = 40 and SL = 250
                        // gives Sd_Sl = 100.
                        xmCurrentPeriod.Sd_Sl = xmCurrentPeriod.Sd_Bl / 100 * xm.SL;
                        xmCurrentPeriod.Sd_Jss = xmCurrentPeriod.Sd_Sl.ToStr();
                        xmCurrentPeriod.IsSdSetValue = true;
                        xm.SetCalced(false, true);
                        if (xm.XmItems.Count > 0)
                        {
                            foreach (XmItem de in xm.XmItems)
                            {
                                var deCurrentPeriod = de.YG.Periods[AppSetting.CurPeriodNo];
                                genAndSetMementoMonitor.Add(deCurrentPeriod.GenerateMemento(MementoKind.ChangedPropValue));
                                // Each child's audited quantity uses the same percentage applied
                                // to its own SL.
                                deCurrentPeriod.Sd_Sl = xmCurrentPeriod.Sd_Bl * de.SL / 100;
                                deCurrentPeriod.Sd_Jss = deCurrentPeriod.Sd_Sl.ToStr();
                                deCurrentPeriod.Sd_Bl = xmCurrentPeriod.Sd_Bl;
                                deCurrentPeriod.IsSdSetValue = true;
                                de.SetCalced(false, false);
                                // Adjustment lines record a memento before being written, so undo
                                // restores their values.
                                de.HLItems.ForEachElements(p =>
                                {
                                    genAndSetMementoMonitor.Add(p.YG.Periods[AppSetting.CurPeriodNo].GenerateMemento(MementoKind.ChangedPropValue));
                                    // Each adjustment line receives the ratio, the child's audited
                                    // quantity and the child's full quantity.
                                    p.YG.Periods[AppSetting.CurPeriodNo].YG_BL = xmCurrentPeriod.Sd_Bl;
                                    p.YG.Periods[AppSetting.CurPeriodNo].YG_BL_DqSl = deCurrentPeriod.Sd_Sl;
                                    p.YG.Periods[AppSetting.CurPeriodNo].YG_BL_Sl = de.SL;
                                    p.SetCalced(false, false);
                                }, true);
                            }
                        }
                    }
                }

                // The calculation runs once after all items are written, not once per item.
                workspace.Calcer.CalcActiveCatalog(false);
                workspace.RefreshActiveExpansionView(false);
                // The count stays zero when no selected item had the current period, and null is
                // then returned instead of an empty history entry.
                if (genAndSetMementoMonitor.Count > 0)
                {
                    string gcItemName = "批量设置当前比例（审定）";

                    var historyMemento = new ElementHistoryMementoGroup(gcItemName, genAndSetMementoMonitor);
                    return historyMemento;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
