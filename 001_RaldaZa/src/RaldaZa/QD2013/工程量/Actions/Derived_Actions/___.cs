/*
 * Runs the block restore command: a selection form is shown, and each chosen item has its most
 * recent DePubHsLogs entry undone. Mementos are gathered for undo before each change, then the
 * active catalog is recalculated and the views are refreshed.
 */
using System.Linq;

using RaldaZa.Framework.Controls;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using System.Windows.Forms;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.Actions;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 工程量恢复块所对应的定额数据
    /// </summary>
    [Cmd("工程量.块恢复")]
    public class 块恢复 : FbfxViewAction
    {
        public 块恢复(BillQuantityForm billQuantityForm)
          : base(billQuantityForm)
        {
        }

        /// <summary>
        /// 包含了各种相关算法的管理器
        /// </summary>
        public RationNavigationManager RationNavigationManager
        {
            // Built on first access from View.RationName and cached for the life of this action.
            get { return _rationNavigationManager ?? (_rationNavigationManager = new RationNavigationManager(View.RationName)); }
        }

        RationNavigationManager _rationNavigationManager;

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {

            using (var 重套窗体 = new RaldaZa.QD2013.基础单价.右键菜单窗体.重套窗体())
            {
                #region 初始化重套窗体并显示重套窗体
                重套窗体.Init(workspace, "块恢复");
                重套窗体.ShowDialog();
                #endregion

                #region 处理结果
                if (重套窗体.DialogResult == DialogResult.OK)
                {
                    // Keeps only XmItem selections for which IsQdDeZx is false.
                    var 推荐的定额列表 = 重套窗体.SelectElements.OfType<XmItem>().Where(x => !x.IsQdDeZx()).ToList();
                    if (推荐的定额列表.Count > 0)
                    {
                        using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                        {
                            foreach (XmItem xmItem in 推荐的定额列表)
                            {
                                // Property values are captured before any change so that undo can
                                // restore them.
                                monitor.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue));
                                if (xmItem.DeHs.DePubHsLogs.Count > 0)
                                {
                                    // Only the last entry is undone: with three logs, the one at
                                    // index 2 is cancelled and the earlier two stay.
                                    var log = xmItem.DeHs.DePubHsLogs[xmItem.DeHs.DePubHsLogs.Count - 1];
                                    // Recorded before CalcelHs so the memento captures the log
                                    // while it is still present.
                                    monitor.Add(log.GenerateMemento(MementoKind.Delete));
                                    xmItem.CalcelHs(log.Ident);
                                    xmItem.SetCalcState(false);
                                }
                            }
                            // Recalculates before the refreshes so that the views show the updated
                            // values.
                            CalcActiveCatalog(false);
                            View.RefreshView(false);
                            View.RefreshActiveExpansionView(false);

                            if (monitor.Count > 0)
                            {
                                return new ElementHistoryMementoGroup("块恢复", monitor);
                            }
                        }
                    }
                }
                #endregion
            }
            // Null is returned when the form is not confirmed, nothing qualifies, or no memento
            // was recorded.
            return null;
        }
    }


}
