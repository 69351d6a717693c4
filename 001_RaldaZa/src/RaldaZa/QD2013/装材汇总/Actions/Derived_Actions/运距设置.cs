/*
 * Opens 运距设置Form with every item and the tree's current selection, and on OK marks the view
 * changed and repaints the tree; nothing is done when CheckLastCatalog returns true.
 */
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.装材汇总.Forms;
using RaldaZa.QD2013.QdViewShare.基础数据导航.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    /// <summary>
    /// 运距设置
    /// </summary>
    [Cmd("装材汇总.运距设置")]
    public class 运距设置 : ZchzViewAction
    {
        public 运距设置(装材汇总Form view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (CheckLastCatalog())
            {
                return null;
            }
            using (运距设置Form frm = new 运距设置Form())
            {
                frm.Workspace = workspace;
                frm.AllItems = ZpsClList;
                // The selected tree nodes are mapped to their Tag objects, and OfType drops any
                // tag that is null or not a ZpsClItem.
                frm.SelectItems = this.OperatingTreeList.GetSelectedNodes(false, false, false).Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<ZpsClItem>().ToList();

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    View.IsChange = true;
                    OperatingTreeList.Refresh();
                }
                // Null is returned in both outcomes, so no undo history is recorded for the
                // dialog's changes.
                return (null);
            }
        }


    }
}
