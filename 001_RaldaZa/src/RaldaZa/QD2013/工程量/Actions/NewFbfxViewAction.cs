/*
 * Provides shared helpers for actions bound to a BillQuantityForm view. Null-guarded accessors
 * expose the view's tree list, workspace, item list, list type and active items. Other methods
 * work out which tree node and XmList a new or edited item should attach to. Most of these
 * resolution methods read SelectItem first and fall back to the selected or active catalog only
 * when no item is selected. The GetSelectObj overloads and GetParentObj report success as a bool
 * and return node, list and item through out parameters, so callers should check the result first.
 * AddChildNodes rebuilds a subtree recursively from an XmItem hierarchy, and the calc methods
 * forward to the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes.Operations;
using System.Data;
using RaldaZa.Framework.Core;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions
{
	public abstract partial class NewFbfxViewAction : DocumentViewExpansionAction<BillQuantityForm>
	{
		public NewFbfxViewAction(BillQuantityForm view):base(view){}


        public cxTreeListPlus OperatingTreeList
        {
            get
            {
                // Returns null when no view is bound; members that read its Nodes or Selection
                // directly rely on a bound view.
                if (View == null)
                {
                    return null;
                }
                
                return View.OperatingTreeList;
                
            }

        }
        /// <summary>
        /// 计算顶级项目的工程
        /// </summary>
        public void CalcTopXm()
        {
            if (this.View==null)
            {
                return;
            }
            if (this.View.Workspace == null)
            {
                return;
            }
            this.View.CalcTopXm();
        }
        /// <summary>
        /// 选中的项目
        /// </summary>
        public XmItem SelectItem
        {
            get
            {
                // An empty tree means nothing can be selected, so null is returned without
                // consulting the view's active item.
                if (OperatingTreeList.Nodes.Count == 0)
                {
                    return null;
                }
                return View.ActiveXmItem;
            }
        }
        /// <summary>
        /// 选中的工程项目
        /// </summary>
        public GcCatalog SelectGcItem
        {
            get
            {
                if (OperatingTreeList.Nodes.Count == 0)
                {
                    return null;
                }
                // The selection comes from the workspace selector rather than the tree, taking the
                // first selected element of type GcCatalog; a null result from the selector is
                // treated like no selection.
                var tempObjs = Workspace.Selection.Selector.SelectElementsAs<GcCatalog>(ElementSelectorType.Select);
                if (tempObjs == null)
                {
                    return null;
                }
                return tempObjs.FirstOrDefault();
            }
        }
        public IDocumentWorkspace Workspace
        {
            get
            {
                if (View == null)
                {
                    return null;
                }
                return View.Workspace;
            }
        }
        /// <summary>
        /// 获取当前的清单明细
        /// </summary>
        public XmList XmList
        {
            get
            {
                if (View == null)
                {
                    return null;
                }
                return View.XmList;
            }
        }

        /// <summary>
        /// 当前清单的明细类型
        /// </summary>
        public XmListType XmListType
        {
            get
            {
                if (View == null)
                {
                    // Fbfx is the fallback type when no view is bound, so lookups keyed by list
                    // type still get a value.
                    return XmListType.Fbfx;
                }
                return View.XmListType;
            }
        }
        /// <summary>
        /// 当前操作的项目
        /// </summary>
        public XmItem ActiveTopXm
        {
            get
            {
                if (View == null)
                {
                    return null;
                }
                return View.ActiveTopXmNode;
            }
        }

        public TreeListNode ActiveTopNode
        {
            get
            {
                if (View == null)
                {
                    return null;
                }
                return View.ActiveTopNode;
            }
        }
        /// <summary>
        /// 获取当前的清单
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool GetQDObj(out TreeListNode node)
        {
            // The node is cleared first so every false return leaves it null.
            node = null;
            if (View.XmList == null)
            {
                return false;
            }
            if (SelectItem == null)
            {
                return false;
            }
            // A root-level focused node is itself the owner; a deeper node resolves to its direct
            // parent, climbing only one level. For example, focus at level 2 yields its level-1
            // parent.
            if (OperatingTreeList.FocusedNode.Level <= 0)
            {
                node = OperatingTreeList.FocusedNode;
            }
            else
            {
                node = OperatingTreeList.FocusedNode.ParentNode;
            }
            return true;
        }

        /// <summary>
        /// 获取当前选择的对象
        /// </summary>
        /// <param name="node"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool GetSelectObj(out TreeListNode node,out XmList list,out XmItem selectItem)
        {
            // The list defaults to the view's list and is replaced only by the selected item's
            // owning list, so with no selected item the caller gets the view-level list with a
            // null node and item.
            list = (XmList)View.XmList;
            node = null;
            selectItem = null;
            if (View.XmList == null)
            {
                return false;
            }
            if (SelectItem != null)
            {
                list = SelectItem.OwnerAs<XmList>();
                // The node is the first entry of the tree's selection, not the focused node.
                if (OperatingTreeList.Selection.Count > 0)
                {
                    node = (TreeListNode)OperatingTreeList.Selection[0];
                }
                selectItem = SelectItem;
            }
            return true;
        }
        public bool GetSelectObj(out TreeListNode node, out XmList list, out XmItem selectItem, out GcCatalog selectGcItem)
        {
            list = (XmList)View.XmList;
            node = null;
            selectItem = null;
            selectGcItem = null;
            if (View.XmList == null)
            {
                return false;
            }
            if (SelectItem != null)//表示在工程量中起作用
            {
                // Only items with a ParentXm replace the list and node; a selected item without
                // one keeps the view-level list and a null node but is still returned.
                if (SelectItem.ParentXm != null)
                {
                    // Items passing IsQdDeZx use their own owning list; others take the list
                    // owning their parent item, one level up.
                    if (SelectItem.IsQdDeZx())
                    {
                        list = SelectItem.OwnerAs<XmList>();
                    }
                    else
                    {
                        list = SelectItem.ParentXm.OwnerAs<XmList>();
                    }
                    if (OperatingTreeList.Selection.Count > 0)
                    {
                        node = (TreeListNode)OperatingTreeList.Selection[0];
                    }
                }
                selectItem = SelectItem;
            }
            else if (SelectGcItem != null)//表示在清单查询中起作用
            {
                // When no item is selected, the selected catalog supplies the list matching the
                // current XmListType.
                list = SelectGcItem.GetXmList(XmListType);
                if (OperatingTreeList.Selection.Count > 0)
                {
                    node = (TreeListNode)OperatingTreeList.Selection[0];
                }
                selectGcItem = SelectGcItem;
            }
            return true;
        }

        /// <summary>
        /// 设置焦点到选中的节点
        /// </summary>
        public void FocuseThisNode(TreeListNode node)
        {
            if (OperatingTreeList != null)
            {
                OperatingTreeList.LocateNode(node);
            }
        }

        /// <summary>
        /// 设置焦点到当前树
        /// </summary>
        public void FocuseThisList()
        {
            if (!OperatingTreeList.HasFocus)
            {
                OperatingTreeList.Focus();
            }
        }

        /// <summary>
        /// 树是否为空
        /// </summary>
        public void CheckTreeList()
        {
            // Throws ArgumentNullException when no tree is available; a tree with no nodes passes.
            if (OperatingTreeList == null)
            {
                throw new ArgumentNullException("tree");
            }
        }
        /// <summary>
        /// 刷新当前视图
        /// </summary>
        public void RepaintView()
        {
            if (OperatingTreeList!= null)
            {
                OperatingTreeList.Refresh();
            }
        }
        /// <summary>
        /// 层级添加子项目
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="parentNode"></param>
        /// <param name="parentItem"></param>
        public void AddChildNodes(cxTreeListPlus tree, TreeListNode parentNode, XmItem parentItem)
        {
            // Existing children are cleared first so repeated calls rebuild the subtree instead of
            // duplicating nodes.
            parentNode.Nodes.Clear();
            foreach (XmItem xmItem in parentItem.XmItems)
            {
                TreeListNode tempNode;
                tempNode = (TreeListNode)tree.AppendObjectPlus(parentNode, xmItem);
                // AppendObjectPlus may return null, in which case that item's descendants are
                // skipped.
                if (tempNode != null)
                {
                    AddChildNodes(tree, tempNode, xmItem);
                }
            }
            // Expansion is set after all children are appended, copying the item's stored Expanded
            // flag onto the node.
            parentNode.Expanded = parentItem.Expanded;
        }
        /// <summary>
        /// 获取当前的计价方式
        /// </summary>
        /// <returns></returns>
        public XmZjfs GetCurZJFS()
        {
            // Maps the mode combo box text to a pricing mode by exact string match against two
            // fixed labels; any other text falls back to YjFs.
            if (this.View.ModeComboBox.Text == "人材机法")
            {
                return XmZjfs.HjFs;
            }
            if (this.View.ModeComboBox.Text == "定额基价法")
            {
                return XmZjfs.DjFs;
            }
            return XmZjfs.YjFs;
        }
        /// <summary>
        /// 获取新建明细的ZJFS
        /// </summary>
        /// <param name="xm"></param>
        public void GetNewXmZJFS(XmItem xm)
        {
            // Only items passing IsQdx receive a ZJFS; others keep their existing value.
            if (xm.IsQdx())
            {
                xm.ZJFS = GetCurZJFS();
            }
        }
        public void CalcActiveCatalog(bool forceCalc=false)
        {
            if (View == null)
            {
                return;
            }
            // forceCalc defaults to false and is passed unchanged to the view; nothing happens
            // without a view.
            View.CalcActiveCatalog(forceCalc);
        }
        /// <summary>
        /// 检查选中的分部分项节点是否符合在当前节点下添加新节点的条件
        /// </summary>
        /// <param name="xm"></param>
        /// <returns></returns>
        public bool CheckBandNode(XmItem xm)
        {
            return true;
        }
        /// <summary>
        /// 获取当前选中的对象
        /// </summary>
        /// <param name="selectNode"></param>
        /// <param name="parentNode"></param>
        /// <param name="list"></param>
        /// <param name="selectItem"></param>
        /// <returns></returns>
        public bool GetSelectObj(out TreeListNode selectNode, out TreeListNode parentNode, out XmList list, out XmItem selectItem)
        {
            // All outputs start null, so each false return, and the catalog branches, leave the
            // outputs they do not set as null.
            list = null;
            parentNode = null;
            selectNode = null;
            selectItem = null;
            if (SelectItem == null)
            {
                // A selected catalog with no child catalogs is a leaf, so its typed list is used
                // and the first selected row becomes the parent node.
                if (View.SelectCatalog != null && View.SelectCatalog.GetCatalogs().Count == 0)
                {
                    list = View.SelectCatalog.GetXmList(XmListType);
                    if (OperatingTreeList.Selection.Count > 0)
                    {
                        parentNode = (TreeListNode)OperatingTreeList.Selection[0];
                    }
                    return true;
                }
                // A selected catalog that still has child catalogs is refused with a prompt to
                // pick a node in the project tree.
                if (View.SelectCatalog != null && View.SelectCatalog.GetCatalogs().Count != 0)
                {
                    SysUtils.ShowCxMsg("温馨提示：", "请选择工程项目中的某个节点，不然该操作会无效！！");
                    return false;
                }
                // With no catalog selected, the active catalog is the starting point for finding a
                // target.
                if (View.ActiveCatalog == null)
                {
                    return false;
                }

                GcCatalog lastCatalog = null;
                // Under 单位工程 summarising, list types Cs and Lx use the active catalog itself only
                // if it is a Dwgc, while Fbfx walks the active catalog's descendants.
                if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
                {
                    if (XmListType == XmListType.Cs || XmListType == XmListType.Lx)
                    {
                        lastCatalog = View.ActiveCatalog as Dwgc;
                    }
                    else if (XmListType == XmListType.Fbfx)
                    {
                        ((GcCatalog)View.ActiveCatalog).ForEachCatalogs<GcCatalog>((g) =>
                        {
                            // The walk overwrites lastCatalog on each match, so the last leaf
                            // visited wins. Once any leaf has been found, a later Dwgc that has
                            // children also replaces it. If the walk visits leaf A and then Dwgc
                            // B, B is the result.
                            if (g.GetCatalogs().Count == 0)
                            {
                                lastCatalog = g;
                            }
                            else if (lastCatalog != null && g is Dwgc)
                            {
                                lastCatalog = g;
                            }
                        }, true, true);
                    }
                }
                else if (AppSetting.CurCalcHzFs == 工程汇总方式.分项工程)
                {
                    // Under 分项工程 summarising, the active catalog is used only if it is an Fxgc;
                    // otherwise lastCatalog stays null and false is returned.
                    lastCatalog = View.ActiveCatalog as Fxgc;
                }
                if (lastCatalog == null)
                {
                    return false;
                }
                list = lastCatalog.GetXmList(XmListType);
                // The parent node is found by reference equality on the catalog; if no node
                // matches, parentNode stays null but the call still succeeds with the list.
                TreeListNode tn = OperatingTreeList.GetNodesByData<GcCatalog>(t =>
                {
                    return t == lastCatalog;
                });
                if (tn != null)
                {
                    parentNode = tn;
                }
                return true;
            }
            list = SelectItem.OwnerAs<XmList>();
            if (OperatingTreeList.Selection.Count > 0)
            {
                // With a selected item, the node comes from FocusedNodePlus and its parent, while
                // the list is the item's owning list.
                selectNode = (TreeListNode)OperatingTreeList.FocusedNodePlus;
                parentNode = (TreeListNode)selectNode.ParentNode;
            }
            selectItem = SelectItem;
            return true;
        }
        public bool GetParentObj(out TreeListNode node,out XmList list)
        {
            list = null;
            node = null;
            if (SelectItem != null)
            {
                // Items passing IsQdDeZx become the parent themselves: their child list and the
                // focused node are returned.
                if (SelectItem.IsQdDeZx())
                {
                    node = OperatingTreeList.FocusedNode;
                    list = (XmList)SelectItem.XmItems;
                    return true;
                }
                // An item that fails both IsQdDeZx and IsDex is refused. A top-level IsDex item
                // acts as the parent, as in the branch above. A nested one returns its owning list
                // and the focused node's parent.
                if (!SelectItem.IsDex())
                {
                    return false;
                }
                if (SelectItem.IsTopXm())
                {
                    node = OperatingTreeList.FocusedNode;
                    list = (XmList)SelectItem.XmItems;
                    return true;
                }
                node = OperatingTreeList.FocusedNode.ParentNode;
                list = SelectItem.OwnerAs<XmList>();
                return true;
            }
            // Catalog handling matches GetSelectObj: a leaf selected catalog supplies the list,
            // and a non-leaf one is refused with a prompt.
            if (View.SelectCatalog != null && View.SelectCatalog.GetCatalogs().Count == 0)
            {
                list = View.SelectCatalog.GetXmList(XmListType);
                if (OperatingTreeList.Selection.Count > 0)
                {
                    node = (TreeListNode)OperatingTreeList.Selection[0];
                }
                return true;
            }
            if (View.SelectCatalog != null && View.SelectCatalog.GetCatalogs().Count != 0)
            {
                SysUtils.ShowCxMsg("温馨提示：", "请选择工程项目中的某个节点，不然该操作会无效！！");
                return false;
            }
            if (View.ActiveCatalog == null)
            {
                return false;
            }
            // Unlike GetSelectObj, this walk ignores the summarising mode and keeps only leaves,
            // ending on the last leaf visited.
            GcCatalog lastCatalog = null;
            ((GcCatalog)View.ActiveCatalog).ForEachCatalogs<GcCatalog>((g) =>
            {
                if (g.GetCatalogs().Count == 0)
                {
                    lastCatalog = g;
                }
            }, true, true);
            if (lastCatalog == null)
            {
                return false;
            }
            // This check and Last() below both use the list-type overload, so an empty typed list
            // returns false.
            if (!lastCatalog.GetXmItems(XmListType).Any())
            {
                return false;
            }
            // New items go under the last XmItem of that leaf's typed list. The list returned is
            // that item's child collection, and the node is its tree node, found by reference.
            XmItem lastXmItem = lastCatalog.GetXmList(XmListType).Last();
            list = (XmList)lastXmItem.XmItems;
            TreeListNode tn = OperatingTreeList.GetNodesByData<XmItem>(t =>
            {
                return t == lastXmItem;
            });
            if (tn != null)
            {
                node = tn;
            }
            return true;
        }
    }
}
