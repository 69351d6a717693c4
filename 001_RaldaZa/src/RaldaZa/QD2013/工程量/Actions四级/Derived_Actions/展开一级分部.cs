/*
 * Collapses the operating tree list, then expands catalog nodes from the roots down to a depth
 * taken from where the active catalog sits. Start subtracts the count k of Fxgc ancestors above
 * the active catalog from the requested level. The remainder qx drives a recursive delegate only
 * when it exceeds 1.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Actions;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    /// <summary>
    /// 展开一级分部
    /// </summary>
    [Cmd("工程量.展开一级分部")]
    public class 展开一级分部 : NewFbfxViewAction
    {
        public 展开一级分部(BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            Start(1);
            return null;
        }
        private void Start(int level)
        {
            int k = 1, qx;
            GcCatalog gc;
            IDocumentWorkspace Workspace = this.Workspace;
            gc = Workspace.ActiveCatalog.ParentAs<GcCatalog>();
            // k ends as 1 plus the number of consecutive Fxgc catalogs starting at the parent;
            // e.g. an Fxgc parent whose own parent is not Fxgc gives k = 2, so level 1 gives qx =
            // -1.
            while (gc is Fxgc)
            {
                k++;
                gc = gc.ParentAs<GcCatalog>();
            }
            qx = level - k;
            TreeList tl = base.OperatingTreeList as TreeList;
            tl.CollapseAll();
            if (qx > 1)
            {
                Action<TreeListNode, int> act = null;
                act = delegate (TreeListNode nod, int czLevel)
                {
                    // A node whose Tag is not a GcCatalog stays collapsed, and its children are
                    // not visited.
                    if (!(nod.Tag is GcCatalog))
                    {
                        return;
                    }
                    nod.Expand();
                    // A remaining depth of 2 expands this node but stops the descent.
                    if (czLevel == 2)
                    {
                        return;
                    }
                    foreach (TreeListNode node in nod.Nodes)
                    {
                        act(node, --czLevel);
                    }
                };
                foreach (TreeListNode nod in tl.Nodes)
                {
                    act(nod, qx);
                }
            }
        }
    }
}
