/*
 * Applies a non-pumped vertical transport surcharge factor to the bill items the user selects in a
 * dialog. Each selected item with a nonzero percentage has its non-percent content lines
 * snapshotted, given a factor adjustment log and marked for recalculation. The whole project is
 * then recalculated and the node tree refreshed. The snapshots form one undo group, which is
 * returned only when at least one line was changed.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.非泵送垂直运输增加费;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.QD2013.工程量.Forms;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    [Cmd("工程量.非泵送垂直运输增加费")]
    public class 非泵送垂直运输增加费: NewFbfxViewAction
    {
        public 非泵送垂直运输增加费(BillQuantityForm view):
            base(view)
        {
        }
        
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            非泵送垂直运输增加费窗体 control;

            // In the model flagged by IsShModel the command does nothing and records no undo
            // entry.
            if (JjCommon.IsShModel)
            {
                return null;
            }

            control = new 非泵送垂直运输增加费窗体(workspace);

            using (control)
            {
                // The dialog's lists are filled and bound before it is shown, so the user chooses
                // from current data.
                control.SetCzysXmList();
                control.BandTlMain();

                if (control.ShowDialog() == DialogResult.OK)
                {
                    using (var gms = new GenAndSetMementoMonitor())
                    {
                        foreach (XmItem item in control.GetTargetXmItems().ToList())
                        {
                            // Items with a zero percentage would get a factor of exactly 1, so
                            // they are skipped.
                            if (item.FbsPercents.IsEqZero())
                                continue;

                            // Uses the first factor row whose code range contains the item's code;
                            // if there is no list or no match the factor is 0.
                            double xs = control.GetXsItems()?.FirstOrDefault(x => DeBmUtils.BmInRange(item.BHBM, x.BhBm))?.Xs.ToParseDouble() ?? 0;

                            double percent1 = (item.FbsPercents) / 100;

                            double percent2 = 1 - percent1;

                            item.HLItems.ToList().ForEach(x=>
                            {
                                // Percent-unit lines are skipped, so no snapshot or log is made
                                // for them.
                                if (x.DW == "%")
                                    return;

                                // The snapshot is taken before the line is changed, so undo
                                // restores the earlier state.
                                gms.Add(x.GenerateMemento(MementoKind.ChangedPropValue));

                                using (var hsOprHelper = new HsOprHelper())
                                {
                                    // Only the percentage share is scaled: with a percentage of 40
                                    // and xs 1.2 the factor is 0.4 × 1.2 + 0.6 = 1.08.
                                    double mainPropFactor = percent1 * xs + percent2;

                                    string logInfo = "(系数" + mainPropFactor;

                                    hsOprHelper.UpdateHlProp(logInfo == "" ? null : logInfo, x.Ident, "非泵送垂直运输增加费");

                                    BaseDeHsLog newHsLog = (BaseDeHsLog)item.AddHs(HsType.SdXs,
                                        string.Format("{0}{1}{2}{3}{4}",
                                            x.MC,
                                            "可调节系数",
                                            string.IsNullOrEmpty(logInfo) ? "" : x.FbszjXsExp,
                                            string.IsNullOrEmpty(logInfo) ? "" : logInfo,
                                            string.IsNullOrEmpty(x.GG) ? "" : string.Format("({0})", x.GG)),
                                        hsOprHelper.ToString(), "");

                                    MementoMonitorVistor.Notify(() => newHsLog.GenerateMemento(MementoKind.Add));
                                }

                                // Resets the line's calculated state so the project recalculation
                                // below recomputes it.
                                x.SetCalced(false, true);
                            });
                        }

                        workspace.Calcer.CalcProject(false);

                        workspace.RefreshNodes();

                        // No undo group is returned when no line was changed.
                        if (gms.Count > 0)
                            return new ElementHistoryMementoGroup("设定分部分项非泵送垂直运输增加费汇总", gms);
                    }
                }
            }

            return null;
        }
    }
}
