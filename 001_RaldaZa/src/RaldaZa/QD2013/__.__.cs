/*
 * Moves the selected catalog node in the workspace's tree one place up among its siblings. It
 * first asks the workspace runner to move the underlying catalog, then repeats the move on the
 * tree nodes while the view's move bracket and tree updates are suspended.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System;
using System.Windows.Forms;
namespace RaldaZa.QD2013
{
    [Cmd("目录.上移")]
    class 目录_上移 : WorkspaceCmd
    {
        public
        目录_上移(GcCatalogView a)
            : base(a)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace DocumentWorkspace)
        {
            TreeView treeView = (GcCatalogView as GcCatalogView).TreeView;
            TreeNode selectedNode = treeView.SelectedNode;
            if (selectedNode == null)
                throw new Exception();
            // A first child has no upper sibling, so nothing happens.
            if (selectedNode.Index == 0)
                return null;
            if (selectedNode.Tag == null)
                throw new Exception();
            TreeNode parent = selectedNode.Parent;
            // A root node is not moved.
            if (parent == null)
                return null;
            GcCatalog Catalog = selectedNode.Tag as GcCatalog;
            if (Catalog == null)
                throw new Exception();
            DocumentWorkspace.Runer.PerformElementMoveTo(Catalog, 1);
            int nodeindex = parent.Nodes.IndexOf(selectedNode);
            GcCatalogView.BeginMove();
            treeView.BeginUpdate();
            try
            {
                // For a node at index 3, removing it and inserting it at 2 swaps it with its
                // previous sibling.
                parent.Nodes.RemoveAt(nodeindex);
                parent.Nodes.Insert(nodeindex - 1, selectedNode);
            }
            finally
            {
                treeView.EndUpdate();
                // Removing the node can drop the selection, so it is selected again.
                treeView.SelectedNode = selectedNode;
                GcCatalogView.EndMove();
            }
            // No history memento is returned on any path.
            return null;
        }
    }
}
