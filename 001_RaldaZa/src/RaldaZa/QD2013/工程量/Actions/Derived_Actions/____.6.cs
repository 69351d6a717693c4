/*
 * Re-applies ration data to items picked in a dialog and records the changes as one undoable
 * group. For each chosen XmItem that IsQdDeZx does not flag, the action saves a memento, looks up
 * ration data by the item's BH and copies the first match onto the item. It then clears the item's
 * adjustment logs, resets its calculation state, recalculates the active catalog once and
 * refreshes both views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.DataProcess;
using DevExpress.XtraEditors;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.重套定额")]
    public class 重套定额 : FbfxViewAction
    {
        private RaldaZa.QD2013.DataProcess.RationNavigationManager rationNavigationManager;

        public 重套定额(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        { }

        public RaldaZa.QD2013.DataProcess.RationNavigationManager RationNavigationManager
        {
            // Created on first use from the view's RationName and reused on later calls.
            get { return rationNavigationManager ?? (rationNavigationManager = new RaldaZa.QD2013.DataProcess.RationNavigationManager(this.View.RationName)); }
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
           重套窗体 form = new 重套窗体();
            try
            {
                form.Init(workspace, "重套定额");
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                { 
                    // Items for which IsQdDeZx returns true are skipped.
                    var items = form.SelectElements.OfType<XmItem>().Where(x => !(x.IsQdDeZx())).ToList();
                    if (items.Count > 0)
                    {
                        GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor();
                        try
                        {
                            foreach (XmItem xmItem in items)
                            {
                                // The memento is taken before any change, so undo restores the old
                                // values. Items with no ration data still get one.
                                monitor.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                List<RationData> datas = RationNavigationManager.GetRationData(xmItem.BH, true, "", false);
                                // When BH matches nothing, the item keeps its data and the loop
                                // moves on.
                                if (datas.Count <= 0)
                                {
                                    continue;
                                }
                                // MC is saved before conversion so that the NotUpdateMc setting
                                // can put it back afterwards.
                                string mc = xmItem.MC;
                                DataConvertUtils.Data2DeItem2(datas[0], xmItem);

                                if (AppSetting.GclSetting.NotUpdateMc)
                                {
                                    xmItem.MC = mc;
                                }
                                new CljgHelper((Document)workspace.Document).ApplyLastestCljg(xmItem);
                                // This clears the children of the focused tree node, not nodes
                                // tied to xmItem.
                                OperatingTreeList.FocusedNode.Nodes.Clear();
                                // Delete mementos are built before the logs are cleared and are
                                // added in reverse log order.
                                List<IMemento> ls = ((DeHs)xmItem.DeHs).DePubHsLogs.Select(hs => hs.GenerateMemento(MementoKind.Delete, new string[0])).ToList();
                                ls.Reverse();
                                monitor.AddRange(ls);
                                ((DeHs)xmItem.DeHs).DePubHsLogs.Clear();
                                xmItem.DeHsIdent = 0;
                                WjtzHelper.PerformWjtzForDe(xmItem, new string[] { "xmdj", "sysmoney", "zhjderate", "jcjsderate" });
                                xmItem.SetCalcState(false);
                            }
                            // Runs once after the loop, so all changed items are recalculated
                            // together.
                            this.CalcActiveCatalog(false);
                            ((BaseExpansionView)this.View).RefreshView(false);
                            ((BillQuantityForm)this.View).RefreshActiveExpansionView(false);
                            if (monitor.Count > 0)
                            {
                                // Reached whenever items is non-empty, because each item adds at
                                // least one memento.
                                return new ElementHistoryMementoGroup("重套定额", monitor);
                            }
                        }
                        finally
                        {
                            if (monitor != null) ((IDisposable)monitor).Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (form != null) ((IDisposable)form).Dispose();
            }
            
            // Reached when the dialog is not confirmed or no item qualifies.
            return null;
        }
    }
}
