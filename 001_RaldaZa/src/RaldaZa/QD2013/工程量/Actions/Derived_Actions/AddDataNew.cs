/*
 * Generic base for actions that put incoming data into the tree of XmItem rows behind the form's
 * tree list. Derived types override GetXmItemInfoFromData, and the three GetXmItem helpers pick a
 * row to fill. They start from the tree selection (GetSelectObj) or from View.ActiveXmItem. Each
 * helper either returns the selected or an empty row with actualKind Repalce, or creates and
 * attaches a new row with actualKind Add. A null result means nothing was placed. Documents where
 * IsQdjj holds follow stricter placement rules than other documents.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Linq;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
	/// <summary>
	/// 添加到工程量表(新)
	/// </summary>
	public abstract class AddDataNew<TData> : NewFbfxViewAction
	{
		/// <summary>
		/// Data passed to the constructor, stored as given.
		/// </summary>
		internal TData actionData;

		/// <summary>
		/// Kind requested by the caller; the helpers report the kind they actually applied through
		/// their actualKind out parameter.
		/// </summary>
		internal InvokeDataActionKind actionKind;

		public AddDataNew(BillQuantityForm form, TData data, InvokeDataActionKind kind) : base(form)
		{
			QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
			actionData = data;
			actionKind = kind;
		}

		/// <summary>
		/// The default maps nothing: it returns null with actualKind Auto.
		/// </summary>
		protected virtual XmItem GetXmItemInfoFromData(TData rationData, InvokeDataActionKind kind, out InvokeDataActionKind actualKind)
		{
			actualKind = InvokeDataActionKind.Auto;
			return null;
		}

		/// <summary>
		/// Checks only the direct children of parentNode, in order, and picks the first whose
		/// XmItem satisfies IsEmptyBhMcDw. Each child's Tag is cast to XmItem. A null parent, no
		/// children or no match return false and leave selectItem unchanged.
		/// </summary>
		public bool FindEmptyItem(TreeListNode parentNode, ref XmItem selectItem)
		{
			if (parentNode != null)
			{
				if (parentNode.Nodes.Count > 0)
				{
					foreach (TreeListNode node in parentNode.Nodes)
					{
						XmItem xmItem = (XmItem)node.Tag;
						if (xmItem.IsEmptyBhMcDw())
						{
							selectItem = xmItem;
							return true;
						}
					}
					return false;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// index is the insert position in xmList, computed per branch; rationData.Rations decides
		/// whether the new row sits beside the selection or one level up.
		/// </summary>
		internal XmItem GetXmItemForRation(RationData rationData, XmElementType xmType, InvokeDataActionKind kind, out InvokeDataActionKind actualKind, out TreeListNode focusNode, out TreeListNode targetNode)
		{
			actualKind = InvokeDataActionKind.Auto;
			XmList xmList = null;
			XmItem xmItem = null;
			int index = 0;
			if (!GetSelectObj(out focusNode, out targetNode, out xmList, out xmItem))
			{
				return null;
			}
			// With no selected item, only non-Qdx requests in IsQdjj documents move targetNode. It
			// goes to the last child of the target, or to the tree's last node; an empty target
			// shows a message and aborts.
			if (xmItem == null)
			{
				if (xmType != XmElementType.Qdx)
				{
					if (targetNode != null && Workspace.Document.IsQdjj())
					{
						if (targetNode.Nodes.Count <= 0)
						{
							RaldaZa.Framework.Common.SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556892), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
							return null;
						}
						targetNode = Enumerable.LastOrDefault<TreeListNode>(targetNode.Nodes);
						// Insert just after that last node.
						index = OperatingTreeList.GetNodeIndex(targetNode) + 1;
					}
					else if (Workspace.Document.IsQdjj())
					{
						targetNode = OperatingTreeList.GetLastNodePlus(null);
						if (targetNode == null)
						{
							RaldaZa.Framework.Common.SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556892), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
							return null;
						}
						index = OperatingTreeList.GetNodeIndex(targetNode) + 1;
					}
				}
			}
			else
			{
				// In IsQdjj documents a Dex cannot be placed on a Gsxj row; this returns null and
				// actualKind stays Auto.
				if (Workspace != null && Workspace.Document.IsQdjj() && xmItem.XmType == XmElementType.Gsxj && xmType == XmElementType.Dex)
				{
					return null;
				}
				if (kind == InvokeDataActionKind.Repalce && xmItem.XmType == xmType)
				{
					actualKind = InvokeDataActionKind.Repalce;
					return xmItem;
				}
				if (kind == InvokeDataActionKind.Auto && xmItem.XmType == xmType)
				{
					// Auto reuses the selected row if it is empty, otherwise the first empty row
					// among targetNode's children.
					if (xmItem.IsEmptyBhMcDw() || FindEmptyItem(targetNode, ref xmItem))
					{
						actualKind = InvokeDataActionKind.Repalce;
						return xmItem;
					}
				}
				if (xmType == XmElementType.Qdx)
				{
					// A Qdx requested on a childless Dex goes into the list that owns the Dex's
					// parent. index becomes the list count, so the row is appended at the end.
					if (xmItem.XmType == XmElementType.Dex && !xmItem.HasChild())
					{
						xmList = xmItem.ParentAs<XmItem>().OwnerAs<XmList>();
						if (xmList.Count > 0)
						{
							index = xmList.Count;
						}
						focusNode = targetNode;
					}
				}
				else if (xmItem.IsTop)
				{
					// For a top row, rations mean the new row follows the selection. Without
					// rations, a row that has children gets the new row appended among them, and
					// targetNode switches to the selected node. Otherwise the new row follows the
					// selection.
					if (rationData.Rations.Count != 0)
					{
						xmList = xmItem.OwnerAs<XmList>();
						index = xmItem.IndexInList() + 1;
					}
					else if (xmItem.XmItems.Count > 0)
					{
						xmList = xmItem.XmItems;
						targetNode = focusNode;
						focusNode = null;
						index = xmList.Count;
					}
					else
					{
						xmList = xmItem.OwnerAs<XmList>();
						index = xmItem.IndexInList() + 1;
					}
				}
				else if (rationData.Rations.Count != 0)
				{
					// Rations on a nested row climb one level. For example, a child of the parent
					// at position 2 gives index 3 in the parent's list, and focus and target both
					// become the parent node.
					targetNode = focusNode.ParentNode;
					xmList = xmItem.ParentAs<XmItem>().OwnerAs<XmList>();
					focusNode = targetNode;
					index = xmItem.ParentAs<XmItem>().IndexInList() + 1;
				}
				else
				{
					xmList = xmItem.OwnerAs<XmList>();
					index = xmItem.IndexInList() + 1;
				}
			}
			if (xmList == null)
			{
				return null;
			}
			// This retypes the list object itself, so later callers see Dex too.
			if (xmList.XmType == XmElementType.Qdx && !Workspace.Document.IsQdjj())
			{
				xmList.XmType = XmElementType.Dex;
			}
			if (xmList.XmType != xmType)
			{
				if (xmList.Count <= 0)
				{
					return null;
				}
				// The list holds a different element type, so the new item becomes a child of the
				// row at index - 1, the row just before the insert position; with index 0 the
				// last row of the list is used instead, as in GetXmItemByType.
				XmItem childItem = xmList[(index > 0 ? index : xmList.Count) - 1].XmItems.Add();
				actualKind = InvokeDataActionKind.Add;
				return childItem;
			}
			XmItem newItem = new XmItem();
			// Positioned insert only when the selected row is a sibling of compatible type;
			// otherwise the row is appended.
			if (xmItem != null && (xmItem.XmType == xmType
				|| (xmType == XmElementType.Qdx && (xmItem.XmType == XmElementType.Fbxj || xmItem.XmType == XmElementType.Gsxj || xmItem.XmType == XmElementType.Dex))
				|| (xmType == XmElementType.Dex && xmItem.XmType == XmElementType.Gsxj)))
			{
				xmList.Insert(index, newItem);
			}
			else
			{
				xmList.Add(newItem);
			}
			actualKind = InvokeDataActionKind.Add;
			return newItem;
		}

		/// <summary>
		/// Same flow as GetXmItemForRation without ration data. The insert position comes from
		/// SelectItem instead of a computed index.
		/// </summary>
		internal XmItem GetXmItemByType(XmElementType xmType, InvokeDataActionKind kind, out InvokeDataActionKind actualKind, out TreeListNode focusNode, out TreeListNode targetNode)
		{
			actualKind = InvokeDataActionKind.Auto;
			XmList xmList = null;
			XmItem xmItem = null;
			if (!GetSelectObj(out focusNode, out targetNode, out xmList, out xmItem))
			{
				return null;
			}
			if (xmItem == null)
			{
				if (xmType != XmElementType.Qdx)
				{
					// Unlike GetXmItemForRation, this branch applies whether or not the document
					// is IsQdjj.
					if (targetNode != null)
					{
						if (targetNode.Nodes.Count <= 0)
						{
							RaldaZa.Framework.Common.SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556892), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
							return null;
						}
						targetNode = Enumerable.LastOrDefault<TreeListNode>(targetNode.Nodes);
					}
					else if (Workspace.Document.IsQdjj())
					{
						targetNode = OperatingTreeList.GetLastNodePlus(null);
						if (targetNode == null)
						{
							RaldaZa.Framework.Common.SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(556892), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
							return null;
						}
					}
				}
			}
			else
			{
				if (kind == InvokeDataActionKind.Repalce && xmItem.XmType == xmType)
				{
					actualKind = InvokeDataActionKind.Repalce;
					return xmItem;
				}
				if (kind == InvokeDataActionKind.Auto && xmItem.XmType == xmType)
				{
					if (xmItem.IsEmptyBhMcDw() || FindEmptyItem(targetNode, ref xmItem))
					{
						actualKind = InvokeDataActionKind.Repalce;
						return xmItem;
					}
				}
				if (xmType == XmElementType.Qdx)
				{
					if (xmItem.XmType == XmElementType.Dex && !xmItem.HasChild())
					{
						xmList = xmItem.ParentAs<XmItem>().OwnerAs<XmList>();
						focusNode = targetNode;
					}
				}
				else if (xmItem.XmType == XmElementType.Qdx || xmItem.HasChild())
				{
					xmList = xmItem.XmItems;
					targetNode = focusNode;
					focusNode = null;
				}
				else
				{
					xmList = xmItem.OwnerAs<XmList>();
				}
			}
			if (xmList == null)
			{
				return null;
			}
			if (xmList.XmType == xmType)
			{
				XmItem newItem = new XmItem();
				if (xmItem != null && (xmItem.XmType == xmType
					|| (xmType == XmElementType.Qdx && (xmItem.XmType == XmElementType.Fbxj || xmItem.XmType == XmElementType.Gsxj))))
				{
					// Places the new row right after the selected row; the Dex-to-Qdx case below
					// uses the Dex's parent instead.
					xmList.Insert(SelectItem.IndexInList() + 1, newItem);
				}
				else if (xmItem != null && xmItem.XmType == XmElementType.Dex && xmType == XmElementType.Qdx)
				{
					xmList.Insert(SelectItem.ParentXm.IndexInList() + 1, newItem);
				}
				else
				{
					xmList.Add(newItem);
				}
				actualKind = InvokeDataActionKind.Add;
				return newItem;
			}
			if (xmList.Count <= 0)
			{
				return null;
			}
			// The list holds another type, so the new row becomes a child of its last row.
			XmItem childItem = xmList[xmList.Count - 1].XmItems.Add();
			actualKind = InvokeDataActionKind.Add;
			return childItem;
		}

		/// <summary>
		/// Works from View.ActiveXmItem instead of the tree selection, with no empty-sibling search
		/// and no node outputs.
		/// </summary>
		internal XmItem GetXmItemFromActive(XmElementType xmType, InvokeDataActionKind kind, out InvokeDataActionKind actualKind)
		{
			XmList xmList = null;
			XmItem activeXmItem = View.ActiveXmItem;
			actualKind = InvokeDataActionKind.Auto;
			if (activeXmItem == null)
			{
				xmList = View.XmList;
			}
			else
			{
				if (kind == InvokeDataActionKind.Repalce && activeXmItem.XmType == xmType)
				{
					actualKind = InvokeDataActionKind.Repalce;
					return activeXmItem;
				}
				if (kind == InvokeDataActionKind.Auto && activeXmItem.XmType == xmType && activeXmItem.IsEmptyBhMcDw())
				{
					actualKind = InvokeDataActionKind.Repalce;
					return activeXmItem;
				}
				if (xmType == XmElementType.Qdx)
				{
					// A Qdx always goes into the view's top list, whatever row is active.
					xmList = View.XmList;
				}
				else if (activeXmItem.XmType == XmElementType.Qdx || activeXmItem.HasChild())
				{
					xmList = activeXmItem.XmItems;
				}
				else
				{
					xmList = activeXmItem.OwnerAs<XmList>();
				}
			}
			if (xmList == null)
			{
				return null;
			}
			if (xmList.XmType == xmType)
			{
				XmItem newItem = new XmItem();
				if (activeXmItem != null && activeXmItem.XmType == xmType)
				{
					xmList.Insert(SelectItem.IndexInList() + 1, newItem);
				}
				else
				{
					xmList.Add(newItem);
				}
				actualKind = InvokeDataActionKind.Add;
				return newItem;
			}
			if (xmList.Count <= 0)
			{
				return null;
			}
			// For example, three Qdx rows with a Dex requested add the Dex as a child of the third
			// row.
			XmItem xmItem = xmList[xmList.Count - 1].XmItems.Add();
			actualKind = InvokeDataActionKind.Add;
			return xmItem;
		}

		/// <summary>
		/// Constant predicates that do not depend on any state.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
