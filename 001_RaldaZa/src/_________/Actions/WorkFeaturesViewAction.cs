using System;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 工作特征和工作内容.Actions
{
    /// <summary>
    /// Base for actions on the form's work-feature tree; sibling of WorkContentsViewAction.
    /// </summary>
    public abstract class WorkFeaturesViewAction : DocumentViewExpansionAction<WorkFeaturesAndWorkContentsFrm>
    {
        public WorkFeaturesViewAction(WorkFeaturesAndWorkContentsFrm view)
            : base(view)
        {
        }

        public cxTreeList OperatingTzTreeList
        {
            get
            {
                if (null == View)
                {
                    return null;
                }
                return View.OperatingTzTreeList;
            }
        }

        public XmTzItem SelectTzItem
        {
            get
            {
                if (OperatingTzTreeList.FocusedNode != null)
                {
                    return OperatingTzTreeList.FocusedNode.Tag as XmTzItem;
                }
                return null;
            }
        }

        public bool GetSelectTzObj(out TreeListNode node, out GcKeyValueList<XmTzItem> list, out XmTzItem selectItem)
        {
            if (View.XmTzItems == null)
            {
                node = null;
                list = null;
                selectItem = null;
                return false;
            }
            if (SelectTzItem == null)
            {
                node = null;
                list = View.XmTzItems;
                selectItem = null;
                return true;
            }
            node = OperatingTzTreeList.FocusedNode;
            list = SelectTzItem.OwnerAs<GcKeyValueList<XmTzItem>>();
            selectItem = SelectTzItem;
            return true;
        }

        public void CheckTzTreeList()
        {
            if (null == OperatingTzTreeList)
            {
                throw new ArgumentNullException(HwHp17KdMbb9H16exS3.STR._350944);
            }
        }

        public void FocuseTzNode(TreeListNode node)
        {
            if (null != OperatingTzTreeList)
            {
                OperatingTzTreeList.LocateNode(node);
            }
        }

        public void FocuseTzList()
        {
            if (!OperatingTzTreeList.HasFocus)
                OperatingTzTreeList.Focus();
        }
    }
}
