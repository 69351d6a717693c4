/*
 * Builds the tabbed expansion area inside panel2, picks per-cell editors and edit checks for the
 * treeListClHz material tree, and shows or restores filter-tree nodes depending on whether the
 * open document is a Dwgc. It also hands out the selected or focused tree nodes' tags as elements,
 * and adds or removes toolbar buttons and a command combo box. Buttons added by AddToolBarCommands
 * are kept in _toolItems so ClearToolBarCommands removes exactly those. The combo box is held in
 * tcfComboBox so RemoveTcfComboBox can find it and unhook its handler.
 */
using System;
using CommonExtensions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon.Configs;
using DevExpress.XtraEditors.Controls;
using ComboBoxStyle = System.Windows.Forms.ComboBoxStyle;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.材料汇总;
public partial class MaterialSummaryYgForm : BaseDocumentExpansionView, IElementSelector, IMaterialSummaryView
{
	private void InitialExpansion()
	{
		Color color = Color.FromArgb(226, 234, 249);
		XtraTabExpansions = new XtraTabControl
		{
			Parent = panel2,
			Dock = DockStyle.Fill,
			Visible = true,
			BackColor = color
		};
		XtraTabExpansions.AppearancePage.PageClient.BackColor = color;
		XtraTabExpansions.AppearancePage.HeaderActive.ForeColor = Color.Blue;
		XtraTabExpansions.AppearancePage.HeaderActive.Font = new Font(XtraTabExpansions.AppearancePage.HeaderActive.Font, FontStyle.Bold);
		// The helper wraps the new tab control and the workspace, then GenPages builds the tab
		// pages from the filter text that GetClHzForms returns.
		_expansionsHelper = new ExpansionsBandHelper<XtraTabPage, XtraTabControl, IClhzViewExpansion>(new XtraPageViewControl(XtraTabExpansions), OpenedDocumentWorkspace, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(475050), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(314104));
		_expansionsHelper.GenPages(GetClHzForms(), null, false);
	}

