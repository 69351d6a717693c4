/*
 * Moves the selected node of the IJuZnSp8cd tree one place up or down among its siblings, and sets
 * which context-menu items are enabled for the current selection. Each move handler removes the
 * node from its parent's collection, or from the tree's root collection for a top-level node. It
 * then reinserts the node one slot away and reselects it, with the AfterSelect handler ppKSyagPk7
 * detached while this happens. The Opening handler enables d3mZW5BLHx and BkAZAr0jJY under the
 * same first- and last-sibling tests the move handlers use to return early.
 */
using System;
using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm : Form
    {
        private void MoveUpMenuItem_Click(object sender, EventArgs e)
        {
            if (this.IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }
            // Index is the position within the node's own sibling collection, so 0 means first
            // among its siblings at any depth and there is nothing to move up.
            if (this.IJuZnSp8cd.SelectedNode.Index == 0)
            {
                return;
            }
            // Removing, reinserting and reselecting the node each change the selection. Detaching
            // ppKSyagPk7 keeps it from running on those intermediate states, and finally
            // reattaches it even if a step throws.
            this.IJuZnSp8cd.AfterSelect -= new TreeViewEventHandler(this.ppKSyagPk7);
            try
            {
                int index = this.IJuZnSp8cd.SelectedNode.Index;
                TreeNode treeNode = this.IJuZnSp8cd.SelectedNode;
                // A Level 0 node has no Parent and lives in the tree's own Nodes collection.
                // Reinserting the same TreeNode carries its children along. Example: at index 2,
                // RemoveAt(2) then Insert(1) leaves it second.
                if (treeNode.Level != 0)
                {
                    TreeNode parent = treeNode.Parent;
                    parent.Nodes.RemoveAt(index);
                    parent.Nodes.Insert(index - 1, treeNode);
                }
                else
                {
                    this.IJuZnSp8cd.Nodes.RemoveAt(index);
                    this.IJuZnSp8cd.Nodes.Insert(index - 1, treeNode);
                }
                this.IJuZnSp8cd.SelectedNode = treeNode;
            }
            finally
            {
                this.IJuZnSp8cd.AfterSelect += new TreeViewEventHandler(this.ppKSyagPk7);
            }
        }

        private void MoveDownMenuItem_Click(object sender, EventArgs e)
        {
            if (this.IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }
            TreeNode treeNode = this.IJuZnSp8cd.SelectedNode;
            // The last-position test uses the collection the node belongs to: its parent's for a
            // child, the tree's for a top-level node.
            if (treeNode.Level != 0)
            {
                if (treeNode.Index == treeNode.Parent.Nodes.Count - 1)
                {
                    return;
                }
            }
            else if (treeNode.Index == this.IJuZnSp8cd.Nodes.Count - 1)
            {
                return;
            }
            this.IJuZnSp8cd.AfterSelect -= new TreeViewEventHandler(this.ppKSyagPk7);
            try
            {
                // Example: with three siblings and index 1, RemoveAt(1) leaves two, and Insert(2)
                // puts the node at the end. The guard above keeps index + 1 within the shortened
                // collection.
                int index = this.IJuZnSp8cd.SelectedNode.Index;
                if (treeNode.Level != 0)
                {
                    TreeNode parent = treeNode.Parent;
                    parent.Nodes.RemoveAt(index);
                    parent.Nodes.Insert(index + 1, treeNode);
                }
                else
                {
                    this.IJuZnSp8cd.Nodes.RemoveAt(index);
                    this.IJuZnSp8cd.Nodes.Insert(index + 1, treeNode);
                }
                this.IJuZnSp8cd.SelectedNode = treeNode;
            }
            finally
            {
                this.IJuZnSp8cd.AfterSelect += new TreeViewEventHandler(this.ppKSyagPk7);
            }
        }

        private void TreeContextMenu_Opening(object sender, EventArgs e)
        {
            // An empty tree disables every item. HAHZCbf0B9 and s6UZlgqYXZ need only a non-empty
            // tree, while the other five also need a selected node.
            if (this.IJuZnSp8cd.Nodes.Count == 0)
            {
                this.HAHZCbf0B9.Enabled = false;
                this.s6UZlgqYXZ.Enabled = false;
                this.d3mZW5BLHx.Enabled = false;
                this.BkAZAr0jJY.Enabled = false;
                this.s6AZa8bXlY.Enabled = false;
                this.G4ZZ0u4Rv9.Enabled = false;
                this.Lt0ZYbJuki.Enabled = false;
                return;
            }
            this.HAHZCbf0B9.Enabled = true;
            this.s6UZlgqYXZ.Enabled = true;
            if (this.IJuZnSp8cd.SelectedNode == null)
            {
                this.d3mZW5BLHx.Enabled = false;
                this.BkAZAr0jJY.Enabled = false;
                this.s6AZa8bXlY.Enabled = false;
                this.G4ZZ0u4Rv9.Enabled = false;
                this.Lt0ZYbJuki.Enabled = false;
                return;
            }
            if (this.IJuZnSp8cd.SelectedNode.Index != 0)
            {
                this.d3mZW5BLHx.Enabled = true;
            }
            else
            {
                this.d3mZW5BLHx.Enabled = false;
            }
            // This mirrors the early-return test in MoveDownMenuItem_Click, so BkAZAr0jJY is
            // disabled exactly when the node is last among its siblings.
            if (this.IJuZnSp8cd.SelectedNode.Level != 0)
            {
                if (this.IJuZnSp8cd.SelectedNode.Index != this.IJuZnSp8cd.SelectedNode.Parent.Nodes.Count - 1)
                {
                    this.BkAZAr0jJY.Enabled = true;
                }
                else
                {
                    this.BkAZAr0jJY.Enabled = false;
                }
            }
            else if (this.IJuZnSp8cd.SelectedNode.Index != this.IJuZnSp8cd.Nodes.Count - 1)
            {
                this.BkAZAr0jJY.Enabled = true;
            }
            else
            {
                this.BkAZAr0jJY.Enabled = false;
            }
            this.s6AZa8bXlY.Enabled = true;
            // G4ZZ0u4Rv9 is enabled only for nodes that have a parent. Like d3mZW5BLHx, Lt0ZYbJuki
            // is enabled only when the node is not first among its siblings.
            if (this.IJuZnSp8cd.SelectedNode.Level != 0)
            {
                this.G4ZZ0u4Rv9.Enabled = true;
            }
            else
            {
                this.G4ZZ0u4Rv9.Enabled = false;
            }
            if (this.IJuZnSp8cd.SelectedNode.Index != 0)
            {
                this.Lt0ZYbJuki.Enabled = true;
            }
            else
            {
                this.Lt0ZYbJuki.Enabled = false;
            }
        }
    }
}
