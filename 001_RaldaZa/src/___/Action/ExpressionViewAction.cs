/*
 * Gives expression-view commands shared access to the view's tree list, the ExpLine behind the
 * focused node, and helpers that restore focus. Each helper reads the list through
 * OperatingTreeList, which yields null when no view is attached. CheckTreeList turns that null
 * into an ArgumentNullException, so a derived action can fail before doing any work.
 */
using System;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model.项目;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;

namespace 计算式.Action
{
    /// <summary>
    /// 计算式视图操作的基类。
    /// </summary>
    public abstract class ExpressionViewAction : DocumentViewExpansionAction<ExpressionForm>
    {
        protected ExpressionViewAction(ExpressionForm view)
            : base(view)
        {
        }
        /// <summary>
        /// 得到操作的TreeList
        /// </summary>
        public cxTreeList OperatingTreeList
        {
            get
            {
                if (this.View == null)
                {
                    return null;
                }
                // The cast means a list of another type throws InvalidCastException here rather
                // than returning null.
                return (cxTreeList)this.View.OperatingTreeList;
            }
        }
        /// <summary>
        /// 当前停留的结点对应的计算式选项
        /// </summary>
        public ExpLine SelectItem
        {
            get
            {
                if (OperatingTreeList == null)
                {
                    return null;
                }
                if (OperatingTreeList.FocusedNode == null)
                {
                    return null;
                }
                // A focused node whose Tag is not an ExpLine yields null, the same as having no
                // focused node.
                if (OperatingTreeList.FocusedNode.Tag is ExpLine)
                {
                    return (ExpLine)OperatingTreeList.FocusedNode.Tag;
                }
                return null;
            }
        }
        /// <summary>
        /// 检查TreeList是否设置正确
        /// </summary>
        public void CheckTreeList()
        {
            if (this.OperatingTreeList == null)
            {
                throw new ArgumentNullException("TreeList未设置");
            }
        }
        /// <summary>
        /// 聚焦到当前结点
        /// </summary>
        /// <param name="node"></param>
        public void FocuseThisNode(TreeListNode node)
        {
            if (this.OperatingTreeList != null)
            {
                // Does nothing when the view has no tree list.
                this.OperatingTreeList.LocateNode(node);
            }
        }
        /// <summary>
        /// 聚焦到当前TreeList
        /// </summary>
        public void FocuseThisList()
        {
            if (!this.OperatingTreeList.HasFocus)
            {
                this.OperatingTreeList.Focus();
            }
        }

        /// <summary>
        /// 获得用选择的选项
        /// </summary>
        /// <param name="node">返回选中的结点</param>
        /// <param name="selectIdx">选择者的索引</param>
        /// <returns></returns>
        public bool GetSelectObj(out TreeListNode node, out int selectIdx)
        {
            node = null;
            selectIdx = 0;
            // Returns false only when the view has no _xmitem. With an item but no ExpLine
            // focused, it still returns true, with node null and selectIdx 0.
            if (this.View._xmitem == null)
            {
                return false;
            }
            if (this.SelectItem != null)
            {
                node = (TreeListNode)this.OperatingTreeList.FocusedNode;
                // One past the focused line's IndexInList value, so a line at index 3 gives 4.
                selectIdx = SelectItem.IndexInList() + 1;
            }
            return true;
        }
    }
}
