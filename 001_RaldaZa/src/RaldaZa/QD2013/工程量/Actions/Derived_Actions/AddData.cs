/*
 * Decides where a data-driven add action puts its item in the bill tree: either an existing item
 * to overwrite or a new XmItem placed in a chosen XmList. Derived actions keep the incoming data
 * and the requested kind in the fields set by the constructor, then call one of three resolvers.
 * ResolveInsertItem and ResolveAppendItem start from the tree selection that GetSelectObj returns,
 * while ResolveNewItem starts from the view's active item and list. Each resolver first tries a
 * replace, then picks a list and position, and reports through actualKind whether the returned
 * item is a replace target or a freshly added one.
 */
using System;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// Generic over the payload type so each derived action can carry its own source data; none of
    /// the resolvers below read SourceData themselves.
    /// </summary>
    public abstract class AddData<TData> : FbfxViewAction
    {
        internal TData SourceData;

        /// <summary>
        /// The kind asked for by the caller; the resolvers take a kind argument and report the kind
        /// actually applied through their own out parameter.
        /// </summary>
        internal InvokeDataActionKind ActionKind;

        public AddData(BillQuantityForm form, TData data,InvokeDataActionKind kind)
       : base(form)
        {
            SourceData = data;
            ActionKind = kind;
        }

        /// <summary>
        /// This base version maps no data: it returns null and reports Auto, so an override must
        /// supply the real lookup.
        /// </summary>
        protected virtual XmItem GetXmItemInfoFromData(TData rationData, InvokeDataActionKind kind, out InvokeDataActionKind actualKind)
        {
            actualKind = InvokeDataActionKind.Auto;
            return null;
        }

        /// <summary>
        /// Returns true and overwrites selectItem with the first child of parentNode whose number,
        /// name and unit are empty; with no match selectItem keeps its incoming value, and each
        /// child's Tag is cast to XmItem.
        /// </summary>
        public bool FindEmptyItem(TreeListNode parentNode, ref XmItem selectItem)
        {
            bool res = false;
            // A null parentNode makes the left side null, which compares false, so the method
            // returns false.
            if (parentNode?.Nodes.Count > 0)
            {
                foreach (TreeListNode item in parentNode.Nodes)
                {
                    var tempItem = (XmItem)item.Tag;
                    if(tempItem.IsEmptyBhMcDw())
                    {
                        res = true;
                        selectItem = tempItem;
                        break;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 替换有两种情况: 1. 类型相同的替换 2. 空白项的替换
        /// </summary>
        internal XmItem ResolveInsertItem(RationData rationData, XmElementType elementType, InvokeDataActionKind kind,out InvokeDataActionKind actualKind, out TreeListNode topItemNode,out TreeListNode parentNode)
        {
            actualKind = InvokeDataActionKind.Auto;
            XmList xmList = null;
            XmItem selectItem = null;
            int selectIndex = 0;
            if (!GetSelectObj(out topItemNode, out parentNode, out xmList, out selectItem))
                return null;
            if (selectItem != null)
            {
                // An explicit replace only takes the selection when its element type matches;
                // otherwise the code falls through to adding a new item.
                if (kind == InvokeDataActionKind.Repalce && selectItem.XmType == elementType)
                {
                    actualKind = InvokeDataActionKind.Repalce;
                    return selectItem;
                }
                // In Auto mode an empty item of the same type is reused, first the selection
                // itself, then the first empty sibling under parentNode.
                if (kind == InvokeDataActionKind.Auto && selectItem.XmType == elementType)
                {
                    if (selectItem.IsEmptyBhMcDw())
                    {
                        actualKind = InvokeDataActionKind.Repalce;
                        return selectItem;
                    }
                    if (FindEmptyItem(parentNode, ref selectItem))
                    {
                        actualKind = InvokeDataActionKind.Repalce;
                        return selectItem;
                    }
                }

                // A new Qdx goes after a selected Qdx or Fbxj in the selection's list, or, from a
                // childless Dex, to the end of the list holding the Dex's parent.
                if (elementType == XmElementType.Qdx)
                {
                    if (selectItem.XmType == XmElementType.Dex && !selectItem.HasChild())
                    {
                        xmList = selectItem.ParentAs<XmItem>().OwnerAs<XmList>();
                        // Example: if that list holds 4 entries, selectIndex becomes 4, so the
                        // Insert below appends at the end.
                        if (xmList.Count > 0)
                            selectIndex = xmList.Count;
                        topItemNode = parentNode;
                    }
                    else if (selectItem.XmType == XmElementType.Qdx || selectItem.XmType == XmElementType.Fbxj)
                    {
                        selectIndex = selectItem.IndexInList() + 1;
                    }
                }
                else if (selectItem.IsTop)
                {
                    // A top item with children, when the ration data is empty, receives the new
                    // item at the end of its own children, so the node references move down one
                    // level.
                    if (rationData.Rations.Count == 0 && selectItem.XmItems.Count > 0)
                    {
                        xmList = selectItem.XmItems;
                        parentNode = topItemNode;
                        topItemNode = null;
                        if (xmList.Count > 0)
                            selectIndex = xmList.Count;
                    }
                    else
                    {
                        xmList = selectItem.OwnerAs<XmList>();
                        selectIndex = selectItem.IndexInList() + 1;
                    }
                }
                else if (rationData.Rations.Count == 0)
                {
                    xmList = selectItem.OwnerAs<XmList>();
                    selectIndex = selectItem.IndexInList() + 1;
                }
                else
                {
                    // With rations present under a non-top item, the target moves up one level:
                    // the new item goes right after the selection's parent, e.g. parent at index 2
                    // gives selectIndex 3.
                    parentNode = topItemNode.ParentNode;
                    xmList = selectItem.ParentAs<XmItem>().OwnerAs<XmList>();
                    topItemNode = parentNode;
                    selectIndex = selectItem.ParentAs<XmItem>().IndexInList() + 1;
                }
            }
            else if (elementType != XmElementType.Qdx)
            {
                // With nothing selected and a non-Qdx type, the last child node becomes the
                // parent, and an empty level stops with a message.
                if (parentNode != null)
                {
                    if (parentNode.Nodes.Count <= 0)
                    {
                        SysUtils.ShowCxMsg("未选择工程节点", "请先生成下一级数据");
                        return null;
                    }
                    parentNode = parentNode.Nodes.Cast<TreeListNode>().LastOrDefault();
                }
                else if (Workspace.Document.IsQdjj())
                {
                    parentNode = OperatingTreeList.GetLastNodePlus(null);
                    if (parentNode == null)
                    {
                        SysUtils.ShowCxMsg("未选择工程节点", "请先生成下一级数据");
                        return null;
                    }
                    // With no selection, Insert below is never reached, so this index only picks
                    // which entry receives a child in the type-mismatch path.
                    selectIndex = OperatingTreeList.GetNodeIndex(parentNode) + 1;
                }
            }

            if (xmList == null)
                return null;
            // If the list holds a different element type, the new item becomes a child of the
            // entry at selectIndex - 1, or of the last entry when selectIndex was not set. In the
            // branches above that set selectIndex to Count, this is the last entry.
            if (xmList.XmType != elementType)
            {
                // An empty list of another type has no entry to hang a child on, so nothing is
                // added.
                if (xmList.Count <= 0)
                    return null;
                var childItem = xmList[(selectIndex > 0 ? selectIndex : xmList.Count) - 1].XmItems.Add();
                actualKind = InvokeDataActionKind.Add;
                return childItem;
            }

            var newItem = new XmItem();
            // Only a matching selection, or a Qdx placed from an Fbxj or Dex, uses the computed
            // position; all other cases append to the end of the list.
            if (selectItem != null
                && (selectItem.XmType == elementType
                    || elementType == XmElementType.Qdx && (selectItem.XmType == XmElementType.Fbxj || selectItem.XmType == XmElementType.Dex)))
            {
                xmList.Insert(selectIndex, newItem);
            }
            else
            {
                xmList.Add(newItem);
            }
            actualKind = InvokeDataActionKind.Add;
            return newItem;
        }

        /// <summary>
        /// Same replace rules as ResolveInsertItem, but it keeps no index: new items go right after
        /// the selection or at the end of the chosen list.
        /// </summary>
        internal XmItem ResolveAppendItem(XmElementType xmElementType, InvokeDataActionKind kind, out InvokeDataActionKind actualKind, out TreeListNode topItemNode, out TreeListNode parentNode)
        {
            actualKind = InvokeDataActionKind.Auto;
            XmList xmList = null;
            XmItem itemSelect = null;
            if (!GetSelectObj(out topItemNode, out parentNode, out xmList, out itemSelect))
            {
                return null;
            }
            if (itemSelect != null)
            {
                if (kind == InvokeDataActionKind.Repalce && itemSelect.XmType == xmElementType)
                {
                    actualKind = InvokeDataActionKind.Repalce;
                    return itemSelect;
                }
                if (kind == InvokeDataActionKind.Auto && itemSelect.XmType == xmElementType)
                {
                    if (itemSelect.IsEmptyBhMcDw())
                    {
                        actualKind = InvokeDataActionKind.Repalce;
                        return itemSelect;
                    }
                    if (FindEmptyItem(parentNode, ref itemSelect))
                    {
                        actualKind = InvokeDataActionKind.Repalce;
                        return itemSelect;
                    }
                }

                if (xmElementType == XmElementType.Qdx)
                {
                    // A Qdx added from a childless Dex goes to the list holding the Dex's parent,
                    // and the parent node becomes the top node.
                    if (itemSelect.XmType == XmElementType.Dex && !itemSelect.HasChild())
                    {
                        xmList = itemSelect.ParentAs<XmItem>().OwnerAs<XmList>();
                        topItemNode = parentNode;
                    }
                }
                else if (itemSelect.XmType == XmElementType.Qdx || itemSelect.HasChild())
                {
                    xmList = itemSelect.XmItems;
                    parentNode = topItemNode;
                    topItemNode = null;
                }
                else
                {
                    xmList = itemSelect.OwnerAs<XmList>();
                }
            }
            else if (xmElementType != XmElementType.Qdx)
            {
                if (parentNode != null)
                {
                    if (parentNode.Nodes.Count <= 0)
                    {
                        SysUtils.ShowCxMsg("未选择工程节点", "请先生成下一级数据");
                        return null;
                    }
                    parentNode = parentNode.Nodes.Cast<TreeListNode>().LastOrDefault();
                }
                else if (Workspace.Document.IsQdjj())
                {
                    parentNode = OperatingTreeList.GetLastNodePlus(null);
                    if (parentNode == null)
                    {
                        SysUtils.ShowCxMsg("未选择工程节点", "请先生成下一级数据");
                        return null;
                    }
                }
            }

            if (xmList == null)
                return null;
            // On a type mismatch the child always goes under the last entry of the list, unlike
            // ResolveInsertItem, which can target the entry before selectIndex.
            if (xmList.XmType != xmElementType)
            {
                if (xmList.Count <= 0)
                    return null;
                var itemNew = xmList[xmList.Count - 1].XmItems.Add();
                actualKind = InvokeDataActionKind.Add;
                return itemNew;
            }

            var newItem = new XmItem();
            if (itemSelect != null
                && (itemSelect.XmType == xmElementType
                    || itemSelect.XmType == XmElementType.Fbxj && xmElementType == XmElementType.Qdx))
            {
                // The position is read from SelectItem rather than the local itemSelect.
                xmList.Insert(SelectItem.IndexInList() + 1, newItem);
            }
            else if (itemSelect != null && itemSelect.XmType == XmElementType.Dex && xmElementType == XmElementType.Qdx)
            {
                // From a Dex the new Qdx goes right after the Dex's parent item in its list.
                xmList.Insert(SelectItem.ParentXm.IndexInList() + 1, newItem);
            }
            else
            {
                xmList.Add(newItem);
            }
            actualKind = InvokeDataActionKind.Add;
            return newItem;
        }

        /// <summary>
        /// Works from the view's active item and list instead of tree nodes, and in Auto mode it
        /// reuses only the active item itself, with no search among siblings for an empty item.
        /// </summary>
        internal XmItem ResolveNewItem(XmElementType elementType, InvokeDataActionKind kind, out InvokeDataActionKind actualKind)
        {
            XmList xmList = null;
            XmItem selectItem3 = View.ActiveXmItem; // 当前选中的Item
            actualKind = InvokeDataActionKind.Auto;

            // With no active item the view's top-level list is the target, so the new item is
            // appended there.
            if (selectItem3 == null)
            {
                xmList = View.XmList;
            }
            else
            {
                if (kind == InvokeDataActionKind.Repalce && selectItem3.XmType == elementType)
                {
                    actualKind = InvokeDataActionKind.Repalce;
                    return selectItem3;
                }
                if (kind == InvokeDataActionKind.Auto && selectItem3.XmType == elementType && selectItem3.IsEmptyBhMcDw())
                {
                    actualKind = InvokeDataActionKind.Repalce;
                    return selectItem3;
                }

                // A Qdx always goes to the view's list; other types go among the active item's
                // children when it is a Qdx or has children, else beside it.
                if (elementType == XmElementType.Qdx)
                    xmList = View.XmList;
                else if (selectItem3.XmType == XmElementType.Qdx || selectItem3.HasChild())
                    xmList = selectItem3.XmItems;
                else
                    xmList = selectItem3.OwnerAs<XmList>();
            }

            if (xmList == null)
                return null;
            if (xmList.XmType != elementType)
            {
                if (xmList.Count <= 0)
                    return null;
                var parentItem = xmList[xmList.Count - 1].XmItems.Add();
                actualKind = InvokeDataActionKind.Add;
                return parentItem;
            }

            var newXmItem3 = new XmItem();
            // Only a same-type active item gives a position, placing the new item right after
            // SelectItem; everything else is appended.
            if (selectItem3 != null && selectItem3.XmType == elementType)
            {
                xmList.Insert(SelectItem.IndexInList() + 1, newXmItem3);
            }
            else
            {
                xmList.Add(newXmItem3);
            }
            actualKind = InvokeDataActionKind.Add;
            return newXmItem3;
        }
    }
}
