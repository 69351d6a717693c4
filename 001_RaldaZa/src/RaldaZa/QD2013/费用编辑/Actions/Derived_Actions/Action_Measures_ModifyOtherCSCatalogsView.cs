/*
 * Shows a dialog that edits links from a measures item to other items, with the dialog adding undo
 * records to a list it shares with the action. On OK, the active catalog is recalculated and the
 * measures view refreshed. Any records collected are returned as one grouped history entry.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Forms;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.MeasuresFee.Forms;
using 费用编辑.Actions;
using 费用编辑.Forms;
namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    /// <summary>
    /// 此action用于：修改针对其他分项的关联
    /// </summary>
    [Cmd("措施.修改关联其他分项")]
    public class 修改关联其他分项 : FeeViewAction<IBaseFeeFormExpansion>
    {
        /// <param name="baseFeeForm"></param>
        public 修改关联其他分项(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm)
        {
        }
        /// <summary>
        /// Execute the action
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento _his = null;
            CheckView();
            MeasuresFeeFrm mf = FyView as MeasuresFeeFrm;
            // The refresh calls below need the concrete MeasuresFeeFrm, so any other view type is
            // rejected here.
            if (mf == null) throw new NullReferenceException();

            var cs = new List<IMemento>();
            using (ModifyOtherCSCatalogsFrm frm = new ModifyOtherCSCatalogsFrm(workspace))
            {
                // The dialog appends its mementos to this list, which is still readable after the
                // dialog is disposed.
                frm.MemoList = cs;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    workspace.ActiveCatalog.SetCalcState(false);
                    workspace.Calcer.CalcActiveCatalog(false);
                    workspace.Document.OnDocChanged();
                    mf.RefreshView(true);
                    mf.InitModifyOtherCSXM();
                }
            }
            // This check runs whatever the dialog result was, so records added before a cancel are
            // still grouped.
            if (cs.Count > 0)
                return new ElementHistoryMementoGroup(Language.YOOnZ6LLN90(524798),cs);
            return _his;
        }
    }
}
