/*
 * Asks the user for a rate through ZzslFrm and applies it to each selected summary row and to
 * every item linked to that row. All changes record mementos into one monitor and come back as a
 * single undo group. Cancelling the dialog, or having no changes, returns null without a refresh.
 */
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.批量设置增值税率")]
    public class 批量设置增值税率 : ClhzViewAction
    {
        public 批量设置增值税率(MaterialSummaryYgForm materialSummaryForm) : base(materialSummaryForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
            using (ZzslFrm zzslFrm = new ZzslFrm())
            {
                if (zzslFrm.ShowDialog() == DialogResult.OK)
                {
                    double zzsl = zzslFrm.Zzsl;
                    foreach (ClHzItem clHzItem in this.SelectedList)
                    {
                        // The summary row is passed false and its linked items true as the last
                        // argument; both calls record into the same monitor.
                        clHzItem.UpdateZZSLCalc(zzsl, monitor, false);
                        clHzItem.HLRecList.ForEach(p => p.HlItem.UpdateZZSLAndReCalc(zzsl, monitor, true));
                    }

                    // Refresh and history happen only when some update added a memento.
                    if (monitor.Count > 0)
                    {
                        this.OperatingTreeList.Refresh();
                        this.View.RefreshJgInfo();
                        ((IBaseDocumentWorkspace)workspace).ActiveExpansionView.RefreshView(false);
                        return new ElementHistoryMementoGroup("批量设置增值税率", monitor);
                    }

                }
            }
            return null;
        }
    }
}
