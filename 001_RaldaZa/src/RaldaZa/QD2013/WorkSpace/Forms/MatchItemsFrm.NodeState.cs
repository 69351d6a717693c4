/*
 * Sets tree node icons from the kind of object in each node's Tag, decides whether a tree list row
 * still lacks a match, and removes an FyItem's link to its matched partner. The unmatched test
 * reads a row's bound data first as an item, then as an FyItem.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Interface;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm : Form
    {
       
        private void SetNodeImage(TreeNode newNode)
        {
            // Image indexes follow the node kind: 0 for Document, 1 for Dxgc, 2 for Dwgc, 3 for
            // Fxgc; other tags keep their current images.
            if (newNode.Tag is Document)
            {
                newNode.ImageIndex = 0;
                newNode.SelectedImageIndex = 0;
                return;
            }
            if (newNode.Tag is Dxgc)
            {
                newNode.ImageIndex = 1;
                newNode.SelectedImageIndex = 1;
                return;
            }
            if (newNode.Tag is Dwgc)
            {
                newNode.ImageIndex = 2;
                newNode.SelectedImageIndex = 2;
                return;
            }
            if (newNode.Tag is Fxgc)
            {
                newNode.ImageIndex = 3;
                newNode.SelectedImageIndex = 3;
            }
        }
        private bool IsUnmatchedNode(DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode)
        {
            // If MapXmItem is set but BaseXmItem is null, the row is unmatched. If MapXmItem is
            // null, this check decides nothing and the FyItem check runs.
            item matchData = RaldaZa.UIControl.TreeListExtension.DataAs<item>(treeListNode);
            if (matchData != null && matchData.MapXmItem != null)
            {
                XmItem xmItem = matchData.BaseXmItem;
                if (xmItem == null)
                {
                    return true;
                }
            }
            FyItem fyItem = RaldaZa.UIControl.TreeListExtension.DataAs<FyItem>(treeListNode);
            if (fyItem != null)
            {
                object obj = fyItem.RelationalFyItem;
                if (obj == null)
                {
                    return true;
                }
            }
            // Reached when the node's data is neither kind, or each view shows a counterpart.
            return false;
        }
        private void ClearMatch(FyItem fyItem)
        {
            // RelationalFyItem must be non-null here. The partner's flag is reset before the
            // reference is dropped, since after the next line this item can no longer reach the
            // partner.
            fyItem.RelationalFyItem.IsMatched = false;
            fyItem.RelationalFyItem = null;
            fyItem.RelationalId = 0L;
        }
    }
}
