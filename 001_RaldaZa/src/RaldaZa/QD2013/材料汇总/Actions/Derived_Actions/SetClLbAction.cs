/*
 * Sets the material category LB of every selected summary item to the text of the menu entry that
 * invoked the command. A property memento is recorded per item so the batch can be undone as one
 * group, and the tree list is refreshed whether or not the update succeeds.
 */
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    /// <summary>
    /// 设置材料类别
    /// </summary>
	[Cmd("材料汇总.设置材料类别")]
	public class SetClLbAction : ClhzViewAction
	{
        public SetClLbAction(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            try
            {
                using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                {
                    string cllb;
                    {
                        // The menu entry's tooltip text is itself the category value.
                        cllb = this.MenuToolTipText;
                        foreach (ClHzItem item in this.SelectedList)
                        {
                            // Recorded for each item before its update, even when its LB already
                            // equals cllb.
                            monitor.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                            UpdateHlValue(item, pke =>
                            {
                                // Returning false leaves an entry whose LB already matches
                                // untouched.
                                if (pke.LB == cllb)
                                    return false;
                                pke.LB = cllb;
                                return true;
                            });
                            item.LB = cllb;
                        }
                    }
                    if (monitor.Count > 0)
                        return new ElementHistoryMementoGroup(AppString.Str14879, monitor);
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
