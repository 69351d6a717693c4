/*
 * Moves the selected catalog node one place up among its siblings, updating the model through
 * doc.Runer before the tree view, and reselects the node afterwards.
 */
using System;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;

namespace Catalog.MoveUp
{
	[Cmd("目录.上移")]
	class CatalogMoveUp: CatalogCommandBase
	{
		public CatalogMoveUp(CatalogViewHost host) : base(host)
		{
		}

		public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
		{
			TreeView tv;
			System.Windows.Forms.TreeNode node;
			GcCatalog catalog;
			int selectedindex;
			System.Windows.Forms.TreeNode parentnode;

			tv = (TreeView)GcCatalogView.f88DyFs4o7x;
			node = tv.SelectedNode;
			if(node==null)  throw new Exception(Resources.StringResources.cp20Ar5uOTg(359318));
			// The first sibling returns before anything changes, which keeps selectedindex-1 from
			// going negative.
			if(node.Index==0)  return null;
			if(node.Tag==null)  throw new Exception(Resources.StringResources.cp20Ar5uOTg(359318));
			if(node.Parent==null)  return null;
			catalog = node.Tag as GcCatalog;
			if(catalog==null)  throw new Exception(Resources.StringResources.cp20Ar5uOTg(359126));
			doc.Runer.PerformElementMoveTo(catalog,1);
			parentnode = node.Parent;
			selectedindex = parentnode.Nodes.IndexOf(node);
			GcCatalogView.VLlD9hWQjZL();
			tv.BeginUpdate();
			try
			{
			   parentnode.Nodes.RemoveAt(selectedindex);
			   // Example: a node at index 2 is removed, then reinserted at 1, ahead of its former
			   // previous sibling.
			   parentnode.Nodes.Insert(selectedindex-1,node);
			}
			finally
			{
			   // EndUpdate runs in finally so the tree is repainted even when the removal or
			   // insertion throws.
			   tv.EndUpdate();
			   tv.SelectedNode = node;
			   GcCatalogView.o39D9zyM7Nv();
			}
			return null;
		}

	}
}
