/*
 * After a yes answer, runs BcBm on every item from GetClHzList whose BH is null or empty, skipping
 * items that already have one, and returns the mementos gathered by the monitor as one undo group.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Windows.Forms;
namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.补充编码")]
    public class 补充编码 : ClhzViewAction
    {
        public 补充编码(MaterialSummaryYgForm materialSummaryForm) : base(materialSummaryForm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var monitor = new GenAndSetMementoMonitor())
            {
                if (SysUtils.CxMsgYes(string.Format("是否补充「{0}」的【材料编码】", MenuToolTipText), "提示", MessageBoxDefaultButton.Button1))
                {
                    foreach (ClHzItem item in this.View.GetClHzList())
                    {
                        if (string.IsNullOrEmpty(item.BH))
                        {
                            BcBm(item);
                        }
                    }
                    // The count stays zero when no memento was gathered, for example when every
                    // item already has a BH; then the tree is not refreshed and null is returned.
                    if (monitor.Count > 0)
                    {
                        OperatingTreeList.Refresh();
                        return new ElementHistoryMementoGroup("材料汇总_补充编码", monitor);
                    }
                }
            }
            return null;
        }

    }
}
