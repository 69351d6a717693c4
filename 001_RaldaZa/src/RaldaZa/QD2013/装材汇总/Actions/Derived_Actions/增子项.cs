/*
 * Adds a child item to the parent list found from the current selection. It sets the item's GSJD
 * from the active catalog, shows it in the tree when it qualifies, passes it to the workspace
 * runner, and recalculates the active catalog. It returns null on every path.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.装材汇总.Forms;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    [Cmd("装材汇总.增子项")]
    public class 增子项 : ZchzViewAction
    {
        public 增子项(装材汇总Form view)
            : base(view)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            TreeListNode NewAdd = null;
            // When this check returns true, the action stops before touching the tree.
            if (this.CheckLastCatalog())
            {
                return null;
            }
            this.CheckTreeList();
            // The finally block pairs this with EndUnboundLoad, so tree updates resume even if
            // adding or calculating throws.
            OperatingTreeList.BeginUnboundLoad();
            try
            {
                Model.ZpsClList parent;
                TreeListNode parentNode;
                if (this.GetParentObj(out parentNode, out parent))
                {
                    Model.ZpsClItem child = parent.Add();
                    child.GSJD = (string)workspace.GetGSJD(workspace.ActiveCatalog);
                    child.SetCalcState(false);
                    // A child failing this check still stays in the model and reaches the runner;
                    // it just gets no tree node.
                    if (this.CheckBandNode(child))
                    {
                        NewAdd = (TreeListNode)OperatingTreeList.AppendObject(parentNode, child);
                    }
                    workspace.Runer.PerformElementAdd(child);
                    workspace.Calcer.CalcActiveCatalog(false);
                    this.View.IsChange = true;
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                // Focus moves only after loading ends, and only when a node was actually appended.
                if (NewAdd != null)
                {
                    this.FocuseThisNode (NewAdd);
                    this.FocuseThisList();
                }
            }

            return null;
        }

    }
}
