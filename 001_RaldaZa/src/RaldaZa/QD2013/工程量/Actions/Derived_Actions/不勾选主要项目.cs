/*
 * Mirrors the action that sets Zyxm: for each selected Qdx XmItem whose Zyxm is true, it saves a
 * memento and then clears the flag. The tree is redrawn, and the changes come back as one history
 * group, or as null when nothing was cleared.
 */
using System.Linq;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions {
    [Cmd("工程量.不勾选主要项目")]
    public class 不勾选主要项目 : FbfxViewAction {
        public 不勾选主要项目(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {
            XmItem xm;
            using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor()) {
                foreach (TreeListNode node in OperatingTreeList.GetSelectedNodes(false, false, false)) {
                    if (node.Tag == null) continue;

                    // A null xm makes the expression true, so non-XmItem tags pass this test and
                    // are dropped at the null check. Items already false are skipped, so they add
                    // no memento and are not counted.
                    if (!((xm = node.Tag as XmItem)?.Zyxm ?? true)) {
                        continue;
                    }
                    if (xm != null) {
                        if (xm.XmType != XmElementType.Qdx) {
                            continue;
                        }

                        // Capturing before the assignment keeps the value true in the memento for
                        // undo.
                        monitor.Add(xm.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        xm.Zyxm = false;
                    }
                    xm = null;
                }
                // Null, not an empty group, is returned when no item changed.
                if (monitor.Mementoes.Any()) {
                    OperatingTreeList.Refresh();
                    return new ElementHistoryMementoGroup("5L6k5Lin6KaB6aG555uu?ح".HS2HX7(), monitor);
                }
            }
            return null;
        }

    }
}
