/*
 * Collapses the operating tree list, then re-expands catalog nodes so divisions are opened to
 * level two, counted relative to the active catalog's depth. The depth is the number of Fxgc steps
 * up from the active catalog. The levels that remain drive a recursive lambda started on each root
 * node.
 */
using System;
using RaldaZa.Framework.Core;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Actions;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    /// <summary>
    /// 展开某层级下所有的分部
    /// </summary>
    [Cmd("工程量.展开二级分部")]
    public class 展开二级分部 : NewFbfxViewAction
    {
        public 展开二级分部(BillQuantityForm billQuantityForm)
            : base(billQuantityForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            展开某一层级(2);
            return null;
        }
         
        private void 展开某一层级(int a)
        {
            //先折叠起来
            int catalogLevel = 0;   //当前目录的级数
            // The level grows by one for the active catalog and each ancestor that is an Fxgc, so
            // a unit project counts 0.
            GcCatalog currentCatalog = Workspace.ActiveCatalog;
            while (currentCatalog is Fxgc)
            {
                catalogLevel++;
                currentCatalog = currentCatalog.ParentAs<GcCatalog>();
            }

            // Example: an active unit project has level 0, so zz = 2. An active Fxgc whose parent
            // is not an Fxgc has level 1, so zz = 1 and the tree is only collapsed.
            int zz = a - catalogLevel;
            OperatingTreeList.CollapseAll();
            if (zz <= 1)   //如果层级小于等于1，则只折叠起来
            {
                return;
            }
             
            // Assigned null first so that the lambda can call itself.
            Action<TreeListNode, int> act = null;
            act = (nod, czLevel) =>
            {
                // Nodes whose Tag is not a GcCatalog stay collapsed, and their children are
                // skipped.
                if (!(nod.Tag is GcCatalog))
                {
                    return;
                }
                nod.Expand();
                // czLevel starts at zz and drops by one per depth, so nodes are expanded zz - 1
                // levels deep. With zz = 2, only the root nodes are expanded.
                if (czLevel == 2)
                {
                    return;
                }
                foreach (TreeListNode z in nod.Nodes)
                {
                    act(z, czLevel - 1);
                }
            };
             
            foreach (TreeListNode t in OperatingTreeList.Nodes)
            {
                act(t, zz);
            }
        }

    }
}
