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
		/// <summary>
		/// Rebuilds the edited row's cost groups and the rates tree, but only for an edit in one
		/// specific column whose node carries an XgFyItem tag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void DoOnSetNodeValue(object sender, SetNodeValueEventArgs e)
		{
			bhy rowScope = new bhy();
			TreeListColumn column = (TreeListColumn)uloOYV63W9GBZImb9qby(e);
			if (Ryl4TE63M9c2N2w6h91f(e) == null)
			{
				return;
			}
			if (column == null)
			{
				return;
			}
			// Edits in this column are ignored, so no rebuild runs for it.
			if (XiChs563dslGH28sOloy(yRL7pH63ucLvmVOZOLGU(column), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502)))
			{
				return;
			}
			rowScope.row = e.NodeTagAs<XgFyItem>();
			if (rowScope.row == null)
			{
				return;
			}
			bhz groupScope = new bhz();
			string columnText = (string)yRL7pH63ucLvmVOZOLGU(column);
			// Any other column name also stops here, so only one column leads to the rebuild
			// below.
			if (!XiChs563dslGH28sOloy(columnText, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322960)))
			{
				return;
			}
			// The edited value is written to the row before its group list is read, so the rebuild
			// sees the new value.
			QtVFGh6lBvKntwQfPAJ4(rowScope.row, yZb37Z6liBiYiPSDYa2V(wA5Wsp6lnJs9PncHnQTl(e)));
			List<CgHsGroup> list = rowScope.row.HsGroupList;
			groupScope.newHsGroup = new CgHsGroup();
			// A row with no group list still gets a fresh CgHsGroup as the current group.
			if (list != null)
			{
				list.ForEach(new Action<CgHsGroup>(groupScope.kvo));
			}
			qYHTsacPNuT = groupScope.newHsGroup;
			// The current group is set before the list is applied and the rates tree refreshed, so
			// both use the new group.
			isQTLPBXQam(list);
			Dl6TLm8clpH(tlRations);
			TreeListBand band = ((IEnumerable<TreeListBand>)N1XIfa6lUWPZ6xccbPV4(tlRations)).FirstOrDefault(new Func<TreeListBand, bool>(rowScope.kvn));
			// If no band matches the row, the groups are already rebuilt and only the band update
			// is skipped.
			if (band == null)
			{
				return;
			}
			ciV3ck6l9GiuWuKkv0U4(band, E4hnJ76ltXfvq3HAJ8BW(rowScope.row));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GroupTreeButton_Click(object sender, EventArgs e)
		{
			Ry1c806lCIBVLTy2tyBU(sX3TayvtZys);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GroupTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			bia groupScope = new bia();
			// Throws if the focused node is missing or its tag is not an XgFyItem.
			List<CgHsGroup> list = (pVJGOy63T20huBmgj76W(aMsJ2C6luPuuZJCO3eBB(sX3TayvtZys)) as XgFyItem).HsGroupList;
			groupScope.newHsGroup = new CgHsGroup();
			if (list != null)
			{
				list.ForEach(new Action<CgHsGroup>(groupScope.kvp));
			}
			qYHTsacPNuT = groupScope.newHsGroup;
			isQTLPBXQam(list);
			Dl6TLm8clpH(tlRations);
		}

		/// <summary>
		/// Matches each item's group codes against the cost rows listed in the group tree, then
		/// refreshes that tree.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyItemGroups()
		{
			List<CgHsGroup> allGroups = IheTLt5AKXL();
			List<string> nodeNames = new List<string>();
			foreach (TreeListNode node in (IEnumerable<TreeListNode>)pqawQ663UB8ScYWtqnh8(sX3TayvtZys))
			{
				nodeNames.Add((string)jvOljQ6lkp8VMETSZVnp(aD1oVb6lXnOLNXxXGWFG(pVJGOy63T20huBmgj76W(node) as XgFyItem)));
			}
			foreach (XmItem item in _selectItems)
			{
				// Items whose code text fails this check are skipped.
				if (!aVqYY06legRBmmJtUu3g(O4ej2W6lcvNWHpi17jyD(item)))
				{
					continue;
				}
				foreach (string part in (string[])H8mIF263mtV7FJhlCJcW(O4ej2W6lcvNWHpi17jyD(item), new string[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(56362) }))
				{
					foreach (CgHsGroup group in allGroups)
					{
						bib groupScope = new bib();
						groupScope.item = group;
						string[] keys = (string[])H8mIF263mtV7FJhlCJcW(part, new string[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(27988) });
						// A part with fewer than two keys cannot be matched, so it is skipped.
						if (keys.Length < 2)
						{
							continue;
						}
						if (!XiChs563dslGH28sOloy(yTSFcf63nYSVahZ60B55(groupScope.item), keys[1]))
						{
							continue;
						}
						if (!XiChs563dslGH28sOloy(Ui2ukM6lJCjwEVj860GF(groupScope.item), keys[0]))
						{
							continue;
						}
						// A group that matches both keys still counts only if its name is among
						// the listed rows.
						if (!nodeNames.Contains((string)Ui2ukM6lJCjwEVj860GF(groupScope.item)))
						{
							continue;
						}
						((IEnumerable<TreeListNode>)pqawQ663UB8ScYWtqnh8(sX3TayvtZys)).ForEach(new Action<TreeListNode>(groupScope.kvq));
					}
				}
			}
			fcSG7i6391RUBA526iZI(sX3TayvtZys);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
