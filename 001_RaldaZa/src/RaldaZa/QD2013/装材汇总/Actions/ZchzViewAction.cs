/*
 * Abstract base for actions on a 装材汇总Form view. Most members forward to the view (tree list,
 * lists, selected item, GsjdItems, the Wzfl and Gyfs strings), so derived actions need not reach
 * into it themselves. GetSelectObj and GetParentObj locate the focused item in the list hierarchy.
 * They return its tree node, a parent node and the owning ZpsClList, and fall back to the view's
 * root ZpsClList when nothing is selected. CheckLastCatalog and CheckTreeList act as guards: the
 * first shows a message box, the second throws. No state is cached, so each call reads the view
 * again.
 */
using System.Windows.Forms;
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.装材汇总.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.装材汇总.Actions
{
    public abstract class ZchzViewAction : DocumentViewExpansionAction<装材汇总Form>
    {
        protected ZchzViewAction(装材汇总Form view)
            : base(view)
        { }

        /// <summary>
        /// Returns true when the active catalog still has children; a true result means the message
        /// box has already been shown.
        /// </summary>
        public bool CheckLastCatalog()
        {
            bool isFulPrive = View.Workspace.ActiveCatalog.HasChild();
            if (isFulPrive)
            { 
                SysUtils.ShowCxMsg("进入最末一级的章节后，该命令才有效。", "命令禁用");
            }
            return isFulPrive;
        }

        public string GetWzfl()
        {
            return View.GetWzfl();
        }

        public string GetGyfs()
        {
            return View.GetGyfs();
        }

        /// <summary>
        /// Throws ArgumentNullException, with the text as the parameter name, when the view has no
        /// operating tree list; otherwise it does nothing.
        /// </summary>
        public void CheckTreeList()
        { 
            if (OperatingTreeList == null)
            {
                throw new System.ArgumentNullException("操作的treelist");
            }
        }

        public System.Collections.Generic.List<GSJDItem> GsjdItems
        {
            get
            { 
                return View.GsjdItems;
            }
        }

        /// <summary>
        /// Always returns true. With no selected item, every output except list is null and list is
        /// the view's root ZpsClList.
        /// </summary>
        public bool GetSelectObj(out TreeListNode selectNode, 
                                        out TreeListNode parentNode,
                                        out ZpsClList list, 
                                        out ZpsClItem selectItem)
        {
            list = ZpsClList;
            parentNode = null;
            selectNode = null;
            selectItem = null;
            if (SelectZpsClItem == null)
            { 
                return true;
            }
            // With a selection, selectNode comes from the tree's focus, not from the item, and
            // list is the item's owner cast to ZpsClList.
            selectItem = SelectZpsClItem;
            selectNode = OperatingTreeList.FocusedNode;
            parentNode = selectNode.ParentNode;
            list = selectItem.OwnerAs<ZpsClList>();
            return true;
        }

        public RaldaZa.UIControl.cxTreeList OperatingTreeList
        {
            get
            { 
                return View.OperatingTreeList;
            }
        }

        public ZpsClList ZpsClList
        {
            get
            { 
                return View.ZpsClList;
            }
        }

        public ZpsClList GetZpsClList(string sLb)
        {
            return View.GetZpsClList(sLb);
        }

        public ZpsClItem SelectZpsClItem
        { 
            get
            { 
                return View.ActiveZpsClItem;
            }
        }

        /// <summary>
        /// Does nothing when the view has no tree list.
        /// </summary>
        public void FocuseThisNode(TreeListNode node)
        { 
            if(OperatingTreeList != null)
            {
                this.OperatingTreeList.LocateNode(node);
            }
        }

        public void FocuseThisList()
        {
            if (!OperatingTreeList.HasFocus)
            {
                OperatingTreeList.Focus();
            }
        }

        /// <summary>
        /// True when zeros are shown or |SL| exceeds 1E-10. For example, with NotShowZero set, SL =
        /// 1E-11 gives false and SL = -0.5 gives true.
        /// </summary>
        public bool CheckBandNode( ZpsClItem item)
        {
            return !View.NotShowZero || System.Math.Abs(item.SL) > 1E-10;
        }

        /// <summary>
        /// Always returns true. No selection gives a null node and the root list.
        /// </summary>
        public bool GetParentObj(out TreeListNode node, out ZpsClList list)
        {
            node = null;
            list = ZpsClList;
            if (SelectZpsClItem == null)
            {
                return true;
            }
            else if (SelectZpsClItem.IsTopItem)
            {
                node = OperatingTreeList.FocusedNode;
                list = SelectZpsClItem.ZpsClItems;
            }
            else
            { 
                node = OperatingTreeList.FocusedNode.ParentNode;
                list = SelectZpsClItem.OwnerAs<ZpsClList>();
            }
            return true;
        }
    }
}
