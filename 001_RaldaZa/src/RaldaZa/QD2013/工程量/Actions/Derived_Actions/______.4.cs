/*
 * Marks the selected bill items as Zyxm in one undoable step. Each selected tree node whose Tag is
 * an XmItem of type Qdx, with Zyxm not yet true, first has its current state saved by the monitor
 * and is then flagged. The tree is redrawn and the saved mementos are returned as one history
 * group, or null if no item changed.
 */
using System.Linq;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions {
    [Cmd("工程量.勾选主要项目")]
    public class 勾选主要项目 : FbfxViewAction {
        public 勾选主要项目(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {
            XmItem xm;
            using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor()) {
                foreach (TreeListNode node in OperatingTreeList.GetSelectedNodes(false, false, false)) {
                    if (node.Tag == null) continue;

                    // If the Tag is not an XmItem, xm is null and the expression yields false, so
                    // the node is not skipped here but drops out at the null check below; items
                    // that are already true are skipped, so they add no memento.
                    if ((xm = node.Tag as XmItem)?.Zyxm ?? false) continue;

                    if (xm != null) {
                        if (xm.XmType != XmElementType.Qdx) {
                            continue;
                        }

                        // The memento is taken before Zyxm is set, so it holds the old value for
                        // undo.
                        monitor.Add(xm.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        xm.Zyxm = true;
                    }

                    xm = null;
                }
                // With no mementos the method returns null rather than an empty group.
                if (monitor.Mementoes.Any()) {
                    OperatingTreeList.Refresh();
                    return new ElementHistoryMementoGroup("5YuS6YCJ5Li76KaB6aG555uu?ح".HS2HX7(), monitor);
                }
            }
            return null;
        }
    }
}
