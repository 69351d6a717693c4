using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RaldaZa.UIControl
{

    partial class LayoutDesignerForm
    {

        public string DefaultLayoutFileName
        {
            get { return yQmZ3CFkcr; }
            set { yQmZ3CFkcr = value; }
        }

#if SECOND_COPY
        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Only the item's flag is updated here; the tree's own state is left to the control.
            if (e.Node == null)
                return;
            var item = e.Node.Tag as FormatEdit;
            if (item != null)
                item.IsExpanded = false;
        }

        private void MoveNodeOut_Click(object sender, EventArgs e)
        {
            if (IJuZnSp8cd.SelectedNode == null)
                return;
            // Top-level nodes have no outer level to move into.
            if (IJuZnSp8cd.SelectedNode.Level == 0)
                return;

            var node = IJuZnSp8cd.SelectedNode;
            var source = node.Parent.Nodes;
            // A node at level 1 goes back to the top level; deeper nodes go into their
            // grandparent's collection.
            var target = node.Level == 1 ? IJuZnSp8cd.Nodes : node.Parent.Parent.Nodes;
            // The node is placed right after its former parent, so moving out keeps it next to
            // where it was instead of at the end of the outer level.
            int index = node.Parent.Index + 1;

            // Detaching the selection handler keeps it from firing while the node is removed and
            // re-inserted; the finally block reattaches it even if the move throws.
            IJuZnSp8cd.AfterSelect -= ppKSyagPk7;
            try
            {
                source.RemoveAt(node.Index);
                target.Insert(index, node);
                IJuZnSp8cd.SelectedNode = node;
            }
            finally
            {
                IJuZnSp8cd.AfterSelect += ppKSyagPk7;
            }
        }

        private void MoveNodeIn_Click(object sender, EventArgs e)
        {
            if (IJuZnSp8cd.SelectedNode == null)
                return;
            // The first node among its siblings has no previous sibling to become its parent.
            if (IJuZnSp8cd.SelectedNode.Index == 0)
                return;

            var node = IJuZnSp8cd.SelectedNode;
            var previous = node.PrevNode;
            var source = node.Level == 0 ? IJuZnSp8cd.Nodes : node.Parent.Nodes;
            var target = previous.Nodes;
            // Inserting at the current count appends the node as the last child of its previous
            // sibling.
            int index = target.Count;

            IJuZnSp8cd.AfterSelect -= ppKSyagPk7;
            // This expand handler is attached only for the length of the move, so expansion caused
            // by the move is handled apart from user expansion.
            IJuZnSp8cd.AfterExpand += CwQSF58hl3;
            try
            {
                // Removal has to happen before insertion, because a TreeNode can belong to only
                // one collection at a time.
                source.RemoveAt(node.Index);
                target.Insert(index, node);
                node.EnsureVisible();
                var item = node.Tag as FormatEdit;
                // The new parent's state is not changed here; only the moved item's own flag is
                // set.
                if (item != null && !item.IsExpanded)
                    item.IsExpanded = true;
                IJuZnSp8cd.SelectedNode = node;
            }
            finally
            {
                IJuZnSp8cd.AfterExpand -= CwQSF58hl3;
                IJuZnSp8cd.AfterSelect += ppKSyagPk7;
            }
        }

        private void LocateEditorNode(object sender, EventArgs e)
        {
            var selected = IJuZnSp8cd.SelectedNode;
            if (selected == null)
                return;

            var finder = new jp();
            finder.editorName = "";
            finder.editorType = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149588);
            var item = selected.Tag as FormatEdit;
            if (item != null)
            {
                finder.editorType = item.editorType;
                finder.editorName = item.editorName;
            }

            var typeNode = j60Zp1fUfI.Nodes.Cast<TreeNode>().FirstOrDefault(finder.ath);
            if (typeNode == null)
                return;
            j60Zp1fUfI.SelectedNode = typeNode;

            var nameNode = typeNode.Nodes.Cast<TreeNode>().FirstOrDefault(finder.ati);
            if (nameNode == null)
                return;
            nameNode.EnsureVisible();
            j60Zp1fUfI.SelectedNode = nameNode;
        }

        private void ApplyEditorNode(TreeNode node)
        {
            if (node == null)
                return;

            FormatEdit item = null;
            if (IJuZnSp8cd.SelectedNode != null)
                item = IJuZnSp8cd.SelectedNode.Tag as FormatEdit;

            bool accepted = false;
            int level = node.Level;
            // At the top level only the type node whose tag matches this one constant is accepted;
            // other type nodes do nothing and leave the popup open.
            if (level == 0)
            {
                if (node.Tag.ToString() == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149588))
                {
                    accepted = true;
                    if (item != null)
                    {
                        item.editorType = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149588);
                        item.editorName = "";
                    }
                }
            }
            else if (level == 1)
            {
                accepted = true;
                if (item != null)
                {
                    // A second-level node takes its type from its parent node's tag and its name
                    // from its own text.
                    item.editorType = node.Parent.Tag.ToString();
                    item.editorName = node.Text;
                }
            }

            // The popup closes only when a node was accepted, so a rejected node leaves the list
            // open.
            if (accepted)
            {
                vuKZFxJ1ng.Text = node.Text;
                vuKZFxJ1ng.ClosePopup();
            }
        }

        private void EditParameters_Click(object sender, EventArgs e)
        {
            if (IJuZnSp8cd.SelectedNode == null)
                return;
            var selected = IJuZnSp8cd.SelectedNode.Tag as FormatEdit;
            if (selected == null)
                return;
            EditorParametersConfigForm frmConfig = null;

            try
            {
                frmConfig = new EditorParametersConfigForm();
                frmConfig.Owner = this;
                string path = selected.EditorJsonPath;
                frmConfig.SetParameter(path);
                frmConfig.RefreshParameters();
                // On anything but OK the item's parameter path is left unchanged.
                if (frmConfig.ShowDialog() != DialogResult.OK)
                    return;

                selected.EditorJsonPath = frmConfig.GetParameterResult();
            }
            finally
            {
                // The dialog is disposed on every path, including cancel and exceptions.
                if (frmConfig != null)
                    ((IDisposable)frmConfig).Dispose();
            }
        }

        private void LabelText_Leave(object sender, EventArgs e)
        {
            if (IJuZnSp8cd.SelectedNode == null)
                return;
            var item = IJuZnSp8cd.SelectedNode.Tag as FormatEdit;
            if (item != null)
                item.LabelName = ntiZStAEZp.Text;
        }

        private void SetDefault_Click(object sender, EventArgs e)
        {
            var node = IJuZnSp8cd.SelectedNode;
            if (node == null)
                return;
            if (node.Level != 0)
                return;
            var item = node.Tag as FormatEdit;
            if (item == null)
                return;

            // Clicking an item that is already the default asks for confirmation and then clears
            // it, leaving no default.
            if (item.IsDefault)
            {
                if (MessageBox.Show(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149724), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2530), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    return;
                item.IsDefault = false;
                node.ForeColor = Color.Black;
                return;
            }

            // Only one top item may be the default, so every other default flag is cleared before
            // this one is set.
            foreach (TreeNode other in IJuZnSp8cd.Nodes)
            {
                var otherItem = other.Tag as FormatEdit;
                if (otherItem == null || !otherItem.IsDefault)
                    continue;
                otherItem.IsDefault = false;
                other.ForeColor = Color.Black;
            }
            item.IsDefault = true;
            node.ForeColor = Color.FromArgb(255, 128, 0);
        }

        private void EditorTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                ApplyEditorNode(j60Zp1fUfI.SelectedNode);
        }

        private void EditorTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo hit = j60Zp1fUfI.HitTest(e.Location);
            ApplyEditorNode(hit.Node);
        }

        private void FileNameText_Leave(object sender, EventArgs e)
        {
            // An emptied file name is refilled with a fixed value when the box loses focus, so it
            // never stays blank.
            if (string.IsNullOrEmpty(RjNZN9NE9g.Text))
                RjNZN9NE9g.Text = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149246);
        }

        private void WalkNodes_Click(object sender, EventArgs e)
        {
            var walker = new jq();
            walker.action = walker.atj;
            walker.action(IJuZnSp8cd.Nodes);
        }
#endif
    }
}
