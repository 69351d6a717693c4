/*
 * Walks every node of the operating tree, expanding each node whose tag is a GcCatalog and
 * collapsing all others. The tree thus opens through its catalog levels, while the rows under them
 * stay closed.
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
    [Cmd("工程量.展开到清单")]
    public class 展开到清单 : NewFbfxViewAction
    {
        public 展开到清单(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            Action<TreeListNodes> act = null;
            act = (nodes) =>
            {
                foreach (TreeListNode node in nodes)
                {
                    if (node.Tag is GcCatalog)
                    {
                        node.Expand();
                    }
                    else
                    {
                        node.Expanded = false;
                    }

                    // Recursion also enters collapsed nodes, so nested nodes beneath them are set
                    // the same way.
                    act(node.Nodes);
                }
            };
            act(OperatingTreeList.Nodes);


            return null;
        }
    }
}
