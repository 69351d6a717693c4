/*
 * Turns off separate fee calculation (dlqf) for the active fee item, then recalculates and
 * refreshes the views. It returns null when no fee item is active. Otherwise it returns a history
 * entry named 取消独立取费, built after the changes made inside the memento monitor scope.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using 总价措施费扩展.综合单价.接口;
using 总价措施费扩展.综合单价.动作.共享;




namespace 总价措施费扩展.综合单价.动作
{
    [Cmd("措施综合单价.取消独立取费")]
    public class 取消独立取费 : CsZhDjViewAction<IZhDjFormExpansion>
    {
        public 取消独立取费(IZhDjFormExpansion view) : base(view)
        { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            base.CheckView();
            IHistoryMemento result;
            using (GenAndSetMementoMonitor genAndSetMementoMonitor = new GenAndSetMementoMonitor())
            {
                FyItem activeFyItem = base.View.GetActiveFyItem();
                if (activeFyItem == null)
                {
                    return null;
                }
                activeFyItem.SetCalcState(false);
                // dlqf holds its default of false in this class, so SetDlqf is given false, and
                // the fee table it returns replaces the view's table before recalculation.
                base.View.FyTable = (FyTable)activeFyItem.SetDlqf(this.dlqf, null);
                workspace.Calcer.CalcActiveCatalog(false);
                base.View.RefreshData();
                workspace.RefreshActiveExpansionView(true);
                base.View.GetActiveFyItem().DlqfRefreshed = false;
                result = new MementoMonitorHistory("取消独立取费");
            }
            return result;
        }
        private bool dlqf;
    }
}
