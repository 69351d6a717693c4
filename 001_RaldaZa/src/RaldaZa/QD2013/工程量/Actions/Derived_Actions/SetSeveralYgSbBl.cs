/*
 * Asks the user for a percentage and applies it as the current period's reported ratio to each
 * selected top-level item and to its direct child items. Reported quantity and formula are derived
 * from that ratio, and the Sd fields are mirrored from them unless IsSdSetValue is set. A child's
 * HLItems are updated too, but only when the child's Sd fields were mirrored. A memento is
 * recorded before each period changes, so the returned group can undo the whole batch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.工程量.Forms;
using RaldaZa.QD2013.Model.验工.调差;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 批量设置上报比例
    /// </summary>
    [Cmd("工程量.批量设置当前比例（上报）")]
    public class SetSeveralYgSbBl : NewFbfxViewAction
    {
        public SetSeveralYgSbBl(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="workspace"></param>
        /// <returns></returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Stays zero unless the dialog is confirmed, and is then replaced by the entered
            // ratio.
            double yg_bl = 0;
            YgBlFrm frm = new YgBlFrm(AppSetting.CurPeriodNo, true);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                // A cancelled dialog changes nothing and records no history.
                return null;
            }
            // The entered value is a percentage, so it is divided by 100 when quantities are
            // derived.
            yg_bl = frm.GetBl().ToParseDouble();


            IEnumerable<XmItem> topItems = workspace.Selection.XmFilter.SelectTopItemsPlus;

            using (GenAndSetMementoMonitor actionMementoMonitor = new GenAndSetMementoMonitor())
            {
                foreach (XmItem xm in topItems)
                {
                    // Periods is indexed by period number, so an item needs more than CurPeriodNo
                    // periods. For example, with CurPeriodNo 3 an item needs at least 4 periods,
                    // and shorter items are skipped.
                    if (xm.YG.Periods.Count < AppSetting.CurPeriodNo + 1)
                        continue;
                    //设置当前期
                    XmYgPeriod xmCurrentPeriod = xm.YG.Periods[AppSetting.CurPeriodNo];

                    //设置项生成备忘录
                    actionMementoMonitor.Add((xmCurrentPeriod as Element).GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                    // The memento was generated just above, so undo restores the values held
                    // before this assignment. Example: a ratio of 50 and SL 200 give Sb_Sl 100 and
                    // Sb_Jss "100".
                    xmCurrentPeriod.Sb_Bl = yg_bl;
                    //设置当期数量
                    xmCurrentPeriod.Sb_Sl = xmCurrentPeriod.Sb_Bl / 100 * xm.SL;

                    //默认计算式
                    xmCurrentPeriod.Sb_Jss = xmCurrentPeriod.Sb_Sl.ToStr();
                    // Sd values the user set by hand are kept; otherwise they copy the reported
                    // values.
                    if (!xmCurrentPeriod.IsSdSetValue)
                    {
                        xmCurrentPeriod.Sd_Jss = xmCurrentPeriod.Sb_Jss;
                        xmCurrentPeriod.Sd_Sl = xmCurrentPeriod.Sb_Sl;
                        xmCurrentPeriod.Sd_Bl = xmCurrentPeriod.Sb_Bl;
                    }

                    xm.SetCalced(false, true);
                    //设置下级工程数量
                    if (xm.XmItems.Count>0)
                        foreach (XmItem xmItem in xm.XmItems)
                        {
                            var rab = new
                            {
                                de = xmItem,
                                raa = xmCurrentPeriod
                            };

                            // Each child uses the parent's ratio with its own SL, so its quantity
                            // is scaled from that SL.
                            XmYgPeriod deCurrentPeriod = rab.de.YG.Periods[AppSetting.CurPeriodNo];

                            //生成备忘录
                            actionMementoMonitor.Add((deCurrentPeriod as Element).GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                            //设置工程数量
                            deCurrentPeriod.Sb_Sl = rab.raa.Sb_Bl * rab.de.SL / 100;

                            //default                            
                            deCurrentPeriod.Sb_Jss = deCurrentPeriod.Sb_Sl.ToStr();

                            //设置比例
                            deCurrentPeriod.Sb_Bl = rab.raa.Sb_Bl;


                            if (!deCurrentPeriod.IsSdSetValue)
                            {
                                deCurrentPeriod.Sd_Jss = deCurrentPeriod.Sb_Jss;
                                deCurrentPeriod.Sd_Sl = deCurrentPeriod.Sb_Sl;
                                deCurrentPeriod.Sd_Bl = deCurrentPeriod.Sb_Bl;

                                // HLItems of the child are updated only when the child's Sd values
                                // were just overwritten. Each one receives the child's Sd ratio
                                // and Sd quantity, plus the child's SL.
                                rab.de.HLItems.ForEachElements(p =>
                                  {

                                      //----------批量设置计量--------
                                      actionMementoMonitor.Add(p.YG.Periods[AppSetting.CurPeriodNo].GenerateMemento(MementoKind.ChangedPropValue));
                                      p.YG.Periods[AppSetting.CurPeriodNo].YG_BL = deCurrentPeriod.Sd_Bl;
                                      p.YG.Periods[AppSetting.CurPeriodNo].YG_BL_DqSl = deCurrentPeriod.Sd_Sl;
                                      p.YG.Periods[AppSetting.CurPeriodNo].YG_BL_Sl = rab.de.SL;
                                      p.SetCalced(false, false);
                                  }, true);
                            }

                            rab.de.SetCalced(false, false);

                        }
                    ;
                }
                // The catalog is recalculated once, after all items are edited, and then the view
                // is refreshed.
                workspace.Calcer.CalcActiveCatalog(false);
                workspace.RefreshActiveExpansionView(false);

                // If nothing was recorded, no history group is returned and the method falls
                // through to null.
                if (actionMementoMonitor.Count > 0)

                    return new ElementHistoryMementoGroup("批量设置本期比例", actionMementoMonitor);
            }
            return null;
        }
    }
}
