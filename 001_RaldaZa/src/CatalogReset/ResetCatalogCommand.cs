/*
 * Resets the catalog element behind the selected tree node. For each Fxgc below it, the command
 * refills the element from the empty template against its parent Dwgc and marks it as not
 * calculated. All of these changes are gathered into one undo group. The element is then
 * recalculated and the view refreshed. When the selected node is not a GcCatalog, only the refresh
 * runs and null is returned.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.TemplateCenter;
using System;
using System.Windows.Forms;

namespace CatalogReset
{
    [Cmd("目录.重置")]
    internal class ResetCatalogCommand : CatalogCommandBase
    {
        public ResetCatalogCommand(ICatalogView stacker) : base(stacker) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {
            IHistoryMemento historyMemento = null;
            var selectNode = (TreeNode)((TreeView)GcCatalogView.Get).SelectedNode;
            if (selectNode == null || selectNode.Tag == null)
            {
                throw new Exception("选择的节点为空。");
            }
            var extendItemAsGcCat = selectNode.Tag as GcCatalog;
            if (extendItemAsGcCat != null)
            {
                GenAndSetMementoMonitor monitor;
                // The memento group is built inside the using block, before the monitor is
                // disposed.
                using (monitor = new GenAndSetMementoMonitor())
                {
                    extendItemAsGcCat.DeptTraversal<Fxgc>(m => {
                        DocTempleteHelper.InterEmptyGcCatalog(m, m.ParentAs<Dwgc>());
                        m.SetCalcState(false);
                    }, true, true);
                    historyMemento = new ElementHistoryMementoGroup(MessageTable.v3D8OsjXb79(386612), monitor);
                }
                // Recalculation runs after the monitor's block has closed.
                a.Calcer.CalcElement(extendItemAsGcCat, true);
            }
            a.RefreshView(true);
            return historyMemento;
        }
    }
}
