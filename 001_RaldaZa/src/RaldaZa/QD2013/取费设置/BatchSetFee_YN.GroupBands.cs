/*
 * Builds grouped columns in the batch fee tree list and drives the popup pickers that let the user
 * choose a value for the focused catalog row. AddGroupBand asks GetGroupItems for a group's item
 * names, then adds one band with a column for each name. The two click handlers fill a popup tree
 * with group headings and their values, gathered by walking the focused row's catalog, and record
 * the popup in openPopupEdit. ValueTree_NodeMouseClick uses that field to close the popup and
 * applies the picked value across the catalog tree. It refreshes the list and sets Modified only
 * when the walk reports a change.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.取费设置
{
	public partial class BatchSetFee_YN : Form
	{
		private void AddGroupBand(string bandName, string groupName)
		{
			List<string> items = GetGroupItems(CurrentDocument, groupName);
			// An empty group adds no band at all, so no empty header appears.
			if (items.Count <= 0)
			{
				return;
			}
			TreeListBand band = tlBatchConfigs.AddBand(null, bandName, bandName, false, true, 0);
			if (band == null)
			{
				return;
			}
			foreach (string item in items)
			{
				// The band's current column count is passed as text, so the items are numbered
				// "0", "1", "2" in the order they were collected.
				tlBatchConfigs.AddColumn(band, item, band.Columns.Count.ToString(), item, false, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(138774), -1, true, 40);
			}
		}

		private List<string> GetGroupItems(Document document, string groupName)
		{
			dsa closure = new dsa();
			closure.groupName = groupName;
			closure.result = new List<string>();
			// With no document or an empty group name the traversal is skipped and an empty list
			// is returned, which makes AddGroupBand add nothing.
			if (document != null && !string.IsNullOrEmpty(closure.groupName))
			{
				document.WidthTraversal<Dwgc>(closure.rsj, false, true);
			}
			return closure.result;
		}

		private bool IsItemChecked(string text)
		{
			// Matching uses exact string equality, and the cast expects every checked entry to be
			// a string.
			foreach (object item in chkListLevels.CheckedItems)
			{
				if ((string)item == text)
				{
					return true;
				}
			}
			return false;
		}

		private void ValueEdit_Click(object sender, EventArgs e)
		{
			PopupContainerEdit edit = sender as PopupContainerEdit;
			if (edit == null || edit.Properties.PopupControl == null)
			{
				return;
			}
			if (tlBatchConfigs.FocusedNode == null)
			{
				return;
			}
			TreeListColumn column = tlBatchConfigs.FocusedColumn;
			if (column == null || string.IsNullOrEmpty(column.FieldName))
			{
				return;
			}
			PopupContainerEdit popupEdit = sender as PopupContainerEdit;
			// The popup is stored here so the node click handler can close this popup once a value
			// is picked.
			openPopupEdit = popupEdit;
			if (popupEdit == null || popupEdit.Properties.PopupControl == null)
			{
				return;
			}
			if (tlBatchConfigs.FocusedNode == null || tlBatchConfigs.FocusedColumn == null)
			{
				return;
			}
			DwgcValueListCollector closure = new DwgcValueListCollector();
			closure.owner = this;
			// Clearing first replaces the tree built on an earlier click, so each opening shows
			// freshly collected values.
			popupEdit.Properties.PopupControl.Controls.Clear();
			TreeView treeView = new TreeView();
			treeView.Dock = DockStyle.Fill;
			popupEdit.Properties.PopupControl.Controls.Add(treeView);
			treeView.NodeMouseClick += ValueTree_NodeMouseClick;
			GcCatalog catalog = tlBatchConfigs.FocusedNode.Tag as GcCatalog;
			if (catalog == null)
			{
				// If the focused row is not a GcCatalog, the popup stays open with an empty tree.
				return;
			}
			closure.values = new Dictionary<string, List<string>>();
			catalog.ForEachCatalogs<GcCatalog>(closure.Collect, true, true);
			treeView.BeginUpdate();
			foreach (KeyValuePair<string, List<string>> pair in closure.values)
			{
				// Each key becomes a top-level node and its values become level-1 children, which
				// are the only nodes the click handler accepts.
				TreeNode groupNode = treeView.Nodes.Add(pair.Key);
				foreach (string value in pair.Value)
				{
					groupNode.Nodes.Add(value);
				}
			}
			treeView.ExpandAll();
			treeView.EndUpdate();
		}

		private void CatalogEdit_Click(object sender, EventArgs e)
		{
			PopupContainerEdit edit = sender as PopupContainerEdit;
			openPopupEdit = edit;
			if (edit == null || edit.Properties.PopupControl == null)
			{
				return;
			}
			if (tlBatchConfigs.FocusedNode == null || tlBatchConfigs.FocusedColumn == null)
			{
				return;
			}
			// The steps match ValueEdit_Click, except that the values come from
			// GcValueListCollector's Collect.
			GcValueListCollector closure = new GcValueListCollector();
			closure.owner = this;
			edit.Properties.PopupControl.Controls.Clear();
			TreeView treeView = new TreeView();
			treeView.Dock = DockStyle.Fill;
			edit.Properties.PopupControl.Controls.Add(treeView);
			treeView.NodeMouseClick += ValueTree_NodeMouseClick;
			GcCatalog catalog = tlBatchConfigs.FocusedNode.Tag as GcCatalog;
			if (catalog == null)
			{
				return;
			}
			closure.values = new Dictionary<string, List<string>>();
			catalog.ForEachCatalogs<GcCatalog>(closure.Collect, true, true);
			treeView.BeginUpdate();
			foreach (KeyValuePair<string, List<string>> pair in closure.values)
			{
				TreeNode groupNode = treeView.Nodes.Add(pair.Key);
				foreach (string value in pair.Value)
				{
					groupNode.Nodes.Add(value);
				}
			}
			treeView.ExpandAll();
			treeView.EndUpdate();
		}

		private void ValueTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			ChangeState state = new ChangeState();
			state.owner = this;
			state.modified = false;
			// Group headings are at level 0 and are ignored, because only a value node has a
			// parent that supplies the group text.
			if (e.Node.Level != 1)
			{
				return;
			}
			if (tlBatchConfigs.FocusedColumn == null || tlBatchConfigs.FocusedNode == null)
			{
				return;
			}
			RationPropSetter selection = new RationPropSetter();
			selection.state = state;
			if (openPopupEdit == null)
			{
				return;
			}
			selection.ration = e.Node.Parent.Text;
			selection.value = e.Node.Text;
			selection.colName = tlBatchConfigs.FocusedColumn.FieldName;
			// The popup closes before the catalog check, so it closes even when nothing gets
			// applied.
			openPopupEdit.ClosePopup();
			GcCatalog catalog = tlBatchConfigs.FocusedNode.Tag as GcCatalog;
			if (catalog == null)
			{
				return;
			}
			catalog.ForEachCatalogs<GcCatalog>(selection.Apply, true, true);
			// Apply works through the shared ChangeState, which starts false. The list is
			// refreshed and Modified is set only if some catalog was actually changed.
			if (!selection.state.modified)
			{
				return;
			}
			tlBatchConfigs.RefreshDataSource();
			Modified = true;
		}
	}
}
