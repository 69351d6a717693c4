/*
 * Moves the selected catalog node one place down among its siblings, first in the model through
 * doc.Runer and then in the tree view, keeping the same node selected.
 */
using System;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;

namespace Catalog.MoveDown
{
	[Cmd("目录.下移")]
	class CatalogMoveDown: CatalogCommandBase
	{
		public CatalogMoveDown(CatalogViewHost host) : base(host)
		{
		}

		public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
		{
			TreeView tv;
			System.Windows.Forms.TreeNode node;
			GcCatalog catalog;
			System.Windows.Forms.TreeNode parentnode;
			int selectedindex;
			
			tv = (TreeView)GcCatalogView.f88DyFs4o7x;
			node = tv.SelectedNode;
			if(node==null)  throw new Exception(Resources.StringResources.cp20Ar5uOTg(359318));
			// The last sibling returns before anything changes, which also keeps the later Insert
			// index within range.
			if(node.NextNode==null)  return null;
			if(node.Tag==null)  throw new Exception(Resources.StringResources.cp20Ar5uOTg(359318));
			if(node.Parent==null)  return null;
			catalog = node.Tag as GcCatalog;
			if(catalog==null)  throw new Exception(Resources.StringResources.cp20Ar5uOTg(359126));
			doc.Runer.PerformElementMoveTo(catalog,-1);
			parentnode = node.Parent;
			selectedindex = parentnode.Nodes.IndexOf(node);
			GcCatalogView.VLlD9hWQjZL();
			tv.BeginUpdate();
			try
			{
			   parentnode.Nodes.RemoveAt(selectedindex);
			   // Example: with four children and the node at index 1, removal leaves three and
			   // inserting at 2 puts it after its former next sibling.
			   parentnode.Nodes.Insert(selectedindex+1,node);
			}
			finally
			{
			   // Reselection runs in finally because removing the node moves the selection away,
			   // even if the move throws.
			   tv.EndUpdate();
			   tv.SelectedNode = node;
			   GcCatalogView.o39D9zyM7Nv();
			}
			return null;
		}

	}
}
