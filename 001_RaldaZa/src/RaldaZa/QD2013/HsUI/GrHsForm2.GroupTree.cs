/*
 * Keeps the category tree's check boxes, the current group set and the rations tree's bands in
 * step. Checking a category row or moving focus rebuilds _cgHsGroup from that row's HsGroupList
 * and refreshes the group and rations trees. ApplyItemGroups pre-checks category rows from the
 * default group names of the selected items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using System.Linq;
using System.Management;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013;
using RaldaZa.UIControl;
using System.Collections;
using System.Linq.Expressions;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.HsUI
{
	public partial class GrHsForm2 : Form
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void DoOnSetNodeValue(object sender, SetNodeValueEventArgs e)
		{
			XgFyItem row;
			TreeListColumn column = (TreeListColumn)GetEventColumn(e);
			if (GetEventNode(e) == null)
			{
				return;
			}
			if (column == null)
			{
				return;
			}
			// Edits in this column are ignored; only the column matched below drives selection.
			if (StringEquals(GetColumnFieldName(column), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502)))
			{
				return;
			}
			// Rows whose tag is not an XgFyItem carry no group list, so nothing is changed.
			row = e.NodeTagAs<XgFyItem>();
			if (row == null)
			{
				return;
			}
			CgHsGroup newHsGroup;
			string columnText = (string)GetColumnFieldName(column);
			if (!StringEquals(columnText, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322960)))
			{
				return;
			}
			row.Selected = Convert.ToBoolean(e.Value);
			List<CgHsGroup> list = row.HsGroupList;
			// ForEach reassigns newHsGroup for each element, so it ends as TakeGroup of the last
			// group; a null or empty list leaves a fresh CgHsGroup.
			newHsGroup = new CgHsGroup();
			if (list != null)
			{
				list.ForEach(r => newHsGroup = TakeGroup(r));
			}
			_cgHsGroup = newHsGroup;
			AddCgHsgTree(list);
			AddSelectGroup(tlRations);
			// The band whose caption equals the row's MC is shown or hidden to follow the check
			// box; rows with no such band stop here.
			TreeListBand band = tlRations.Bands.FirstOrDefault(b => StringEquals(b.Caption, row.MC));
			if (band == null)
			{
				return;
			}
			band.Visible = row.Selected;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GroupTreeButton_Click(object sender, EventArgs e)
		{
			// Commits the value in the open in-place editor so a pending check-box edit reaches
			// the tree.
			tlCategory.PostEditor();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GroupTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			CgHsGroup newHsGroup;
			List<CgHsGroup> list = (GetListNodeTag(tlCategory.FocusedNode) as XgFyItem).HsGroupList;
			newHsGroup = new CgHsGroup();
			if (list != null)
			{
				list.ForEach(r => newHsGroup = TakeGroup(r));
			}
			_cgHsGroup = newHsGroup;
			AddCgHsgTree(list);
			AddSelectGroup(tlRations);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyItemGroups()
		{
			List<CgHsGroup> allGroups = GetGroup2();
			List<string> nodeNames = new List<string>();
			foreach (TreeListNode node in (IEnumerable<TreeListNode>)GetTreeListNodes(tlCategory))
			{
				// Names are trimmed so they can match group names that have no padding.
				nodeNames.Add((GetListNodeTag(node) as XgFyItem).MC.Trim());
			}
			foreach (XmItem item in _selectItems)
			{
				if (IsEmptyString(item.DefaultCgHsGroupNames))
				{
					continue;
				}
				// Each part should hold a name key, then a group key. For a part splitting into
				// {"X","Y"}, only a group with Name X and Group Y passes, and only if a category
				// row is named X. Parts with fewer than two keys are skipped, and keys after the
				// second are ignored.
				foreach (string part in item.DefaultCgHsGroupNames.Split(new string[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(56362) }))
				{
					foreach (CgHsGroup group in allGroups)
					{
						string[] keys = part.Split(new string[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(27988) });
						if (keys.Length < 2)
						{
							continue;
						}
						if (!StringEquals(group.Group, keys[1]))
						{
							continue;
						}
						if (!StringEquals(group.Name, keys[0]))
						{
							continue;
						}
						if (!nodeNames.Contains(group.Name))
						{
							continue;
						}
						((IEnumerable<TreeListNode>)GetTreeListNodes(tlCategory)).ForEach(n => CheckGroupRow(n, group));
					}
				}
			}
			// Redraws the category tree once, after all matching rows are checked.
			RefreshControl(tlCategory);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
