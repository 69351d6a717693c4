/*
 * Searches tree list nodes for the one whose Tag is a given element and focuses it in the owning
 * form's tree. Owner, element and findAction must be set before FindElementNode runs.
 */
using System;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using 总价措施费扩展.共享;
using 总价措施费扩展.综合单价.接口;

namespace RaldaZa.QD2013.UnitPriceFormation.Forms
{
    public partial class 综合单价窗体 : BaseZjCsFyExpansionView, IZhDjFormExpansion
    {
        private sealed partial class FocusSearchState
        {
            public Element element;
            public 综合单价窗体 Owner;
            public bool finded;
            public Action<TreeListNodes> findAction;

            internal void FindElementNode(TreeListNodes nodes)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
                {
                    // Tag is typed as object, so this compares references: only the same Element
                    // instance matches.
                    if (node.Tag == element)
                    {
                        Owner.treeListControl.FocusedNode = node;
                        finded = true;
                        return;
                    }
                    // Stops the scan once a match has been found in an earlier sibling's subtree
                    // through findAction.
                    if (finded) return;
                    // Child collections are visited through the delegate, so the caller decides
                    // how the descent happens.
                    findAction(node.Nodes);
                }
            }
        }
    }
}
