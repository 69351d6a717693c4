/*
 * Helpers for the designer's column tree, whose nodes carry ModuleColumn objects in Tag: a
 * recursive search by column name, recursive auto-visible marking, upward unchecking of parents,
 * and case-insensitive tag or text matching.
 */
using QDDocument;
using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm : Form
    {
        /// <summary>
        /// Depth-first search that stops at the first node whose ModuleColumn name matches exactly;
        /// nodes without a ModuleColumn tag are still descended into.
        /// </summary>
        private bool findNode(string caption, TreeNodeCollection nodes)
        {
            bool enough = false;
            foreach (TreeNode node in nodes)
            {
                ModuleColumn col = node.Tag as ModuleColumn;
                if (col != null && col.ColumnName == caption)
                {
                    enough = true;
                    break;
                }

                // A false subtree result overwrites enough, so the loop simply continues to the
                // next sibling.
                enough = findNode(caption, node.Nodes);
                if (enough)
                    break;
            }
            return enough;
        }

        private void SetNodesChecked(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag as ModuleColumn != null)
                    (node.Tag as ModuleColumn).IsAutoVisibleColumn = true;
                SetNodesChecked(node.Nodes);
            }
        }

        /// <summary>
        /// Only ever unchecks: a checked node with no checked children is cleared and hidden, then
        /// its parent is re-tested, stopping at the first unchanged node.
        /// </summary>
        private void updateParentCheck(TreeNode node)
        {
            if (node == null) return;
            int cnt = 0;
            foreach (TreeNode subNode in node.Nodes)
            {
                if (subNode.Checked)
                    cnt++;
            }
            if (cnt == 0)
            {
                if (node.Checked)
                {
                    node.Checked = false;
                    if (node.Tag as ModuleColumn != null)
                        (node.Tag as ModuleColumn).IsVisible = false;
                    updateParentCheck(node.Parent);
                }
            }
        }

        private bool IsNodeOfEditorType(TreeNode node, string editorType)
        {
            // A null Tag is compared as an empty string.
            return string.Compare((node.Tag == null ? "" : node.Tag.ToString()), editorType, true) == 0;
        }

        private bool IsNodeOfEditorName(TreeNode node, string editorName)
        {
            return string.Compare(node.Text, editorName, true) == 0;
        }
    }
}
