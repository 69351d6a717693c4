/*
 * After a yes answer, clears the XGBJ mark on each root node's ClHzItem and, through UpDateItems,
 * on its sub-items. The sub-items also have their calculation state reset and ReCalcShDjByZZSL
 * run. A memento is taken from each item before it is changed, and the collected mementos are
 * returned as one undo group. A no answer returns null.
 */
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.清空修改标记")]
    public class 清空修改标记 : ClhzViewAction
    {
        public 清空修改标记(MaterialSummaryYgForm materialSummaryForm) : base(materialSummaryForm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var monitor = new GenAndSetMementoMonitor())
            {
                if (SysUtils.CxMsgYes(string.Format("是否清空「{0}」的【修改标记】操作", MenuToolTipText), "提示", MessageBoxDefaultButton.Button1))
                {
                    foreach (TreeListNode node in this.OperatingTreeList.Nodes)
                    {
                        ClHzItem item = node.Tag as ClHzItem;
                        //历史性记录
                        monitor.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                        // The mark is cleared only after the memento above is taken, so undo
                        // restores the earlier value.
                        item.XGBJ = null;
                        item.UpDateItems(p =>
                        {
                            MementoMonitorVistor.Notify(() => p.GenerateMemento(MementoKind.ChangedPropValue));
                            p.SetCalcState(false);
                            p.XGBJ = null;
                            p.ReCalcShDjByZZSL();
                        });
                    }
                    // This count is zero when the tree has no root nodes; then nothing is
                    // refreshed and null is returned.
                    if (monitor.Count > 0)
                    {
                        OperatingTreeList.Refresh();
                        View.RefreshJgInfo();
                        return new ElementHistoryMementoGroup("清空修改标记", monitor);
                    }
                }
            }
            return null;
        }
    }
}
