/*
 * Collapses the operating tree, then expands catalog nodes to a depth of three, counted from the
 * outermost catalog that encloses the active one. The depth therefore shrinks by one for each Fxgc
 * in the active catalog's parent chain.
 */
using System;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using RaldaZa.QD2013.工程量.Actions;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    [Cmd("工程量.展开三级分部")]
    public class 展开三级分部 : NewFbfxViewAction
    {
        public 展开三级分部(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            this.展开全部分部分项(3);
            return null;
        }

        private void 展开全部分部分项(int level)
        {
            int value = 0;


            // Value counts the active catalog and each ancestor that is an Fxgc; e.g. an Fxgc
            // under an Fxgc gives value 2, so level 3 leaves czLevel 1 and nothing expands.
            GcCatalog catalog = Workspace.ActiveCatalog;
            while (catalog is Fxgc)
            {
                catalog = catalog.ParentAs<GcCatalog>();
                value++;
            }

            int czLevel = level - value;

            // Collapsing first means nodes opened earlier do not stay open beyond the requested
            // depth.
            OperatingTreeList.CollapseAll();

            // A czLevel of 1 or less leaves the whole tree collapsed.
            if (czLevel > 1)
            {

                Action<TreeListNode, int> act = null;
                act = (nod, czLevel2) =>
                {
                    // Rows whose tag is not a GcCatalog stay collapsed, and their subtrees are
                    // skipped.
                    if (!(nod.Tag is GcCatalog))
                    {
                        return;
                    }

                    nod.Expand();


                    // czLevel2 is the remaining depth: a node reached with 2 expands but its
                    // children stay closed. With czLevel 3, the roots open and so do their catalog
                    // children, which is czLevel minus 1 levels.
                    if (czLevel2 == 2)
                    {
                        return;
                    }


                    foreach (TreeListNode node in nod.Nodes)
                    {
                        act(node, czLevel2 - 1);
                    }
                };

                foreach (TreeListNode node in OperatingTreeList.Nodes)
                {
                    act(node, czLevel);
                }

            }

        }
    }
}
