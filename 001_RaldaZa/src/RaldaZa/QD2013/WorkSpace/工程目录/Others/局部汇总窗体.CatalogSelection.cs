/*
 * Fills the fee summary tree and keeps catalog selection consistent across the element hierarchy.
 * SetNodes1 walks the banded elements recursively, appending each one under its parent node and
 * descending into FyItems lists. CtrlselectEmpty and 更新目录选择 share one pattern: a downward pass
 * sets descendants' Selected flags, then an upward pass adjusts ancestors. A deselection clears an
 * ancestor only when none of its children remain selected, so the downward pass must run first for
 * those counts to be right.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    public partial class 局部汇总窗体 : Form
    {
        #region 新增方法

        private void SetNodes1(System.Collections.IList bandedElements)
        {
            // Declared as null first so the anonymous method can call itself recursively.
            Action<TreeListNode, System.Collections.IList> AddNodes = null;
            AddNodes = delegate(TreeListNode parentNode, System.Collections.IList Elements)
            {
                if (Elements == null) return;

                foreach (Element element in Elements)
                {
                    TreeListNode newNode = tlFyhz.AppendObject(parentNode, element);

                    // FyTable nodes are always expanded, while FyItem nodes take their own
                    // Expanded flag after their children are appended.
                    if (element is FyTable)
                    {
                        FyList fyList = (element as FyTable).FyItems;
                        if (fyList != null && fyList.Count > 0)
                        {
                            AddNodes(newNode, fyList);
                        }
                        newNode.Expanded = true;
                    }
                    else if (element is FyItem)
                    {
                        FyItem it = element as FyItem;
                        FyList _fyList = it.FyItems;
                        if (_fyList != null && _fyList.Count > 0)
                        {
                            AddNodes(newNode, _fyList);
                        }
                        newNode.Expanded = it.Expanded;
                    }
                }
            };
            // A null parent makes the top-level elements root nodes.
            AddNodes(null, bandedElements);
        }

        public void CtrlselectEmpty()
        {
            Action<Element, bool> 向上 = null;
            Action<Element, bool> 向下 = null;
            // Every call in this method passes false, so only the child-counting branch runs, and
            // the walk ends at the first Dwgc ancestor.
            向上 = delegate (Element 节点, bool clearSelect)
            {
                if (节点 is Dwgc) return;
                if (clearSelect)
                {
                    节点.Selected = true;
                    向上((Element)节点.ParentAsElement(), clearSelect);
                    return;
                }
                IElementList list = 节点.GetChildElementList();
                if (list.Count > 0)
                {
                    int countChilds = 0;
                    foreach (Element element in list)
                    {
                        if (element.Selected) countChilds++;
                    }
                    if (countChilds == 0) 节点.Selected = false;
                }
                向上((Element)节点.ParentAsElement(), clearSelect);
            };
            向下 = delegate (Element 节点, bool clearSelect)
            {
                foreach (Element element in 节点.GetChildElementList())
                {
                    element.Selected = clearSelect;
                    向下(element, clearSelect);
                }
            };

            // Descendants are cleared before the element itself is selected, so ancestors are
            // judged on the new state.
            向下(当前元素, false);
            当前元素.Selected = true;
            // A Dwgc element is where the upward walk stops, so its ancestors are left as they
            // are.
            if (!(当前元素 is Dwgc)) 向上(当前元素.ParentAsElement(), false);
        }

        private void 更新目录选择(Element 节点, bool selected)
        {
            Action<Element, bool> 向上 = null;
            Action<Element, bool> 向下 = null;
            向上 = delegate (Element item, bool isSelected)
            {
                // When selecting, every ancestor up to the first Dxgc becomes selected.
                if (item is Dxgc) return;
                if (isSelected)
                {
                    item.Selected = true;
                    向上((Element)item.ParentAsElement(), isSelected);
                    return;
                }
                IElementList list = item.GetChildElementList();
                if (list.Count > 0)
                {
                    int countChilds = 0;
                    foreach (Element element in list)
                    {
                        if (element.Selected) countChilds++;
                    }
                    if (countChilds == 0) item.Selected = false;
                }
                else
                {
                    // A catalog with no child elements is judged by its XmItems instead; if none
                    // of them is selected, the catalog is cleared.
                    int countItems = 0;
                    foreach (XmItem xmItem in (item as GcCatalog).XmItems)
                    {
                        if (xmItem.Selected) countItems++;
                    }
                    if (countItems == 0) item.Selected = false;
                }
                向上((Element)item.ParentAsElement(), isSelected);
            };
            向下 = delegate (Element item, bool isSelected)
            {
                if (item is XmItem) return;
                // A GcCatalog also carries XmItems, which are set to the same state as its child
                // elements.
                if (item is GcCatalog)
                {
                    foreach (XmItem xmItem in (item as GcCatalog).XmItems)
                    {
                        xmItem.Selected = isSelected;
                    }
                }
                foreach (Element child in item.GetChildElementList())
                {
                    child.Selected = isSelected;
                    向下(child, isSelected);
                }
            };

            // Example: deselecting child A while sibling B stays selected clears A and its
            // subtree, but their parent stays selected because its count of selected children is
            // one.
            节点.Selected = selected;
            向下(节点, selected);
            向上((Element)节点.ParentAsElement(), selected);
        }

        #endregion
    }
}
