/*
 * Base for actions on the work-content tree list of WorkFeaturesAndWorkContentsFrm. It reads the
 * tree from the view and treats the GzNrItem in the focused node's Tag as the selection. From that
 * selection it resolves which GcKeyValueList an action should work in. It also has helpers that
 * check the tree and move focus to it or to one of its nodes.
 */
using System;
using HwHp17KdMbb9H16exS3;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.UIControl;

namespace 工作特征和工作内容.Actions
{
    public abstract class WorkContentsViewAction : DocumentViewExpansionAction<WorkFeaturesAndWorkContentsFrm>
    {
        public WorkContentsViewAction(WorkFeaturesAndWorkContentsFrm view)
            : base(view)
        {

        }


        /// <summary>
        /// 操作目标树型列表。
        /// </summary>
        public cxTreeList OperatingNrTreeList
        {
            get
            {
                // Without a view there is no tree, so callers get null here.
                if (null == View)
                {
                    return null;
                }

                return View.OperatingNrTreeList;
            }
        }


        /// <summary>
        /// Yields null when no node is focused or when the focused node's Tag is not a GzNrItem.
        /// </summary>
        public GzNrItem SelectNrItem
        {
            get
            {
                if (OperatingNrTreeList.FocusedNode != null)
                {
                    if (OperatingNrTreeList.FocusedNode.Tag is GzNrItem)
                    {
                        return (GzNrItem)OperatingNrTreeList.FocusedNode.Tag;
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// There are three outcomes. With no View.GzNrItems it returns false and sets all outputs
        /// to null. With nothing selected it returns true with the root GzNrItems list and a null
        /// node and item. Otherwise it returns the focused node, the selected item and the list
        /// that OwnerAs gives as that item's owner, not necessarily the root list.
        /// </summary>
        public bool GetSelectNrObj(out TreeListNode node, out GcKeyValueList<GzNrItem> list, out GzNrItem selectItem)
        {
            if (View.GzNrItems == null)
            {
                node = null;
                list = null;
                selectItem = null;
                return false;
            }

            if (SelectNrItem == null)
            {
                node = null;
                list = View.GzNrItems;
                selectItem = null;
                return true;
            }

            node = (TreeListNode)OperatingNrTreeList.FocusedNode;
            list = SelectNrItem.OwnerAs<GcKeyValueList<GzNrItem>>();
            selectItem = SelectNrItem;

            return true;
        }


        /// <summary>
        /// 检查NrTreeList确实有效，否则抛出ArgumentNullException异常。
        /// </summary>
        public void CheckNrTreeList()
        {
            if (null == OperatingNrTreeList)
            {
                throw new ArgumentNullException(STR._350944);
            }
        }


        /// <summary>
        /// 将节点Nr定位到某节点之上。
        /// </summary>
        /// <param name="node">某节点Nr。</param>
        public void FocuseNrNode(TreeListNode node)
        {
            if (null != OperatingNrTreeList)
            {
                OperatingNrTreeList.LocateNode(node);
            }
        }


        public void FocuseNrList()
        {
            // Focus is requested only when the tree does not already hold it.
            if (!OperatingNrTreeList.HasFocus)
                OperatingNrTreeList.Focus();
        }

    } //end class WorkContentsViewAction
}
