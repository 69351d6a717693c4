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
    [Cmd("工程量.展开四级分部")]
    public class 展开四级分部 : NewFbfxViewAction
    {
        public 展开四级分部(BillQuantityForm billQuantityForm)
            : base(billQuantityForm) { }
         
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            展开某一层级(4);
            return null;
        }
         
        private void 展开某一层级(int a)
        {
            //先折叠起来
            int catalogLevel = 0;   //当前目录的级数
            // catalogLevel starts at 0 and gains one for the active catalog and each ancestor
            // that is an Fxgc, so depth is counted from the catalog's place in the project.
            GcCatalog currentCatalog = Workspace.ActiveCatalog;
            while (currentCatalog is Fxgc)
            {
                catalogLevel++;
                currentCatalog = currentCatalog.ParentAs<GcCatalog>();
            }

            // zz is how many division levels are left to open. Example: an active unit project
            // has level 0, so zz = 4 - 0 = 4.
            int zz = a - catalogLevel;
            // Collapse first so that only the requested depth ends up open, whatever was expanded
            // before.
            OperatingTreeList.CollapseAll();
            if (zz <= 1)   //如果层级小于等于1，则只折叠起来
            {
                return;
            }
             
            Action<TreeListNode, int> act = null;
            act = (nod, czLevel) =>
            {
                // Only catalog nodes are expanded and walked into. Any other row stops the walk on
                // its branch.
                if (!(nod.Tag is GcCatalog))
                {
                    return;
                }
                nod.Expand();
                // A node reached with czLevel 2 is expanded but its children are not. With zz = 3,
                // the roots open and their catalog children open, which makes zz - 1 levels.
                if (czLevel == 2)
                {
                    return;
                }
                foreach (TreeListNode z in nod.Nodes)
                {
                    act(z, czLevel - 1);
                }
            };
             
            // Every top-level node starts with the full budget zz.
            foreach (TreeListNode t in OperatingTreeList.Nodes)
            {
                act(t, zz);
            }
        }

    }
}
