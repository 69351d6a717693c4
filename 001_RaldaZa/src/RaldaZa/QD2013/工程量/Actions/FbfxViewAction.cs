/*
 * Provides a base for actions on the bill-quantity form's item tree. Its properties read the
 * form's tree list, active item, item list and catalogs, and most of them return null, or Fbfx for
 * the list type, when no view is attached. The Get*Obj methods turn the current focus or selection
 * into a target node and XmList for derived actions to use. When nothing is selected, they fall
 * back to the selected or active catalog, and they return false when no target can be found. The
 * remaining helpers forward calculation to the view, move focus, repaint, rebuild child nodes from
 * the model and pick the pricing mode from the view's combo box text.
 */
using System;
using System.Linq;
using System.Text;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.BillQuantity;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Common;
using DevExpress.XtraSpreadsheet;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions
{
    public abstract class FbfxViewAction : DocumentViewExpansionAction<BillQuantityForm>
    {
        public FbfxViewAction(BillQuantityForm view) : base(view)
        {
        }

        /// <summary>
        /// Same resource text that GetSelectObj and GetParentObj pass as the caption of their
        /// warning message.
        /// </summary>
        protected string WarningCaption => ResourceStrings.ResourceStrings.GetString(139226);

         public RaldaZa.UIControl.cxTreeListPlus OperatingTreeList
        {
            get
            {
                if (View == null)
                {
                    return null;
                }
                else
                {
                    // The cast throws InvalidCastException if the view's tree list is not a
                    // cxTreeListPlus, so a caller's null check here only guards against a missing
                    // view.
                    return (RaldaZa.UIControl.cxTreeListPlus)View.OperatingTreeList;
                }
            }
        }

       

        public RaldaZa.QD2013.Model.XmItem SelectItem 
        { 
            get 
            {
                // Unlike the other properties, this one does not check View, so it throws when no
                // view is attached; an empty tree yields null even if the view still holds an
                // active item.
                if (View.OperatingTreeList.Nodes.Count==0)
                {
                    return null;
                }

                return View.ActiveXmItem;
            } 
        }
        public IDocumentWorkspace Workspace
        {
            get
            {
                if (View == null) return null;
                return View.Workspace;
            }           
        }
        public RaldaZa.QD2013.Model.XmList XmList
        {
            get
            {
                if (View == null) return null;
                return View.XmList;
            }
        }
        public RaldaZa.QD2013.Model.XmListType XmListType
        {
            get
            {
                // With no view, the list type falls back to Fbfx instead of failing.
                if (View == null) return RaldaZa.QD2013.Model.XmListType.Fbfx;
                return View.XmListType;
            }
        }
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
        public DevExpress.XtraTreeList.Nodes.TreeListNode ActiveTopNode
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
        /// Returns the focused node when it is at root level and otherwise its direct parent, so a
        /// focused node at level 2 yields its level-1 parent, not the root. It returns false with a
        /// null node when the view has no list or nothing is selected.
        /// </summary>
        public bool GetQDObj(out DevExpress.XtraTreeList.Nodes.TreeListNode node)
            {
                node = null;
                if (View.XmList == null)
                {
                    return false;
                }
                if (SelectItem == null)
                {
                    return false;
                }
                if (OperatingTreeList.FocusedNode.Level > 0)
                {
                    node = OperatingTreeList.FocusedNode.ParentNode;
                }
                else
                {
                    node = OperatingTreeList.FocusedNode;
                }
                return true;
            }
        /// <summary>
        /// Returns true with a null node and item when the list exists but nothing is selected,
        /// leaving list as View.XmList; only a missing list gives false.
        /// </summary>
        public bool GetSelectObj(out DevExpress.XtraTreeList.Nodes.TreeListNode node, out RaldaZa.QD2013.Model.XmList list, out RaldaZa.QD2013.Model.XmItem selectItem)
            {
                list = View.XmList;
                node = null;
                selectItem = null;
                if (View.XmList == null)
                {
                    return false;
                }
                if (SelectItem == null)
                {
                    return true;
                }

                // Once an item is selected, the list becomes the item's owning list, which can be
                // a nested child list rather than View.XmList.
                list = SelectItem.OwnerAs<RaldaZa.QD2013.Model.XmList>();
                if (OperatingTreeList.Selection.Count > 0)
                {
                    // Only the first selected node is taken, even in a multi-selection.
                    node = OperatingTreeList.Selection[0];
                }
                selectItem = SelectItem;

                return true;
            }
        /// <summary>
        /// Resolves a target in this order: the selected item, then a selected leaf catalog, then a
        /// warning for a selected catalog that has sub-catalogs, then a catalog derived from the
        /// active catalog and the summary setting.
        /// </summary>
        public bool GetSelectObj(out DevExpress.XtraTreeList.Nodes.TreeListNode selectNode, out DevExpress.XtraTreeList.Nodes.TreeListNode parentNode, out RaldaZa.QD2013.Model.XmList list, out RaldaZa.QD2013.Model.XmItem selectItem)
            {
                list = null;
                parentNode = null;
                selectNode = null;
                selectItem = null;

                if (SelectItem != null)
                {
                    list = SelectItem.OwnerAs<RaldaZa.QD2013.Model.XmList>();
                    if (OperatingTreeList.Selection.Count > 0)
                    {
                        // Here the focused node is used rather than Selection[0], and parentNode
                        // is its parent, which is null for a root node.
                        selectNode = OperatingTreeList.FocusedNodePlus;
                        parentNode = selectNode.ParentNode;
                    }
                    selectItem = SelectItem;

                    return true;
                }

                // A selected catalog with no sub-catalogs supplies its own list, and the selected
                // node becomes the parent.
                if (View.SelectCatalog != null && View.SelectCatalog.GetCatalogs().Count == 0)
                {
                    list = View.SelectCatalog.GetXmList(View.XmListType);
                    if (OperatingTreeList.Selection.Count > 0)
                    {
                        parentNode = OperatingTreeList.Selection[0];
                    }
                    return true;
                }
                // Selecting a catalog that has sub-catalogs is refused: the user sees a warning
                // and the method returns false.
                if (View.SelectCatalog != null && View.SelectCatalog.GetCatalogs().Count > 0)
                {
                    SysUtils.ShowCxMsg(ResourceStrings.ResourceStrings.GetString(529442), ResourceStrings.ResourceStrings.GetString(139226));
                    return false;
                }
                if (View.ActiveCatalog == null)
                {
                    return false;
                }

                {
                    RaldaZa.QD2013.Model.GcCatalog lastCatalog = null;
                    // In 单位工程 mode, Cs and Lx take their list from the active catalog only when it
                    // is a Dwgc, while Fbfx walks the active catalog's tree to find a target
                    // catalog.
                    if (QDCommon.AppSetting.CurCalcHzFs == QDCommon.枚举.工程汇总方式.单位工程)
                    {
                        if (View.XmListType == RaldaZa.QD2013.Model.XmListType.Cs || View.XmListType == RaldaZa.QD2013.Model.XmListType.Lx)
                        {
                            lastCatalog = View.ActiveCatalog as RaldaZa.QD2013.Model.Dwgc;
                        }
                        else if (View.XmListType == RaldaZa.QD2013.Model.XmListType.Fbfx)
                        {
                            ((RaldaZa.QD2013.Model.GcCatalog)View.ActiveCatalog).ForEachCatalogs<RaldaZa.QD2013.Model.GcCatalog>((catalog) =>
                            {
                                // Each visited leaf overwrites lastCatalog, and so does a Dwgc
                                // visited after some leaf was found, so the last such catalog
                                // visited wins. Example: visiting leaf A, then Dwgc B, leaves B.
                                if (catalog.GetCatalogs().Count == 0)
                                {
                                    lastCatalog = catalog;
                                }
                                else if (lastCatalog != null && catalog is RaldaZa.QD2013.Model.Dwgc)
                                {
                                    lastCatalog = catalog;
                                }
                            }, true, true);
                        }
                    }
                    else if (QDCommon.AppSetting.CurCalcHzFs == QDCommon.枚举.工程汇总方式.分项工程)
                    {
                        // In 分项工程 mode, only an active Fxgc is accepted; any other catalog, list
                        // type or mode leaves lastCatalog null, and the method returns false.
                        lastCatalog = View.ActiveCatalog as RaldaZa.QD2013.Model.Fxgc;
                    }

                    if (lastCatalog == null)
                    {
                        return false;
                    }
                    list = lastCatalog.GetXmList(View.XmListType);

                    TreeListNode catalogNode = TreeListToolV3.GetNodesByData<GcCatalog>(OperatingTreeList, (catalog) =>
                    {
                        return catalog == lastCatalog;
                    });

                    // The list is still returned when the catalog has no node in the tree;
                    // parentNode then stays null.
                    if (catalogNode != null)
                    {
                        parentNode = catalogNode;
                    }
                }

                return true;
            }
        /// <summary>
        /// With a selected item, the target is that item's child list, except for a non-top Dex
        /// item, which yields its owning list and parent node; other item kinds give false. Without
        /// a selection, it falls back to catalogs like GetSelectObj, but it walks the active
        /// catalog's tree whatever the summary setting.
        /// </summary>
        public bool GetParentObj(out DevExpress.XtraTreeList.Nodes.TreeListNode node, out RaldaZa.QD2013.Model.XmList list)
            {
                list = null;
                node = null;
                if (SelectItem == null)
                {
                    if (View.SelectCatalog != null && View.SelectCatalog.GetCatalogs().Count == 0)
                    {
                        list = View.SelectCatalog.GetXmList(View.XmListType);
                        if (OperatingTreeList.Selection.Count > 0)
                        {
                            node = OperatingTreeList.Selection[0];
                        }
                        return true;
                    }
                    if (View.SelectCatalog != null && View.SelectCatalog.GetCatalogs().Count > 0)
                    {
                        SysUtils.ShowCxMsg(ResourceStrings.ResourceStrings.GetString(529442), ResourceStrings.ResourceStrings.GetString(139226));
                        return false;
                    }
                    if (View.ActiveCatalog == null)
                    {
                        return false;
                    }

                    RaldaZa.QD2013.Model.GcCatalog lastCatalog = null;
                    ((RaldaZa.QD2013.Model.GcCatalog)View.ActiveCatalog).ForEachCatalogs<RaldaZa.QD2013.Model.GcCatalog>((catalog) =>
                    {
                        // The last leaf visited wins, as in GetSelectObj, but without the Dwgc
                        // case.
                        if (catalog.GetCatalogs().Count == 0)
                            lastCatalog = catalog;
                    }, true, true);

                    // The emptiness test uses the same typed list as Last() below, which throws on
                    // an empty list.
                    if (lastCatalog == null || lastCatalog.GetXmItems(View.XmListType).Count <= 0)
                    {
                        return false;
                    }

                    // The last item of that leaf catalog becomes the parent, so its child list and
                    // its tree node are returned.
                    RaldaZa.QD2013.Model.XmItem lastxmItem = lastCatalog.GetXmList(View.XmListType).Last();
                    list = (RaldaZa.QD2013.Model.XmList)lastxmItem.XmItems;

                    TreeListNode parentNode = TreeListToolV3.GetNodesByData<RaldaZa.QD2013.Model.XmItem>(OperatingTreeList, (xmItem) =>
                            {
                                return xmItem == lastxmItem;
                            });

                    // When the item has no node in the tree, node stays null but true is still
                    // returned.
                    if (parentNode != null)
                    {
                        node = parentNode;
                    }
                    return true;
                }
                else
                {
                    // For QdDeZx items, the focused node is the parent and the item's own children
                    // form the target list.
                    if (SelectItem.IsQdDeZx())
                    {
                        node = OperatingTreeList.FocusedNode;
                        list = (RaldaZa.QD2013.Model.XmList)SelectItem.XmItems;
                        return true;
                    }
                    else if (SelectItem.IsDex())
                    {
                        if (SelectItem.IsTopXm())
                        {
                            node = OperatingTreeList.FocusedNode;
                            list = (RaldaZa.QD2013.Model.XmList)SelectItem.XmItems;
                            return true;
                        }
                        // A non-top Dex item is treated as a sibling target: the focused node's
                        // parent and the item's owning list are returned.
                        node = OperatingTreeList.FocusedNode.ParentNode;
                        list = SelectItem.OwnerAs<RaldaZa.QD2013.Model.XmList>();
                        return true;
                    }
                }
                return false;
            }      

        /// <summary>
        /// 计算当前顶级项目
        /// </summary>
        public void CalcTopXm()
        {
            // Calculation is skipped when no view or workspace is attached.
            if (View != null && View.Workspace != null)
            {
                View.CalcTopXm();
            }
        }
        /// <summary>
        /// 使列表获得焦点
        /// </summary>
        public void FocuseThisList()
        {
            if (!OperatingTreeList.HasFocus)
            {
                OperatingTreeList.Focus();
            }
        }


        public void CheckTreeList()
        {
            if (OperatingTreeList == null)
            {
                throw new ArgumentNullException(ResourceStrings.ResourceStrings.GetString(438272));
            }
        }

        public void FocuseThisNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (OperatingTreeList != null)
            {
                OperatingTreeList.LocateNode(node);
            }
        }

        public void RepaintView()
        {
            if (OperatingTreeList != null)
            {
                OperatingTreeList.Refresh();
            }
        }

        public void AddChildNodes(cxTreeListPlus tree, TreeListNode parentNode, XmItem parentItem)
        {
            // Existing child nodes are discarded first, so each call rebuilds the subtree from the
            // model instead of appending duplicates.
            parentNode.Nodes.Clear();
            TreeListNode childNode;
            foreach (XmItem xmItem in parentItem.XmItems)
            {
                childNode = tree.AppendObjectPlus(parentNode, xmItem);
                if(childNode == null)
                {
                    // When AppendObjectPlus yields no node, that item and its whole subtree are
                    // left out.
                    continue;
                }
                AddChildNodes(tree, childNode, xmItem);
            }

            // Expansion is applied after the children exist, copying the model item's Expanded
            // flag.
            parentNode.Expanded = parentItem.Expanded;
        }

        public RaldaZa.QD2013.Model.XmZjfs GetCurZJFS()
        {
            // The pricing mode is chosen by comparing the combo box text with resource strings;
            // text matching neither, including an empty box, gives YjFs.
            if (View.ModeComboBox.Text == ResourceStrings.ResourceStrings.GetString(164518))
            {
                return RaldaZa.QD2013.Model.XmZjfs.HjFs;
            }
            if (View.ModeComboBox.Text == ResourceStrings.ResourceStrings.GetString(142524)) 
            {
                return RaldaZa.QD2013.Model.XmZjfs.DjFs;
            }
            return RaldaZa.QD2013.Model.XmZjfs.YjFs;
        }

        public void GetNewXmZJFS(XmItem xm)
        {
            // Only items for which IsQdx is true get a pricing mode; others keep their current
            // ZJFS.
            if (xm.IsQdx())
                xm.ZJFS = GetCurZJFS();
        }

        public void CalcActiveCatalog(bool forceCalc = false)
        {
            if (View == null) return; 
            View.CalcActiveCatalog(forceCalc);
        }

        public bool CheckBandNode(RaldaZa.QD2013.Model.XmItem xm)
        {
            // Accepts every item without examining the argument.
            return true;
        }
    }
}
