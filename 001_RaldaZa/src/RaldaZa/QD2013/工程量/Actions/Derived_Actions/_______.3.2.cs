/*
 * Adds a labor row under a "踩运料车" heading in the bill tree and returns one undo group for what it
 * created. When the document's IsQdjj check holds, FindJRGNode looks for an existing heading, the
 * two-argument AppendJRGRow creates one if none is found, and the three-argument overload then
 * adds a child to that heading's XmItems. Otherwise a single root row is added. Each new item
 * gives an Add memento.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
	[Cmd("工程量.增加计日工人工")]
	public class 增加计日工人工 : FbfxViewAction
	{
		public 增加计日工人工(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
			: base(billQuantityForm)
		{
		}

		/// <summary>
		/// Returns null when there is no workspace or document, and also when no row was created,
		/// so nothing reaches history.
		/// </summary>
		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			if (workspace == null || workspace.Document == null)
			{
				return null;
			}
			List<RaldaZa.QD2013.Model.IMemento> list = new List<RaldaZa.QD2013.Model.IMemento>();
			cxTreeListPlus cxTreeListPlus = (cxTreeListPlus)((RaldaZa.QD2013.BillQuantity.BillQuantityForm)View).OperatingTreeList;
			if (((GcCatalog)workspace.Document).IsQdjj())
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = FindJRGNode(cxTreeListPlus);
				if (treeListNode == null)
				{
					// A two-argument call picks the overload with no optional parameter, so the
					// heading is named "踩运料车" and gets the current ZJFS. On a first run this
					// yields two mementos: heading then child.
					treeListNode = AppendJRGRow(cxTreeListPlus, XmList);
					if (treeListNode != null)
					{
						RaldaZa.QD2013.Model.XmItem xmItem = UIControl.TreeListExtension.DataAs<RaldaZa.QD2013.Model.XmItem>(treeListNode);
						if (xmItem != null)
						{
							list.Add(xmItem.GenerateMemento(MementoKind.Add, new string[0]));
						}
					}
				}
				if (treeListNode != null)
				{
					RaldaZa.QD2013.Model.XmItem xmItem2 = UIControl.TreeListExtension.DataAs<RaldaZa.QD2013.Model.XmItem>(treeListNode);
					// The child goes into the heading's own XmItems and under its node, so later
					// runs reuse the heading and add one child each.
					DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode2 = AppendJRGRow(cxTreeListPlus, xmItem2.XmItems, treeListNode);
					if (treeListNode2 != null)
					{
						RaldaZa.QD2013.Model.XmItem xmItem3 = UIControl.TreeListExtension.DataAs<RaldaZa.QD2013.Model.XmItem>(treeListNode2);
						if (xmItem3 != null)
						{
							list.Add(xmItem3.GenerateMemento(MementoKind.Add, new string[0]));
						}
					}
				}
			}
			else
			{
				// The explicit null selects the three-argument overload and appends at the root.
				DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode3 = AppendJRGRow(cxTreeListPlus, XmList, null);
				if (treeListNode3 != null)
				{
					RaldaZa.QD2013.Model.XmItem xmItem4 = UIControl.TreeListExtension.DataAs<RaldaZa.QD2013.Model.XmItem>(treeListNode3);
					if (xmItem4 != null)
					{
						list.Add(xmItem4.GenerateMemento(MementoKind.Add, new string[0]));
					}
				}
			}
			if (list.Count > 0)
			{
				return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("编辑", list);
			}
			return null;
		}

		/// <summary>
		/// Adds the item to xmlist before putting it in the tree, with quantity 1 and blank name
		/// and GCLB. When CurProvince equals "陕西", GCLB and QfLb take the active catalog's GetXmLb
		/// value, and one HL item with fixed fields and IsJj set is attached.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode AppendJRGRow(cxTreeListPlus treeList, XmList xmlist, DevExpress.XtraTreeList.Nodes.TreeListNode pNode = null)
		{
			if (treeList != null && xmlist != null)
			{
				RaldaZa.QD2013.Model.XmItem xmItem = xmlist.Add();
				xmItem.Name = "";
				xmItem.SL = 1.0;
				xmItem.GCLB = "";
				if (RaldaZa.QD2013.QDCommon.AppSetting.CurProvince == "陕西")
				{
					xmItem.GCLB = ((RaldaZa.QD2013.BillQuantity.BillQuantityForm)View).ActiveCatalog.GetXmLb();
					xmItem.QfLb = ((RaldaZa.QD2013.BillQuantity.BillQuantityForm)View).ActiveCatalog.GetXmLb();
					xmItem.Name = "";
					RaldaZa.QD2013.Model.HLItem hLItem = xmItem.HLItems.Add();
					hLItem.MC = "踩运料车";
					hLItem.BH = "无";
					hLItem.YBH = "无";
					hLItem.LB = "无";
					hLItem.DW = "工日";
					hLItem.IsJj = true;
				}
				return treeList.AppendObjectPlus(pNode, xmItem);
			}
			return null;
		}

		private DevExpress.XtraTreeList.Nodes.TreeListNode AppendJRGRow(cxTreeListPlus treeList, XmList xmlist)
		{
			if (treeList != null && xmlist != null)
			{
				RaldaZa.QD2013.Model.XmItem xmItem = xmlist.Add();
				xmItem.Name = "踩运料车";
				xmItem.SL = 1.0;
				xmItem.ZJFS = GetCurZJFS();
				return treeList.AppendObjectPlus(null, xmItem);
			}
			return null;
		}

		/// <summary>
		/// Scans only the tree's Nodes collection, not nested nodes, and returns the first item
		/// named "踩运料车", or null if none is found.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode FindJRGNode(cxTreeListPlus treeList)
		{
			if (treeList != null)
			{
				IEnumerator<DevExpress.XtraTreeList.Nodes.TreeListNode> enumerator = null;
				try
				{
					enumerator = treeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().GetEnumerator();
					while (enumerator.MoveNext())
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode current = enumerator.Current;
						RaldaZa.QD2013.Model.XmItem xmItem = UIControl.TreeListExtension.DataAs<RaldaZa.QD2013.Model.XmItem>(current);
						if (xmItem != null && xmItem.Name == "踩运料车")
						{
							return current;
						}
					}
				}
				finally
				{
					enumerator?.Dispose();
				}
			}
			return null;
		}
	}
}
