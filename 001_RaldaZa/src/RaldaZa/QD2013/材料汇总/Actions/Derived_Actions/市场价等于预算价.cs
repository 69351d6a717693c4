/*
 * Sets DJ equal to JJ for the summary items the user has selected, after asking for confirmation.
 * Each changed item gets a memento in the shared monitor before any field is written. The new
 * value then goes to the entries reached by UpdateHlValue, to the item's own sub-items and finally
 * to the item itself. In pay-tax mode yz SQDJ is also set and SHDJ recomputed, while in mode jy
 * SHDJ is set directly. The collected mementos form one undo group, and the views refresh only if
 * something changed.
 */
namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    using RaldaZa.Framework.Common;
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.工具类.ClHz;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.QDCommon;

    [Cmd("材料汇总.市场价等于预算价")]
    public class 市场价等于预算价 : ClhzViewAction
    {
        public 市场价等于预算价(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The monitor collects one memento per changed item, and its Count decides at the end
            // whether an undo group is returned.
            using (var m = new GenAndSetMementoMonitor())
            {
                // An empty selection ends the action with a message and no undo entry.
                if (SelectedList.Count == 0)
                {
                    "请先选中至少一类别材料！".ShowCxMsg();
                    return null;
                }
                else if (SelectedList.Count > 0)
                {
                    if (!string.Format("当前选中了共计【{0}】类材料，\r\n是否要将这类材料的市场价等于预算价？", SelectedList.Count).CxMsgYes())
                        return null;
                }

                foreach (ClHzItem item in SelectedList)
                {
                    // Items whose JJ is zero are skipped, so a zero is never copied into DJ.
                    if (!item.JJ.IsNotEqZero())
                        continue;
                    if (item.DJ.IsEq(item.JJ))
                        continue;

                    // Captured before any write so that undo restores the item's old values.
                    m.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                    double newdj = item.JJ;

                    // The callback returns false when DJ already equals the new value and true
                    // after writing it.
                    UpdateHlValue(item, p =>
                    {
                        if (p.DJ.IsEq(newdj))
                        {
                            return false;
                        }
                        p.DJ = newdj;
                        GcPayTaxMode jc = JjCommon.CurrentPayTaxMode;
                        if (jc == GcPayTaxMode.yz)
                        {
                            p.SQDJ = newdj;
                            p.ReCalcShDjByZZSL();
                        }
                        else if (jc == GcPayTaxMode.jy)
                        {
                            p.SHDJ = newdj;
                        }
                        p.SetCalcState(false);
                        return true;
                    });

                    item.DJ = newdj;
                    item.UpDateItems(p =>
                    {
                        p.DJ = newdj;
                        GcPayTaxMode mode = JjCommon.CurrentPayTaxMode;
                        if (mode == GcPayTaxMode.yz)
                        {
                            p.SQDJ = newdj;
                            p.ReCalcShDjByZZSL();
                        }
                        else if (mode == GcPayTaxMode.jy)
                        {
                            p.SHDJ = newdj;
                        }
                        p.SetCalcState(false);
                    });

                    // Mode yz sets SQDJ and then recomputes SHDJ from it, mode jy sets SHDJ, and
                    // any other mode leaves both unchanged.
                    GcPayTaxMode sh = JjCommon.CurrentPayTaxMode;
                    if (sh == GcPayTaxMode.yz)
                    {
                        item.SQDJ = newdj;
                        item.ReCalcShDjByZZSL();
                    }
                    else if (sh == GcPayTaxMode.jy)
                    {
                        item.SHDJ = newdj;
                    }
                }

                // Example: with three items selected, one with a zero JJ and one whose DJ already
                // equals JJ are skipped, so m holds one memento and a group is returned. If every
                // item is skipped, null means there is nothing to undo.
                if (m.Count > 0)
                {
                    OperatingTreeList.Refresh();
                        View.RefreshJgInfo();
                        return new ElementHistoryMementoGroup("将类别材料的市场价等于预算价", m);
                }
                return null;
            }
        }
    }
}
