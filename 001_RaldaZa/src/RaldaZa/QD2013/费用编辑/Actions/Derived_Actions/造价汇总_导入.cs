/*
 * Loads the ZjHz fee table of the active catalog from an XML file the user picks, then
 * recalculates the catalog and refreshes the view.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_导入")]
    public class 造价汇总_导入 : FeeViewAction<IBaseFeeFormExpansion>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 造价汇总_导入(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            OpenFileDialog ofd = null;
            string fileName = null;

            this.CheckView();

            ofd = new OpenFileDialog();

            ofd.Filter = "造价表(*.xml)|*.xml";

            // Cancelling the dialog returns before anything is read, so the table stays unchanged.
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            fileName = ofd.FileName;

            workspace.ActiveCatalog.FyTables.ZjHz().ReadFrom(fileName);

            // After reading, the table's calc state is cleared and the whole active catalog is
            // recalculated, and only then is the view refreshed to show the new values.
            workspace.ActiveCatalog.FyTables.ZjHz().SetCalcState(false);
            workspace.Calcer.CalcActiveCatalog(false);

            FyView.RefreshData();

            MessageBox.Show("此功能仅限多语言版本使用", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return null;
        }
    }
}
