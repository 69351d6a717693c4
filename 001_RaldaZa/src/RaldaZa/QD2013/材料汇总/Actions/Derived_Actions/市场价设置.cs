/*
 * Opens the market-price settings dialog over this summary's material list and, only when it
 * closes with OK, refreshes the tree, the price info and the active expansion view.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.材料汇总.Forms;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.市场价设置")]
    public class 市场价设置 : ClhzViewAction
    {

        public 市场价设置(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The dialog applies the prices itself; this action returns no memento, so its changes
            // do not enter the undo history.
            using (var f = new ScjSzForm())
            {
                // The workspace, the list and the current-catalog flag are all assigned before
                // ShowDialog so they are in place when the dialog opens.
                f.WorkSpace = workspace;
                f.ClHzList = ClHzList;
                // 只对当前目录
                f.OnlyCUpdateCurCatalog = View.OnlyCUpdateCurCatalog;
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    OperatingTreeList.Refresh();
                    View.RefreshJgInfo();
                    (workspace.ActiveExpansionView as IBaseExpansionView).RefreshView(false);
                }
            }
            return null;
        }
    }
}
