/*
 * Resets the fee table returned by ZjHz for the active catalog, then recalculates and redisplays
 * it. PerformAction returns null if the catalog has no fee tables or ZjHz yields none. Otherwise
 * it works inside a GenAndSetMementoMonitor: it resets the table and its rates, clears the
 * catalog's calc state, recalculates the catalog, refreshes FyView, and returns a
 * MementoMonitorHistory.
 */
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.TemplateCenter;
using 费用编辑.Actions;
using RaldaZa.QD2013.Interface;
using RaldaZa.QD2013.HistoryMementos;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    /// <summary>
    /// 此Action用于造价重置
    /// </summary>
    [Cmd("造价汇总_重置")]
    public class 造价汇总_重置 : FeeViewAction<IBaseFeeFormExpansion>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="baseFeeForm"></param>
        public 造价汇总_重置(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }

        /// <summary>
        /// 执行Action
        /// </summary>
        /// <param name="workspace"></param>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            #region 重置费用表

            // Both null exits return before any change, so no history entry is produced.
            if (workspace.ActiveCatalog.FyTables == null)
            {
                return null;
            }

            FyTable fyTable = workspace.ActiveCatalog.FyTables.ZjHz();
            if (fyTable == null)
            {
                return null;
            }

            using (var monitor = new GenAndSetMementoMonitor())
            {
                // The second argument is true only when AppSetting.IsYunNanSheng() holds and the
                // document is IsFromDzZb.
                DocTempleteHelper.ResetFyTable(fyTable, AppSetting.IsYunNanSheng() && workspace.Document.IsFromDzZb);
                fyTable.ResetFl(null);

                //清楚费用表的计算状态
                workspace.ActiveCatalog.SetCalcState(false);

                // This runs after the calc state is cleared and before RefreshData, so the view
                // shows the recalculated reset values.
                workspace.Calcer.CalcActiveCatalog(false);
                FyView.RefreshData();
                return new MementoMonitorHistory("造价表重置成功");
            }
            #endregion
        }
    }
}