	private string GetClHzForms()
	{
		string empty = "";
		// The selected-rows condition from EbomHelper is formatted into a template; enterprise
		// labels get one more clause appended.
		empty = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(475078), EbomHelper.GetSelectedRowsCondition());
		if (IsEnterpriseLabel())
		{
			empty += HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(475094);
		}
		return empty;
	}
	private void treeListClHz_GetCustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
	{
		// Only ClHzItem rows get the unit combo box; other rows keep the column's default editor.
		if (e.Column.FieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183704))
		{
			if (e.Node.Tag is ClHzItem)
			{
				e.RepositoryItem = repositoryItemComboBox3;
			}
		}
		else if (e.Column.FieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(475108))
		{
			ClHzItem clHzItem = e.Node.Tag as ClHzItem;
			if (clHzItem == null)
			{
				return;
			}
			HLRec hLRec = clHzItem.HLRecList?.FirstOrDefault();
			HLItem hLItem = hLRec == null ? null : hLRec.HlItem;
			// The editor follows the category of the first HLRec. A missing record, a missing item
			// or any other category falls back to a plain text box.
			if (hLItem == null || !(hLItem.Lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502)))
			{
				e.RepositoryItem = repositoryItemTextEdit1;
			}
			else
			{
				e.RepositoryItem = repositoryItemComboBox4;
			}
		}
	}
	private void m_comboBoxEdit_Closed(object sender, ClosedEventArgs e)
	{
		// Closing the editor when the dropdown closes commits the picked value at once, instead of
		// waiting for focus to leave the cell.
		treeListClHz.CloseEditor();
	}
	private void RepositoryItemInit()
	{
		List<string> dwList = DwConfigHelper.DwList;
		// Clearing first keeps repeated calls from adding each entry twice.
		repositoryItemComboBox3.Items.Clear();
		foreach (string item in dwList)
		{
			repositoryItemComboBox3.Items.Add(item);
		}
	}

	private void InitializeSubsectionTree()
	{
		// The node set is gathered only while it is empty, so later calls reuse it. For non-Dwgc
		// documents those nodes are removed in key order; for Dwgc documents they are inserted
		// back in the same order.
		if (CompleteNodes.Count == 0)
		{
			foreach (TreeNode item in treeViewFilter.Nodes)
			{
				// Nodes are only gathered when the document is not a Dwgc, and only if their tag
				// matches one of the two looked-up values.
				if (item != null && !(OpenedDocumentWorkspace.Document is Dwgc) && item.Tag != null && item.Tag.In<object>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(475122), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(475146)))
				{
					CompleteNodes.Add(item.GetHashCode(), item);
				}
			}
		}
		if (!(OpenedDocumentWorkspace.Document is Dwgc))
		{
			CompleteNodes.OrderBy((KeyValuePair<int, TreeNode> kvp) => kvp.Key).ToList().ForEach(RemoveTreeNode);
		}
		if (CompleteNodes.Count != 0 && OpenedDocumentWorkspace.Document is Dwgc)
		{
			CompleteNodes.OrderBy((KeyValuePair<int, TreeNode> kvp) => kvp.Key).ToList().ForEach(InsertTreeNode);
		}
	}

	private void treeListClHz_ValidatingEditor(object sender, CancelEventArgs e)
	{
		TreeList treeList = sender as TreeList;
		if (treeList == null)
		{
			return;
		}
		TreeListColumn treeListColumn = treeList.FocusedColumn;
		ClHzItem clHzItem = treeListClHz.FocusedNode.Tag as ClHzItem;
		if (clHzItem == null)
		{
			return;
		}
		// A locked item may not edit this column; cancelling keeps the old value. The check below
		// still runs after this.
		if (clHzItem.IsLocked && treeListColumn.FieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181454))
		{
			e.Cancel = true;
		}
		HLRec hLRec = clHzItem.HLRecList?.FirstOrDefault();
		HLItem hLItem = ((hLRec != null) ? hLRec.HlItem : null);
		if (hLItem == null)
		{
			return;
		}
		// Editing is also refused when the first record's item has the looked-up category and
		// SFYS() returns true.
		if (hLItem.Lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510) && hLItem.SFYS())
		{
			e.Cancel = true;
		}
	}
	public IEnumerable<TElement> SelectElementsAs<TElement>(ElementSelectorType type) where TElement : Element
	{
		if (type == ElementSelectorType.Select)
		{
			// Select returns the tags of the selected nodes that are TElement. Focused returns a
			// one-item list, which holds null if the tag is another type. No focused node or any
			// other selector type gives null.
			return OperatingTreeList.GetSelectedNodes(false, false, false).Select((TreeListNode o) => o.Tag).OfType<TElement>()
				.ToList();
		}
		if (type == ElementSelectorType.Focused)
		{
			if (OperatingTreeList.FocusedNode == null)
			{
				return null;
			}
			return new List<TElement> { OperatingTreeList.FocusedNode.Tag as TElement };
		}
		return null;
	}

	private void treeListClHz_BeforeFocusNode(object sender, FocusedNodeChangedEventArgs e)
	{
		RefreshActiveExpansionView(focusedClName, false);
	}

	public void AddToolBarCommands(IEnumerable<ToolBarCommand> commands)
	{
		SuspendLayout();
		int num = 0;
		foreach (ToolBarCommand command in commands)
		{
			ToolStripButton toolStripButton = new ToolStripButton
			{
				Text = command.Text,
				ToolTipText = command.ToolTip,
				Tag = command.Command
			};
			// The enabled state is read once, when the button is created.
			toolStripButton.Enabled = command.Command.CanExecute(null);
			toolStripMain.Items.Add(toolStripButton);
			_toolItems.Add(toolStripButton);
			num++;
		}
		ResumeLayout();
	}

	public void ClearToolBarCommands()
	{
		SuspendLayout();
		// Each tracked button goes through ProcessToolStripItem before the list is emptied.
		_toolItems.ForEach(ProcessToolStripItem);
		_toolItems.Clear();
		ResumeLayout();
	}

	public void AddTcfComboBox(object commands)
	{
		SuspendLayout();
		ToolStripComboBox toolStripComboBox = new ToolStripComboBox();
		// The combo box starts disabled.
		toolStripComboBox.Enabled = false;
		toolStripComboBox.Width = 200;
		toolStripComboBox.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		toolStripComboBox.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(475168);
		toolStripComboBox.ComboBox.DataSource = commands;
		toolStripComboBox.ComboBox.ValueMember = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(475186);
		toolStripComboBox.ComboBox.DisplayMember = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(152598);
		toolStripComboBox.SelectedIndexChanged += new EventHandler(toolStripComboBox_SelectedIndexChanged);
		toolStripMain.Items.Add(toolStripComboBox);
		tcfComboBox = toolStripComboBox;
		ResumeLayout();
	}
	public void RemoveTcfComboBox()
	{
		SuspendLayout();
		if (tcfComboBox != null)
		{
			// Removing a new delegate works because delegates compare equal by target and method.
			tcfComboBox.SelectedIndexChanged -= new EventHandler(toolStripComboBox_SelectedIndexChanged);
			toolStripMain.Items.Remove(tcfComboBox);
		}
		ResumeLayout();
	}
	private void toolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Runs the chosen command only when CanExecute allows it.
		if (sender is ToolStripComboBox toolStripComboBox && toolStripComboBox.SelectedItem is ToolBarCommand toolBarCommand)
		{
			if (toolBarCommand.Command.CanExecute(null))
			{
				toolBarCommand.Command.Execute(null);
			}
		}
	}
}
