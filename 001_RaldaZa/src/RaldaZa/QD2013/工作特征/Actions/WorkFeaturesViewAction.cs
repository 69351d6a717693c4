/*
 * Gives work-feature commands shared access to the view's active tree list and to the XmTzItem
 * behind its focused node. SelectItem reads the focused node's Tag. GetSelectObj builds on
 * SelectItem to pick the list, node and item a command should act on. CheckTreeList is the guard
 * for the non-null tree list that SelectItem and FocuseThisList dereference without checking.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工作特征.Actions
{
    /// <summary>
    /// 工作特征视图操作类的基类
    /// </summary>
    public abstract class WorkFeaturesViewAction : DocumentViewExpansionAction<WorkFeaturesFrm>
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="view">工作特征视图</param>
        public WorkFeaturesViewAction(WorkFeaturesFrm view) : base(view) { }

        /// <summary>
        /// 活动的树形列表。
        /// </summary>
        public cxTreeList OperatingTreeList => View?.OperatingTreeList;

        /// <summary>
        /// 选择的对象项
        /// </summary>
        public QD2013.Model.XmTzItem SelectItem
        {
            get
            {
                // Returns null when no node is focused or when the focused node's Tag is not an
                // XmTzItem.
                if (OperatingTreeList.FocusedNode == null)
                    return null;
                if (OperatingTreeList.FocusedNode.Tag is QD2013.Model.XmTzItem)
                    return (QD2013.Model.XmTzItem)OperatingTreeList.FocusedNode.Tag;
                return null;
            }
        }

        /// <summary>
        /// 获取被操作的对象。
        /// </summary>
        /// <param name="node"></param>
        /// <param name="list"></param>
        /// <param name="selectItem"></param>
        /// <returns></returns>
        public bool GetSelectObj(out TreeListNode node,
           out QD2013.Model.GcKeyValueList<QD2013.Model.XmTzItem> list, out QD2013.Model.XmTzItem selectItem)
        {
            // The list defaults to the view's top-level XmTzItems and is swapped for the focused
            // item's owning list when an item is focused.
            list = View.XmTzItems;
            node = null;
            selectItem = null;
            // False only when the view has no item list; with nothing focused it returns true with
            // node and selectItem null.
            if (View.XmTzItems == null)
                return false;
            if (SelectItem != null)
            {
                list = SelectItem.OwnerAs<GcKeyValueList<QD2013.Model.XmTzItem>>();
                node = (TreeListNode)OperatingTreeList.FocusedNode;
                selectItem = SelectItem;
            }
            return true;
        }

        /// <summary>
        /// 检查当前的列表控件是否为NULL。
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void CheckTreeList()
        {
            if (OperatingTreeList == null)
                throw new System.ArgumentNullException("树形列表控件为NULL");
        }

        /// <summary>
        /// 定位当前节点。
        /// </summary>
        /// <param name="node"></param>
        public void FocuseThisNode(TreeListNode node)
        {
            // Does nothing when there is no tree list; the node may be null, as after a paste of
            // nothing.
            if (OperatingTreeList != null)
                OperatingTreeList.LocateNode(node);
        }

        /// <summary>
        /// 定位到当前列表控件。
        /// </summary>
        public void FocuseThisList()
        {
            // Calls Focus only when the control lacks it; it assumes the tree list is not null.
            if (!OperatingTreeList.HasFocus)
                OperatingTreeList.Focus();
        }
    }
}
