/*
 * Opens a modal material search dialog for the given workspace when this command runs. The dialog
 * is disposed once it closes or fails, and no history memento is returned.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.ValuationBasis;
namespace RaldaZa.QD2013.计价依据.Actions.Derived_Actions
{
    [Cmd( "计价依据.查阅" )]
    public class ReferXxjAction : ValuationBasisViewAction
    {
        /// <summary>
        /// 实例化 ReferXxjAction 类
        /// </summary>
        /// <param name="valuationBasisForm"></param>
        public ReferXxjAction( ValuationBasisForm valuationBasisForm )
            : base( valuationBasisForm )
        {
        }

        /// <summary>
        /// 执行动作
        /// </summary>
        /// <param name="workspace">工作区间</param>
        /// <returns>历史操作记忆</returns>
        public override IHistoryMemento PerformAction( IDocumentWorkspace workspace )
        {
            HistoryMemento ret = null;
            MaterialAllSearchFrm dlg = null;
            try
            {
                dlg = new MaterialAllSearchFrm();
                dlg.DocumentWorkspace = workspace;
                dlg.Init();
                // ShowDialog blocks until the user closes the form, so disposal below happens only
                // after that, or earlier if Init throws.
                dlg.ShowDialog();
            }
            finally
            {
                // dlg stays null if the constructor throws, so the check avoids a
                // NullReferenceException.
                if (dlg != null)
                    dlg.Dispose();
            }
            // ret is never assigned, so the caller always receives null.
            return ret;
        }
    }
}
