/*
 * Two undoable commands change fields on XmItem elements in the current view. Each records a
 * memento for an element before changing it, collecting them in one GenAndSetMementoMonitor. Each
 * returns an ElementHistoryMementoGroup only when at least one memento was collected, and null
 * otherwise. The first marks the tree-list selection, and the elements under it, as temporarily
 * deleted. The second copies an item's MC onto one matching HLItem for the items picked in a
 * dialog.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Core;

using RaldaZa.QD2013.Model;
using System;
using RaldaZa.QD2013.BillQuantity;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.临时删除")]
    public class 临时删除New : NewFbfxViewAction
    {

        public 临时删除New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }
        /// <summary>
        /// Any exception inside the loop is caught and turned into a null result, so no history
        /// group is returned in that case.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            try
            {
                using (GenAndSetMementoMonitor mementoMonitor = new GenAndSetMementoMonitor())
                {
                    foreach (var item in OperatingTreeList.Selection)
                    {
                        if (item != null && item.Tag is XmItem)
                        {
                            XmItem xm = (item.Tag as XmItem);
                            // Subtotal rows (Fbxj) and invalid items are skipped; Gsxj rows are
                            // marked, as 工程量.取消临时删除 restores them.
                            if (!(xm.IsFbxj() || xm.IsInvalid))
                            {
                                // The memento is taken before TempDel is set, so it holds the old
                                // value that undo restores.
                                mementoMonitor.Add(xm.GenerateMemento(MementoKind.ChangedPropValue));
                                xm.TempDel = true;
                                // For a Qdx item, each child XmItem and every HLItem of that child
                                // are also marked, each with its own memento.
                                if (xm.IsQdx()) //清单下有子项
                                {
                                    foreach (XmItem tmpxm in xm.XmItems) //清单子项
                                    {
                                        mementoMonitor.Add(tmpxm.GenerateMemento(MementoKind.ChangedPropValue));
                                        tmpxm.TempDel = true;
                                        tmpxm.HLItems.ForEachElements(x =>
                                        {
                                            mementoMonitor.Add(x.GenerateMemento(MementoKind.ChangedPropValue));
                                            x.TempDel = true;
                                        }, true);
                                        // This clears the child's calculated state before the
                                        // catalog recalculation further down.
                                        tmpxm.SetCalced(false, true); //设置定额子项未计算
                                    }
                                }
                                else if (xm.IsDex())//定额下有子项
                                {
                                    xm.HLItems.ForEachElements(x =>
                                    {
                                        mementoMonitor.Add(x.GenerateMemento(MementoKind.ChangedPropValue));
                                        x.TempDel = true;
                                    }, true);
                                    xm.SetCalced(false, true); //设置定额子项未计算
                                }

                            }

                        }

                    }
                    // An empty selection, or a selection with only skipped rows, leaves the count
                    // at zero, so nothing is recalculated or refreshed and null is returned.
                    if (mementoMonitor.Count > 0)
                    {
                        View.CalcActiveCatalog(false);
                        View.RefreshView(false);
                        return new ElementHistoryMementoGroup("临时删除", mementoMonitor);
                    }
                }

            }
            catch
            {
                return null;
            }

            return null;
        }
    }

    [Cmd("工程量.主材设备名称等于定额名称")]  //特殊包机
    public class 主材设备名称等于定额名称New : NewFbfxViewAction
    {

        public 主材设备名称等于定额名称New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {

            using (var frm = new 基础单价.右键菜单窗体.重套窗体())
            {
                // The dialog is set up with the command name and decides which elements end up in
                // SelectElements.
                frm.Init(workspace, "主材设备名称等于定额名称");
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Items for which IsQdDeZx is true are excluded before any renaming.
                    var qdlist = frm.SelectElements.OfType<XmItem>().Where(x => !x.IsQdDeZx()).ToList();
                    if (qdlist.Count > 0)
                    {
                        using (var mementoMonitor = new GenAndSetMementoMonitor())
                        {
                            foreach (var item in qdlist)
                            {
                                var ss = item.HLItems.Where(p => p.LB == "设备包机费" || p.LB == "措施包机费");
                                // A rename happens only when exactly one HLItem has one of the two
                                // LB values. For example, an item holding one 设备包机费 and one 措施包机费
                                // gets a count of 2 and is left unchanged.
                                if (ss.Count() == 1)
                                {
                                    var hl = ss.First();
                                    // A memento is added only when the names differ, so items that
                                    // already match add nothing to the group.
                                    if (item.MC != hl.MC)
                                    {
                                        mementoMonitor.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                                        hl.MC = item.MC;
                                    }

                                }
                            }
                            // Recalculation and refresh run whenever the filtered list is
                            // non-empty, even if no name changed.
                            CalcActiveCatalog(false);
                            View.RefreshView(false);
                            View.RefreshActiveExpansionView(false);
                            if (mementoMonitor.Count > 0)
                                return new ElementHistoryMementoGroup("主材设备名称等于定额名称", mementoMonitor);
                        }
                    }
                }
            }

            // This is reached when the dialog is not confirmed with OK, when the filtered list is
            // empty, or when no name changed.
            return null;
        }
    }
}
