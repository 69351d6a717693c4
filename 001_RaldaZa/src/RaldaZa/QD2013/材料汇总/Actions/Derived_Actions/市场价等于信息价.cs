/*
 * Sets the DJ of each selected summary item to its XXJ and records undo mementos. Zero prices and
 * unchanged items are skipped. Each change is applied in a fixed order: first the items reached
 * through UpdateHlValue, then the summary item itself, then every item reached through
 * UpdateItems. The current pay-tax mode decides which extra price field follows DJ. Refreshing and
 * returning a memento group happen only when something changed.
 */
using System;
using System.Linq;
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.市场价等于信息价")]
    public class 市场价等于信息价 : ClhzViewAction
    {
        public 市场价等于信息价(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var mementos = new GenAndSetMementoMonitor();
            try
            {
                #region if count .
                // With an empty selection the user is told to choose materials and the action ends
                // with no memento.
                if (SelectedList.Count == 0)
                {
                    "{0}请选择进行该操作的材料!".ShowCxMsg("提示信息");
                    return  null;
                }
                // A No answer to the confirmation ends the action before any price changes.
                if (SelectedList.Count > 0 && !string.Format("{0}确定要将选择的材料进行价格调整?", SelectedList.Count).CxMsgYes(
                    "提示信息", System.Windows.Forms.MessageBoxDefaultButton.Button1))
                {
                    return  null;
                }
                #endregion if count .

                foreach (var clHzItem in SelectedList)
                {
                    double newdj = clHzItem.XXJ;// 信息价
                    // An XXJ of zero is treated as having no price to copy, so that item keeps its
                    // DJ.
                    if (newdj.IsNotEqZero())
                    {
                        // Items already at the target price are skipped, so no empty undo step is
                        // recorded.
                        if (clHzItem.DJ.IsEq(newdj))
                            continue;

                        // The memento is taken before any field changes, so undo restores the old
                        // prices.
                        mementos.Add(clHzItem.GenerateMemento(MementoKind.ChangedPropValue));

                        // The callback returns false for an item already at the new price and true
                        // after changing one. For example, with XXJ 12.5 in yb mode, DJ and SQDJ
                        // become 12.5 and SHDJ is then recalculated.
                        UpdateHlValue(clHzItem, (p) =>
                        {
                            if (p.DJ.IsEq(newdj))
                            {
                                return false;
                            }
                            p.DJ = newdj;
                            // In yb mode SQDJ follows DJ and SHDJ is recomputed. In jy mode only
                            // SHDJ follows DJ. Any other mode changes DJ alone.
                            GcPayTaxMode mode = JjCommon.CurrentPayTaxMode;
                            if (mode == GcPayTaxMode.yb)
                            {
                                p.SQDJ = newdj;
                                p.ReCalcShDjByZZSL();
                            }
                            else if (mode == GcPayTaxMode.jy)
                            {
                                p.SHDJ = newdj;
                            }
                            p.SetCalcState(false);
                            
                            return true;
                        });

                        clHzItem.DJ = newdj;

                        //刷新该材料对应的所有项目下 的工料机彩标
                        clHzItem.UpDateItems(item =>
                            {
                                item.DJ = newdj;
                                GcPayTaxMode itemMode = JjCommon.CurrentPayTaxMode;
                                if (itemMode == GcPayTaxMode.yb)
                                {
                                    item.SQDJ = newdj;
                                }
                                else if (itemMode == GcPayTaxMode.jy)
                                {
                                    item.SHDJ = newdj;
                                }
                                item.SetCalcState(false);
                            });

                        // The summary item gets the same mode-dependent price fields as its
                        // related items.
                        GcPayTaxMode curMode = JjCommon.CurrentPayTaxMode;
                        if (curMode == GcPayTaxMode.yb)
                        {
                            clHzItem.SQDJ = newdj;
                            clHzItem.ReCalcShDjByZZSL();
                        }
                        else if (curMode == GcPayTaxMode.jy)
                        {
                            clHzItem.SHDJ = newdj;
                        }
                    }
                }

                // If nothing changed, the views are not refreshed and null is returned, so no undo
                // entry is made.
                if (mementos.Count > 0)
                {
                    OperatingTreeList.Refresh();
                    View.RefreshJgInfo();
                    return new ElementHistoryMementoGroup("市场价等于信息价", mementos);
                }
            }
            finally
            {
                // The monitor is disposed on every exit path, including the early returns.
                if (mementos != null)
                    mementos.Dispose();
            }

            return null;
        }
    }
}
