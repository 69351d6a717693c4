/*
 * Applies a ZZSL rate parsed from the menu tooltip text to every selected item and collects the
 * resulting changes in a memento monitor, so they undo as one group. CheckTreeList runs before any
 * change, and the tree list is refreshed in the finally block on every exit path.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Properties;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.按增值税率计算")]
    public class 按增值税率计算 : ClhzViewAction
    {
        public 按增值税率计算(MaterialSummaryYgForm materialSummaryForm) : base(materialSummaryForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            try
            {
                using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                {
                    string menuText = MenuToolTipText;
                    // An empty tooltip or a value that parses to zero ends the action with no
                    // change and no history entry.
                    if (string.IsNullOrEmpty(menuText)) return null;


                    double val = menuText.ToParseDouble();
                    if (val.IsEqZero()) return null;


                    foreach ( var clItem in this.SelectedList)
                    {
                        // For example, tooltip text "13" gives 13.0, and each selected item
                        // receives it through UpdateZZSLAndReCalc.
                        clItem.UpdateZZSLAndReCalc(val, null, true);
                    }

                    // A group is returned only when some change registered a memento; otherwise
                    // the method falls through to return null.
                    if (monitor.ChildsMemenoCount > 0)

                        return new ElementHistoryMementoGroup(Resources.设置增值税率, monitor);

                }


            }
            finally
            {
                this.OperatingTreeList.Refresh();
            }
            return null;

        }

    }
}
