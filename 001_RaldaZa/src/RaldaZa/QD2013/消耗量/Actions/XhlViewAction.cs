/*
 * Provides shared helpers for actions on the consumption composition form's operating tree list.
 * The properties read the HLItem tag of the focused node. GetSelectObj returns that node, the item
 * and the HLList that owns it. FocuseThisNode decides where to locate a node from the text of the
 * form's ordering combo box. AddXHLZCNode rebuilds an item's child nodes from its BcpItems, first
 * merging in custom materials where ClBmUtils.GetMaterialCC returns "标准主材".
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Data.Core.Material.Model;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.消耗量.Actions
{
    public abstract class XhlViewAction : DocumentViewExpansionAction<ConsumeCompositionsFrm>
    {
        public XhlViewAction(ConsumeCompositionsFrm view)
            : base(view)
        {
        }

        /// <summary>
        /// Null when no view is attached; otherwise the view's own operating tree list, read again
        /// on every access.
        /// </summary>
        public cxTreeList OperatingTreeList
        {
            get
            {
                if (View == null)
                {
                    return null;
                }
                else
                {
                    return View.OperatingTreeList;
                }
            }
        }

        public HLItem SelectItem
        {
            get
            {
                // Reads OperatingTreeList without a null check, so callers need a view that has a
                // tree list. Any tag that is not an HLItem, including null, gives null.
                if (OperatingTreeList.FocusedNode != null)
                {
                    if (OperatingTreeList.FocusedNode.Tag is HLItem)
                    {
                        return (HLItem)OperatingTreeList.FocusedNode.Tag;
                    }
                    else if (OperatingTreeList.FocusedNode.Tag != null)
                    {
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Returns false only when the view has no HLList, and list then holds that null. With no
        /// HLItem focused it still returns true, leaving node and selectItem null and list as the
        /// view's HLList. Otherwise list becomes the item's owner.
        /// </summary>
        public bool GetSelectObj(out TreeListNode node, out HLList list, out HLItem selectItem)
        {
            list = (HLList)View.HLList;
            node = null;
            selectItem = null;
            if (View.HLList == null)
            {
                return false;
            }
            if (SelectItem != null)
            {
                list = SelectItem.OwnerAs<HLList>();
                node = OperatingTreeList.FocusedNode as TreeListNode;
                selectItem = SelectItem;
            }
            return true;
        }

        public void CheckTreeList()
        {
            if (OperatingTreeList == null)
            {
                throw new ArgumentNullException("OperatingTreeList");
            }
        }

        /// <summary>
        /// 假如节点是某个清单的节点的子节点，则定位到那个清单，否则定位到工料机
        /// </summary>
        /// <param name="node"></param>
        public void FocuseThisNode(TreeListNode node)
        {
            if (OperatingTreeList is cxTreeList && node != null)
            {
                // Outside "清单排序" ordering the node is located directly. In that ordering the view
                // is refreshed first, and tlMaterial then locates the nodes whose data is the same
                // object as node.Tag.
                if (View.trsCBxOrder.Text != "清单排序")
                {
                    OperatingTreeList.LocateNode(node);
                }
                else
                {
                    View.RefreshData();
                    View.tlMaterial.LocateNode(OperatingTreeList.GetNodesByData<HLItem>(n => { return (object)n == node.Tag; }));
                }
            }
        }
        public void FocuseThisList()
        {
            if (!OperatingTreeList.HasFocus)
                OperatingTreeList.Focus();
        }

        /// <summary>
        /// 添加工料机子节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="hl"></param>
        /// <param name="vMaterialData"></param>
        public void AddXHLZCNode(TreeListNode parentNode, HLItem hl, IMaterialData vMaterialData)
        {
            // Child nodes are cleared first, so a repeated call rebuilds them instead of
            // duplicating them.
            parentNode.Nodes.Clear();
            if (vMaterialData != null && ClBmUtils.GetMaterialCC(vMaterialData) == "标准主材")
            {
                List<CustomCLZC> customClZc = new MaterialNavigationManager ().GetCustomClZc();
                // Only custom entries whose ParentID equals this material's ID become items.
                foreach (CustomCLZC item in customClZc.Where(item => item.ParentID == vMaterialData.ID))
                {
                    HLItem newItem = new HLItem();
                    newItem.MC = item.CLMC;
                    newItem.DW = item.CLDW;
                    newItem.GG = item.CLGG;
                    newItem.PP = item.PP;
                    newItem.LB = item.CLLB;
                    newItem.BH = item.CLBH;
                    newItem.JcSlExp = item.CLSL.ToStr();
                    newItem.DJ = item.CLDJ.ToFloat();
                    // XTZZSL comes from ZzSlHelper by BH with a null second argument, and ZZSL
                    // starts equal to it.
                    newItem.XTZZSL = ZzSlHelper.GetZzsl(newItem.BH, null);
                    newItem.ZZSL = newItem.XTZZSL;
                    newItem.SHDJ = newItem.SHDJ;
                    WjtzHelper.PerformWjtzForCl(newItem, new string[] {"doCalcDJ" });
                    // The new items are appended to hl.BcpItems itself; one already there (same BH
                    // and MC) is not added again.
                    if (!hl.BcpItems.Any(b => b.BH == newItem.BH && b.MC == newItem.MC))
                        hl.BcpItems.Add(newItem);
                }
            }
            // Each BcpItem gets a node and a recursive call with null material, so deeper levels
            // only show existing BcpItems. Recursion stops at items that have none. For example,
            // two BcpItems without children give two nodes, and each of those calls clears and
            // adds nothing.
            for (int i = 0; i < hl.BcpItems.Count; i++)
            {
                var node = View.tlMaterial.AppendObject(parentNode, hl.BcpItems[i]);
                AddXHLZCNode(node, hl.BcpItems[i], null);
            }
        }

        public DevExpress.XtraTreeList.Nodes.TreeListNode GetNodeByTag(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes, HLItem hlItem)
        {
            // Searches only the given collection, not its descendants, and compares by reference;
            // gives null when nothing matches.
            return nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().FirstOrDefault(node => ReferenceEquals(node.Tag, hlItem));
        }
    }
}
