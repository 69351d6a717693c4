/*
 * Re-applies ration data to the items the user picks in a dialog, using the item's MC and DW to
 * find a match. Each matched item has its state captured as a memento, its data overwritten from
 * the first match, and its conversion logs deleted and reset. The views are refreshed and all
 * recorded mementos are returned as one undo group. Null is returned if nothing was changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 重套定额编码
    /// </summary>
    [Cmd("工程量.重置定额编码")]
    public class 重套定额编码New : NewFbfxViewAction
    {
        public 重套定额编码New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        { }

        /// <summary>
        /// Backing field for the property below, which creates the manager on first use and reuses
        /// it afterwards.
        /// </summary>
        RaldaZa.QD2013.DataProcess.RationNavigationManager rationNavigationManager;

        public RationNavigationManager RationNavigationManager
        {
            get
            {
                return rationNavigationManager ?? (rationNavigationManager = new RationNavigationManager(View.RationName));
            }
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (RaldaZa.QD2013.基础单价.右键菜单窗体.重套窗体 form = new 基础单价.右键菜单窗体.重套窗体())
            {
                // Nothing is done unless the dialog closes with OK.
                form.Init(workspace, CharString.OO043);
                form.ShowDialog();

                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // Items for which IsQdDeZx is true are excluded before any processing.
                    List<RaldaZa.QD2013.Model.XmItem> SelectedAndEdItems = form.SelectElements.OfType<RaldaZa.QD2013.Model.XmItem>().Where(x => !x.IsQdDeZx()).ToList();

                    if (SelectedAndEdItems.Count > 0)
                    {
                        using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                        {
                            foreach (XmItem eachEdItem in SelectedAndEdItems)
                            {
                                // Items with an empty BH are skipped without recording a memento.
                                if (string.IsNullOrEmpty(eachEdItem.BH))
                                    continue;

                                // Only the first returned entry is applied; an empty list leaves
                                // the item untouched.
                                List<RationData> les = RationNavigationManager.GetRationDataByMcAndDw(eachEdItem.MC, eachEdItem.DW, true);

                                if (les.Count <= 0)
                                    continue;

                                // The memento must be taken before Data2DeItem2 overwrites the
                                // item, so that undo restores the earlier values.
                                monitor.Add(eachEdItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                                //修改编码
                                DataConvertUtils.Data2DeItem2(les[0], eachEdItem);

                                new CljgHelper(workspace.Document).ApplyLastestCljg(eachEdItem);

                                //记录定额换算日志
                                List<RaldaZa.QD2013.Model.IMemento> newHsMementos = eachEdItem.DeHs.DePubHsLogs
                                    .Select(hs => hs.GenerateMemento(MementoKind.Delete, new string[0])).ToList();

                                // Logs A, B, C are added to the monitor as C, B, A.
                                newHsMementos.Reverse();
                                monitor.AddRange(newHsMementos);

                                // The list is cleared only after its delete mementos have been
                                // built from it.
                                eachEdItem.DeHs.DePubHsLogs.Clear();

                                eachEdItem.DeHsIdent = 0;

                                WjtzHelper.PerformWjtzForDe(eachEdItem, new string[] { KEYS.HsName, KEYS.HsValue, KEYS.DePubHsJsfbl, KEYS.DePubHsBqfbl });

                                eachEdItem.SetCalcState(false);
                            }

                            // Recalculation runs once after the loop rather than once per item.
                            CalcActiveCatalog(false);

                            View.RefreshView(false);
                            View.RefreshActiveExpansionView(false);

                            // The monitor is empty when no item found a match.
                            if (monitor.Count > 0)
                                return new QD2013.HistoryMementos.ElementHistoryMementoGroup(CharString.OO043, monitor);
                        }
                    }
                }
            }

            return null;
        }
    }
}
