/*
 * Two command actions work on the fee view held by the base class, and each calls CheckView first.
 * The first takes the view's active item, clears its calc state, calls SetDlqf with false and
 * stores the returned table on the view. It then recalculates the active catalog, refreshes the
 * view and workspace, and returns a MementoMonitorHistory. The second only acts when the view is a
 * MeasuresFeeFrm. It opens SetAutoFlCatalogsFrm and, on OK, recalculates the catalog and refreshes
 * that form.
 */
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.MeasuresFee.Forms;
using RaldaZa.QD2013.ProjectCollect.Forms;
using 费用编辑.Actions;
using 费用编辑.Forms;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    /// <summary>
    /// 取消独立取费
    /// </summary>
    [Cmd("综合单价.取消独立取费")]
    public class 取消独立取费 : FeeViewAction<IBaseFeeFormExpansion>
    {
        /// <summary>
        /// Nothing in this class assigns this flag, so SetDlqf always receives false.
        /// </summary>
        private bool _isQxDlqf = false;

        public 取消独立取费(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckView();
            GenAndSetMementoMonitor Monitor = new GenAndSetMementoMonitor();
            IHistoryMemento historyMemento;
            try
            {
                {
                    XmItem xmItem = (XmItem)FyView.GetActiveXmItem();
                    // With no active item the action returns null, so there is no recalculation
                    // and no memento, but the finally block still disposes the monitor.
                    if (xmItem == null)
                    {
                        return null;
                    }
                    // Calc state is cleared before SetDlqf and before the recalculation below.
                    xmItem.SetCalcState(false);
                    FyView.FyTable = xmItem.SetDlqf(this._isQxDlqf, null);
                    workspace.Calcer.CalcActiveCatalog(false);
                    FyView.RefreshData();
                    workspace.RefreshActiveExpansionView(true);
                    ((XmItem)FyView.GetActiveXmItem()).DlqfRefreshed = false;
                    historyMemento = new MementoMonitorHistory("");
                }
            }
            finally
            {
                // This runs on every exit path, including the early null return.
                if (Monitor != null) Monitor.Dispose();
            }
            return historyMemento;
        }
    }

    /// <summary>
    /// 自动调整费率
    /// </summary>
    [Cmd("自动调整费率")]
    public class 自动调整费率 : FeeViewAction<IBaseFeeFormExpansion>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="baseFeeForm"></param>
        public 自动调整费率(IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            HistoryMemento historyMemento = null;
            CheckView();
            MeasuresFeeFrm frm = FyView as MeasuresFeeFrm;
            // For any other view type the dialog is skipped and the action just returns null.
            if (frm != null)
            {
                {
                    SetAutoFlCatalogsFrm dlg = new SetAutoFlCatalogsFrm(workspace);
                    try
                    {
                        dlg.ShowDialog();

                        // Recalculation and refresh happen only on OK, and a cancelled dialog
                        // leaves the catalog untouched.
                        if (dlg.DialogResult == DialogResult.OK)
                        {
                            workspace.ActiveCatalog.SetCalcedFalse(false);
                            workspace.Calcer.CalcActiveCatalog(false);
                            frm.RefreshView(true);
                        }
                    }
                    finally
                    {
                        if (dlg != null) dlg.Dispose();
                    }
                    


                }
            };

            // This runs whether the dialog was accepted or cancelled.
            if (frm != null) frm.RefreshAfterAutoAdjust();
            


            // This is always null, so this action records no history memento.
            return historyMemento;
        }
    }
}
