/*
 * Recursively copies nested element lists into three DevExpress tree lists on this form, one node
 * per element, with each call appending under the node its caller just created. AddNodes fills
 * tlDjcsf from XmList and XmItem elements, while AddNodes_Fy and AddNodes_Qtxm fill tlZjcsf and
 * tlQtxm from FyTable and FyItem elements using identical logic. Each method returns at once on a
 * null list, so leaf elements end the recursion.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Utility;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    public partial class 局部汇总窗体 : Form
    {
        #region Methods

        private void AddNodes(TreeListNode parentNode, IList bandedElements, bool top)
        {
            if (bandedElements == null)
            {
                return;
            }
            // Elements that are neither XmList nor XmItem get no node, so their subtrees are
            // dropped.
            foreach (var ele in bandedElements)
            {
                if (ele is XmList)
                {
                    XmList element = ele as XmList;
                    // An XmList is passed straight back in as the child list, so its own items
                    // become children of this node.
                    TreeListNode node = this.tlDjcsf.AppendObject(parentNode, ele);
                    AddNodes(node, element, true);
                    // List nodes are expanded only after their children are appended, and always
                    // open regardless of any stored state.
                    node.Expanded = true;
                    continue;
                }
                else if (!(ele is XmItem))
                {
                    continue;
                }

                XmItem xmItem = ele as XmItem;
                TreeListNode parentNode2 = this.tlDjcsf.AppendObject(parentNode, xmItem);
                IElementList childElementList = xmItem.GetChildElementList();
                // The count check skips a call that would append nothing for an empty child list.
                if (childElementList != null && childElementList.Count > 0)
                {
                    AddNodes(parentNode2, childElementList, false);
                }
                // The node's open state follows the item's Expanded flag and is set after its
                // children exist.
                if (xmItem.Expanded)
                {
                    parentNode2.Expanded = true;
                }
                else
                {
                    parentNode2.Expanded = false;
                }
            }
        }

        private void AddNodes_Fy(TreeListNode parentNode, IList bandedElements)
        {
            if (bandedElements == null)
            {
                return;
            }
            // The typed foreach casts each item to Element, so a non-Element entry throws
            // InvalidCastException.
            foreach (Element ele in bandedElements)
            {
                // The node is appended before the type check, so an element that is neither
                // FyTable nor FyItem still appears as a childless node.
                TreeListNode parentNode2 = this.tlZjcsf.AppendObject(parentNode, ele);
                if (ele is FyTable)
                {
                    FyList element = (ele as FyTable).FyItems;
                    if (element != null && element.Count > 0)
                    {
                        AddNodes_Fy(parentNode2, element);
                    }
                    // Table nodes always open, unlike items, which follow their own Expanded flag.
                    parentNode2.Expanded = true;
                    continue;
                }
                else if (!(ele is FyItem))
                {
                    continue;
                }
                FyItem fyItem = ele as FyItem;
                FyList childElementList = fyItem.FyItems;
                if (childElementList != null && childElementList.Count > 0)
                {
                    AddNodes_Fy(parentNode2, childElementList);
                }
                if (fyItem.Expanded)
                {
                    parentNode2.Expanded = true;
                }
                else
                {
                    parentNode2.Expanded = false;
                }
            }
        }

        private void AddNodes_Qtxm(TreeListNode parentNode, IList bandedElements)
        {
            if (bandedElements == null)
            {
                return;
            }
            foreach (Element ele in bandedElements)
            {
                // Same as AddNodes_Fy but targets tlQtxm, so every element becomes a node here,
                // including unrecognised types.
                TreeListNode parentNode2 = this.tlQtxm.AppendObject(parentNode, ele);
                if (ele is FyTable)
                {
                    FyList element = (ele as FyTable).FyItems;
                    if (element != null && element.Count > 0)
                    {
                        AddNodes_Qtxm(parentNode2, element);
                    }
                    parentNode2.Expanded = true;
                    continue;
                }
                else if (!(ele is FyItem))
                {
                    continue;
                }
                FyItem fyItem = ele as FyItem;
                FyList childElementList = fyItem.FyItems;
                if (childElementList != null && childElementList.Count > 0)
                {
                    AddNodes_Qtxm(parentNode2, childElementList);
                }
                // Node expansion mirrors the item's stored Expanded flag.
                if (fyItem.Expanded)
                {
                    parentNode2.Expanded = true;
                }
                else
                {
                    parentNode2.Expanded = false;
                }
            }
        }

        #endregion Methods
    }
}
