/*
 * Reverses the TempDel flag for each selected HLItem that has it set, and also clears it on that
 * item's BcpItems and their BcpItems. Before each change it stores a ChangedPropValue memento, and
 * it calls SetCalced(false, true) on every item it resets. For each restored top-level item,
 * ProcTempDel also clears ShDel on the nearest enclosing XmItem and that XmItem's parent. As in
 * the marking action, mementos are returned as one group only if any were recorded, and null is
 * returned otherwise or on exception.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    [Cmd("消耗量.取消临时删除")]
    public class 取消临时删除 : XhlViewAction
    {
        public 取消临时删除(Consumption.Forms.ConsumeCompositionsFrm consumeCompositionsFrm)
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
                            // Only the top-level item's flag is checked. Its children and
                            // grandchildren are reset without checking their own flags, so each of
                            // them gets a memento.
                            if(item.TempDel)
                            {
                                m.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                                item.TempDel = false;
                                item.SetCalced(false, true);
                                // ProcTempDel runs once for each restored top-level item, not for
                                // the children or grandchildren.
                                ProcTempDel(item);
                                foreach (HLItem son in item.BcpItems)
                                {
                                    m.Add(son.GenerateMemento(MementoKind.ChangedPropValue));
                                    son.TempDel = false;
                                    son.SetCalced(false, true);
                                    foreach (HLItem hlR in son.BcpItems)
                                    {
                                        m.Add(hlR.GenerateMemento(MementoKind.ChangedPropValue));
                                        hlR.TempDel = false;
                                        hlR.SetCalced(false, true);
                                    }
                                }
                            }
                        }
                    }

                    if (m.Count > 0)
                    {
                        workspace.RefreshActiveExpansionView(true);
                        return new HistoryMementos.ElementHistoryMementoGroup(
                            "取消临时删除",
                            m
                            );
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }


        /// <summary>
        /// Works on the nearest XmItem found by ReversalParent&lt;XmItem&gt;(false), and goes at
        /// most one parent level up. For example, if item X sits under XmItem A with parent B and
        /// both have ShDel set, both are cleared. If A has ShDel unset, the method returns early
        /// and B keeps its ShDel even when it is set.
        /// </summary>
        private void ProcTempDel(HLItem hlItem)
        {
            var xmItem = hlItem.ReversalParent<XmItem>(false);
            if (!xmItem.ShDel) return;
            xmItem.ShDel = false;
            var parent = xmItem.ParentAs<XmItem>();
            // A top-level XmItem has no XmItem parent, so only its own flag is cleared.
            if (parent == null) return;
            if (parent.ShDel)
            {
                parent.ShDel = false;
            }
        }
    }
}
