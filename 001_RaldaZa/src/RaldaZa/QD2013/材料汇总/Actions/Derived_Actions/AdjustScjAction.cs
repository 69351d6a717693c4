/*
 * Runs the market-price adjustment command. It opens a ScjTzForm dialog that is given the view's
 * summary list, the current selection, the view's stored previous selection and the workspace. On
 * OK, it brings the dialog's results back into the view and returns the dialog's mementos as a
 * single undo group. On cancel, nothing is recorded.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.市场价调整")]
    public class AdjustScjAction : ClhzViewAction
    {
        public AdjustScjAction(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento mementoToReturn;
            var f = new ScjTzForm { HzItemList = View.GetClHzList(), 
                                    SelectedList = SelectedList, 
                                    LastTimeSelectList = View.LastTimeSelectList };
            f.WorkSpace = workspace;
            using (f)
            {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The dialog's final selection is stored back on the view so that the next run
                    // starts from it.
                    View.LastTimeSelectList = f.LastTimeSelectList;
                    View.RefreshJgInfo();
                    OperatingTreeList.Refresh();
                    mementoToReturn = new ElementHistoryMementoGroup("市场价调整", f.mementos);
                }
                else
                {
                    // A null memento means the cancelled dialog leaves no undo entry.
                    mementoToReturn = null;
                }
            }

            return mementoToReturn;
        }

       
    }
}
