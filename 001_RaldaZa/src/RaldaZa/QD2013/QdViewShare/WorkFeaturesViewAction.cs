/*
 * Gives actions on the work-features form shared access to its tree list and focused XmTzItem.
 * OperatingTreeList and SelectItem return null rather than throwing when the view or a suitable
 * focused node is missing. GetSelectObj builds on SelectItem to report the focused node, the
 * owning list and the item in one call. The remaining helpers check the tree exists or move focus
 * within and onto it.
 */
namespace RaldaZa.QD2013.QdViewShare
{
    using System;
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// 审核功能项视图的扩展到Document
    /// </summary>
    public abstract class WorkFeaturesViewAction : DocumentViewExpansionAction<WorkFeaturesFrm>
    {
        /// <summary>
        /// 初始化,审核功能项的帮助,单位项目工程特征GCLXSX的操作帮助
        /// </summary>
        /// <param name="view"></param>
        public WorkFeaturesViewAction(WorkFeaturesFrm view)
            : base(view)
        {
        }

        #region 方法

        /// <summary>
        /// 操作树
        /// </summary>
        public cxTreeList OperatingTreeList
        {
            get
            {
                if (View != null)
                {
                    return View.OperatingTreeList;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 选择的XmTzItem对象
        /// </summary>
        public XmTzItem SelectItem
        {
            get
            {
                if (OperatingTreeList.FocusedNode != null)
                {
                    // A focused node whose Tag is not an XmTzItem also yields null.
                    if (OperatingTreeList.FocusedNode.Tag is XmTzItem)
                        return OperatingTreeList.FocusedNode.Tag as XmTzItem;
                }

                return null;
            }
        }

        /// <summary>
        /// 获取选择的对象
        /// </summary>
        /// <param name="node">树节点</param>
        /// <param name="list">对象列表</param>
        /// <param name="selectItem">选择的对象</param>
        /// <returns>是否成功</returns>
        public bool GetSelectObj(out DevExpress.XtraTreeList.Nodes.TreeListNode node, out GcKeyValueList<XmTzItem> list,out XmTzItem selectItem)
        {
            // The list starts as the view's whole item list, so a caller with nothing selected
            // still receives it. False is returned only when that list is null, leaving all three
            // outputs null.
            list = View.XmTzItems;
            node = null;
            selectItem = null;

            if (View.XmTzItems == null)
                return false;

            // With no XmTzItem focused, the result is true with the full list, a null node and a
            // null item.
            if (SelectItem == null)
                return true;

            // With a selection, the list becomes the collection that owns the selected item, taken
            // through OwnerAs, rather than the view's top-level list.
            list = SelectItem.OwnerAs<GcKeyValueList<XmTzItem>>();
            node = OperatingTreeList.FocusedNode;
            selectItem = SelectItem;
            return true;
        }

        /// <summary>
        /// 如果为空则抛异常
        /// </summary>
        public void CheckTreeList()
        {
            // The exception is thrown when either the view or its tree list is missing, since
            // OperatingTreeList returns null in both cases.
            if (this.OperatingTreeList == null)
            {
                throw new ArgumentNullException("工料机表对象为空");
            }
        }
        /// <summary>
        /// 把当前节点所在的树定位至节点处
        /// </summary>
        /// <param name="node"></param>
        public void FocuseThisNode(TreeListNode node)
        {
            // Without a tree list the call does nothing, so locating a node is a silent no-op when
            // no view is attached.
            if(OperatingTreeList != null)
                OperatingTreeList.LocateNode(node);
        }
        /// <summary>
        /// 当前节点树没有得到焦点，则设置树得到焦点
        /// </summary>
        public void FocuseThisList()
        {
            // An attached view is needed here, because OperatingTreeList is null without one.
            // Focus is requested only when the tree does not already have it.
            if (!OperatingTreeList.HasFocus)
            {
                OperatingTreeList.Focus();
            }
        }
        #endregion
    }
}
