/*
 * Walks a tree list node collection depth-first, calling the callback on each parent before its
 * children, and descends into child collections unless told not to.
 */
using System;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Design;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Native;

namespace RaldaZa.UIControl
{
    public partial class cxTreeList :TreeList
    {



        public static void ForEachTreeListNode(TreeListNodes treeListNodes, Action<TreeListNode> action, bool includeSubTrees = true)
        {
            // Assigned null first so the lambda below can call itself recursively through this
            // variable.
            Action<TreeListNodes> forEachTreeListNode = null;
            forEachTreeListNode = nodes =>
            {
                foreach (TreeListNode info in nodes)
                {
                    // A null action still walks every node but does nothing.
                    action?.Invoke(info);

                    // When false, only the nodes directly in the passed collection are visited.
                    if (includeSubTrees)
                        forEachTreeListNode(info.Nodes);
                }
            };
            forEachTreeListNode(treeListNodes);
        }
    }

}
