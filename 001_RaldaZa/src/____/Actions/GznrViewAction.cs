/*
 * Base class for actions on the list form, giving them the form's tree list, the GzNrItem held by
 * the focused node, and helpers to read the selection, require the tree and move focus.
 */
using System;
using RaldaZa.QD2013;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Common;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;

namespace 工作内容.Actions
{
    public abstract class GznrViewAction : DocumentViewExpansionAction<GzNrLstForm>
    {
        public GznrViewAction(GzNrLstForm view)
            : base(view)
        {
        }




        /// <summary>
        /// Null when the action has no view.
        /// </summary>
        public cxTreeList OperatingTreeList
        {
            get
            {
                if (View == null) return null;
                return View.OperatingTreeList;
            }

        }

        /// <summary>
        /// Null when no node has focus or its Tag is not a GzNrItem.
        /// </summary>
        public GzNrItem SelectItem
        {
            get
            {
                if (OperatingTreeList.FocusedNode == null) { return null; }
                if (OperatingTreeList.FocusedNode.Tag is GzNrItem)
                {
                    return (GzNrItem)OperatingTreeList.FocusedNode.Tag;
                }
                return null;
            }
        }

        /// <summary>
        /// 获取当前单击选中的对象
        /// </summary>
        public bool GetSelectObj(out DevExpress.XtraTreeList.Nodes.TreeListNode node, out GcKeyValueList<GzNrItem> list, out GzNrItem selectItem)
        {
            // Returns false only when the form has no GzNrItems. With no selection it returns
            // true, a null node and item, and the form's whole list; with a selection, list
            // becomes the list that owns the selected item.
            list = View.GzNrItems;
            node = null;
            selectItem = null;
            if (this.View.GzNrItems == null)
            {
                return false;
            }
            if (SelectItem == null)
            {
                return true;
            }
            list = SelectItem.OwnerAs<GcKeyValueList<GzNrItem>>();
            node = (DevExpress.XtraTreeList.Nodes.TreeListNode)OperatingTreeList.FocusedNode;
            selectItem = SelectItem;
            return true;
        }

        public void CheckTreeList()
        {
            if (OperatingTreeList == null)
            {
                throw new ArgumentNullException("获取焦点树空引用异常。");
            }
        }

        public void FocuseThisNode(TreeListNode node)
        {
            // Does nothing when there is no tree list.
            if (OperatingTreeList != null)
                OperatingTreeList.LocateNode(node);
        }

        public void FocuseThisList()
        {
            // Focus is requested only if the tree list does not already have it.
            if (OperatingTreeList.HasFocus == false)
            {
                OperatingTreeList.Focus();
            }
        }
    }
}
