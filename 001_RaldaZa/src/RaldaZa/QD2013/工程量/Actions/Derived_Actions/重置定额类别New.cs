/*
 * Shows a selection dialog and reassigns GCLB on each chosen XmItem for which IsQdDeZx returns
 * false. For each such item it records a memento and looks up ration data by the item's BH. When
 * data is found, it takes GCLB from the document's QfLbHelper and clears the item's calc state. It
 * then recalculates the active catalog, refreshes the views and returns the mementos as one undo
 * group. It returns null when the dialog is not confirmed or no item qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 重置定额类别
    /// </summary>
    [Cmd("工程量.重置定额类别")]
    public class 重置定额类别New : NewFbfxViewAction
    {
        public 重置定额类别New(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }

        private RationNavigationManager _rationNavigationManager;
        public RationNavigationManager RationNavigationManager
        {
            get
            {
                // Built on first use from View.RationName and then kept for this action instance,
                // so a later change to RationName does not rebuild it.
                if (_rationNavigationManager == null)
                    _rationNavigationManager = new RationNavigationManager((string)View.RationName);
                return _rationNavigationManager;
            }
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (重套窗体 frm = new 重套窗体())
            {
                frm.Init(workspace, "重置定额类别");
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    List<XmItem> xmList = frm.SelectElements.OfType<XmItem>().Where(x => !x.IsQdDeZx()).ToList();
                    if (xmList.Count() > 0)
                    {
                        List<IMemento> memoList = new List<IMemento>();
                        foreach (XmItem xmItem in xmList)
                        {
                            // The memento is captured before any change and is added even when the
                            // lookup below finds nothing, so the undo group can hold entries for
                            // unchanged items.
                            memoList.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue));
                            // Only the first match is used; with no match the item keeps its GCLB.
                            RationData data = RationNavigationManager.GetRationData(xmItem.BH, true, "", false, false).FirstOrDefault();
                            if (data != null)
                            {
                                xmItem.GCLB = workspace.Document.GetHelpers().QfLbHelper.GetXmQfLb(xmItem, string.Empty);
                                // The calc state is cleared per item before CalcActiveCatalog runs
                                // once for the whole batch.
                                xmItem.SetCalcState(false);
                            }
                            // In IsShModel mode the change type is recorded through the same
                            // memento list, so it is undone with the rest.
                            if (JjCommon.IsShModel)
                                MultiDocumentHelper.SetItemChangeType(xmItem, memoList);
                        }
                        CalcActiveCatalog(false);
                        OperatingTreeList.Refresh();
                        View.RefreshActiveExpansionView(true);
                        return new ElementHistoryMementoGroup("重置定额类别", memoList);
                    }
                }
            }
            // Null signals that there is nothing to put on the undo history.
            return null;
        }
    }
}
