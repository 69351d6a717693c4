/*
 * Marks each selected HLItem in the operating tree list as TempDel, along with its BcpItems and
 * their BcpItems two levels down. Before each change it records a ChangedPropValue memento, and it
 * calls SetCalced(false, true) on every item it marks. The mementos gather in a
 * GenAndSetMementoMonitor. If any were recorded, the active expansion view is refreshed and they
 * are returned as one undo group; otherwise, or on any exception, null is returned.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    [Cmd("消耗量.临时删除")]
    public class 临时删除 : XhlViewAction
    {
        public 临时删除(Consumption.Forms.ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            try
            {
                using (GenAndSetMementoMonitor m = new GenAndSetMementoMonitor())
                {
                    foreach (TreeListNode node in this.OperatingTreeList.Selection)
                    {
                        if (node != null && node.Tag is HLItem)
                        {
                            HLItem item = node.Tag as HLItem;
                            // An item already flagged is skipped together with its whole subtree,
                            // so selecting only deleted items adds no mementos.
                            if (!item.TempDel)
                            {
                                // The memento is taken before the flag changes so that undo can
                                // restore the earlier TempDel value.
                                m.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                                item.TempDel = true;
                                item.SetCalced(false, true);
                                foreach (HLItem son in item.BcpItems)
                                {
                                    if (!son.TempDel)
                                    {
                                        m.Add(son.GenerateMemento(MementoKind.ChangedPropValue));
                                        son.TempDel = true;
                                        son.SetCalced(false, true);
                                        // Descent stops here: the BcpItems of grandchildren are
                                        // not visited.
                                        foreach (HLItem hlR in son.BcpItems)
                                        {
                                            m.Add(hlR.GenerateMemento(MementoKind.ChangedPropValue));
                                            hlR.TempDel = true;
                                            hlR.SetCalced(false, true);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // For example, if all three selected items were already TempDel, Count stays
                    // 0, the view is not refreshed and no history entry is made.
                    if (m.Count > 0)
                    {
                        workspace.RefreshActiveExpansionView(true);
                        return new HistoryMementos.ElementHistoryMementoGroup(
                            "临时删除",
                            m
                            );
                    }
                }
            }
            catch
            {
                // An exception gives the same null result as a run that changed nothing.
                return null;
            }
            return null;
        }
    }
}
