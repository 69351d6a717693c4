/*
 * Lets the user pick materials from a search dialog and inserts each one as a new XmItem row into
 * the active catalog, both in the tree list and in the backing item list. Each row carries one
 * HLItem built from the picked material, and that material's own sub-materials become child
 * HLItems in BcpItems. Where the rows go depends on whether the document IsQdjj and on which row
 * is selected. Every new row yields an Add memento, and PerformAction returns these as one history
 * group after the catalog is recalculated and the view refreshed. All tree changes sit between
 * BeginUnboundLoad and EndUnboundLoad.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Interface;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Common;
using RaldaZa.UIControl;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.新调用材料")]
    public class 调用材料New : NewFbfxViewAction
    {
        public 调用材料New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }
        /// <summary>
        /// Returns null, and so records no history, when the action is blocked, the dialog is
        /// cancelled or nothing gets inserted.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();//检查treeList的正确性
            RaldaZa.QD2013.Model.XmItem selXm = (RaldaZa.QD2013.Model.XmItem)SelectItem;
            // In an IsQdjj document a selected Qdx row is refused before any dialog or tree
            // change.
            if (selXm != null && selXm.XmType == RaldaZa.QD2013.Model.XmElementType.Qdx)
            {
                if ((workspace.Document as GcCatalog).IsQdjj())
                {
                    System.Windows.Forms.MessageBox.Show("清单业务项目不允许添加定额。", "提示信息", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return null;
                }
            }
            // Holds one Add memento per inserted row, plus any that SetItemAddType adds in audit
            // mode.
            List<IMemento> mementoList = new List<IMemento>();
            OperatingTreeList.BeginUnboundLoad();
            // The early returns inside this try still pass through the finally, so EndUnboundLoad
            // always pairs with BeginUnboundLoad.
            try
            {
                int index;
                RaldaZa.QD2013.Model.XmItem selectItem;
                RaldaZa.QD2013.Model.XmList xmList;
                TreeListNode node;
                // When GetSelectObj fails, nothing is inserted, but the recalculation and refresh
                // below still run.
                if (GetSelectObj(out node, out xmList, out selectItem))
                {
                    TreeListNode lastNode = node;
                    var mList = MaterialSearchFrm.SelectXXJMaterialList("材料新增", null);
                    // Null means the dialog was cancelled.
                    if (mList == null)
                        return null;
                    // This check runs only after the dialog, so in an IsQdjj document with no
                    // selection the user picks materials and then gets a message instead of an
                    // insert.
                    if ((workspace.Document as GcCatalog).IsQdjj() && selectItem == null)
                    {
                        RaldaZa.Framework.Common.SysUtils.ShowCxMsg("请先选择定额行位置，定额将按照所选位置添加到此处，谢谢。", "提示");
                        return null;
                    }
                    // Each insert increments index first, so rows follow the selection in pick
                    // order. For example, with the selection at 3, two materials land at 4 and 5.
                    index = selectItem == null ? 0 : selectItem.IndexInList();
                    foreach (var m in mList)
                    {
                        var hl = new RaldaZa.QD2013.Model.HLItem();
                        hl.MC = m.MC;
                        hl.BH = m.BH;
                        // YBH holds BH as picked; the row's BH is taken from it below.
                        hl.YBH = m.BH;
                        hl.GG = m.GG;
                        // The top-level item gets the quantity expression "1"; sub-items take
                        // their own SL as text.
                        hl.JcSlExp = "1";
                        hl.CLINFOBH = m.CLINFOBH;
                        // XXJ and DJ both receive the picked DJ.
                        hl.XXJ = m.DJ;
                        hl.PP = m.PP;
                        hl.DW = m.DW;
                        hl.DJ = m.DJ;
                        hl.LB = m.LB;
                        hl.FDJ = m.FDJ;
                        hl.JJ = m.JJ;
                        hl.IsJj = true;

                        // ZZSL and XTZZSL get the same rate, looked up by BH.
                        hl.ZZSL = hl.XTZZSL = ZzSlHelper.GetZzsl(hl.BH, null);// 取增值税率
                        hl.SHDJ = m.SHDJ;
                        RaldaZa.QD2013.QDBusiness.WjtzHelper.PerformWjtzForCl(hl, new string[] { "#材料新增" });

                        // Each entry from GetMaterials becomes a child HLItem of hl in BcpItems,
                        // with SL and DJ converted from the source values.
                        foreach (var mItem in m.GetMaterials())
                        {
                            var itemHl = new RaldaZa.QD2013.Model.HLItem();
                            itemHl.MC = mItem.MC;
                            itemHl.DW = mItem.DW;
                            itemHl.GG = mItem.GG;
                            itemHl.PP = mItem.PP;
                            itemHl.LB = mItem.LB;
                            itemHl.BH = mItem.BH;
                            itemHl.JJ = mItem.JJ;
                            itemHl.JcSlExp = mItem.SL.ToStr();
                            itemHl.DJ = mItem.DJ.ToFloat();
                            itemHl.IsJj = true;
                            itemHl.ZZSL = itemHl.XTZZSL = ZzSlHelper.GetZzsl(itemHl.BH, null); // 取增值税率
                            itemHl.SHDJ = mItem.SHDJ.ToFloat();
                            // Only under this one province setting, sub-items for which IsRlDl or
                            // IsDlf is true are set to not IsJj and hidden.
                            if (RaldaZa.QD2013.QDCommon.AppSetting.CurProvince == "UNREADABLE_TEXT")
                            {
                                if (itemHl.IsRlDl() || itemHl.IsDlf())
                                {
                                    itemHl.IsJj = false;
                                    itemHl.IsInvisible = true;
                                }
                            }
                            RaldaZa.QD2013.QDBusiness.WjtzHelper.PerformWjtzForCl(itemHl, new string[] { "#材料新增" });

                            hl.BcpItems.Add(itemHl);
                        }

                        RaldaZa.QD2013.Model.XmItem wlxm = new RaldaZa.QD2013.Model.XmItem();
                        wlxm.MC = m.MC;
                        wlxm.BH = hl.YBH;
                        wlxm.DW = m.DW;
                        // parentXm and wlxm are the same object; both names are used below.
                        var parentXm = wlxm;
                        parentXm.GCLB = (workspace.Document as RaldaZa.QD2013.Model.Document).GetHelpers().QfLbHelper.GetXmQfLb(parentXm, "");//得到工程量清单章节类别
                        parentXm.HLItems.Add(hl);
                        // When CheckAndNewMaterialBH returns true, the row's BH is set again from
                        // hl.YBH.
                        if ((workspace.Document as RaldaZa.QD2013.Model.Document).GetHelpers().CljgHelper.CheckAndNewMaterialBH(hl, false))//原材料编号，防止和其它材料重复
                            wlxm.BH = hl.YBH;
                        if ((workspace.Document as GcCatalog).IsQdjj())
                        {
                            // With no selection or a Qdx selection, the row is appended under the
                            // active top node and its XmItems, not into xmList, and index is left
                            // unchanged.
                            if (selectItem == null || selectItem.IsQdx())
                            {
                                View.OperatingTreeList.AppendObject(ActiveTopNode, parentXm);
                                ActiveTopXm.XmItems.Add(parentXm);
                            }
                            else
                            {
                                // lastNode advances after every insert, so the next material's
                                // node follows this one.
                                index += 1;
                                xmList.Insert(index, parentXm);
                                lastNode = View.OperatingTreeList.InsertObject(lastNode, parentXm, InsertNodePosition.inpAfter);
                            }
                        }
                        else
                        {
                            if (selectItem == null)
                            {
                                // The row goes to the end of the XmList property, not the local
                                // xmList, yet its node is put at tree position 0, so list and tree
                                // order differ here.
                                XmList.Add(parentXm);
                                lastNode = View.OperatingTreeList.InsertObject(0, wlxm, InsertNodePosition.inpBefore);//为了将材料放在第一行，有时放在最后一行，使用“设置为-清单计算书”界面就会出现问题
                            }
                            else
                            {
                                index += 1;
                                // SL is copied from the focused node's grandparent if it has one,
                                // otherwise from its parent; a top-level focused node leaves SL at
                                // its default.
                                TreeListNode focusedNode = View.OperatingTreeList.FocusedNode;
                                if (focusedNode.ParentNode != null)
                                {
                                    if (focusedNode.ParentNode.ParentNode != null)
                                        parentXm.SL = (focusedNode.ParentNode.ParentNode.DataAs<RaldaZa.QD2013.Model.XmItem>()).SL;
                                    else
                                        parentXm.SL = (focusedNode.ParentNode.DataAs<RaldaZa.QD2013.Model.XmItem>()).SL;
                                }
                                xmList.Insert(index, parentXm);
                                lastNode = View.OperatingTreeList.InsertObject(lastNode, parentXm, InsertNodePosition.inpAfter);
                                // A node just before the new one whose item has empty MC, BH and
                                // DW and zero SL is removed from the tree only; xmList keeps the
                                // item.
                                if (string.IsNullOrEmpty(lastNode.PrevNode.DataAs<RaldaZa.QD2013.Model.XmItem>().MC)
                                    && string.IsNullOrEmpty(lastNode.PrevNode.DataAs<RaldaZa.QD2013.Model.XmItem>().BH)
                                    && string.IsNullOrEmpty(lastNode.PrevNode.DataAs<RaldaZa.QD2013.Model.XmItem>().DW)
                                    && lastNode.PrevNode.DataAs<RaldaZa.QD2013.Model.XmItem>().SL == 0)
                                {
                                    ((RaldaZa.UIControl.cxTreeListPlus)View.OperatingTreeList).DeleteNodePlus(lastNode.PrevNode);
                                }
                            }
                        }
                        if (RaldaZa.QD2013.QDCommon.JjCommon.IsShModel)
                        {
                            //解决问题：在审计模式下，插入项建立的时候，auditData已经产生，此时发生了编辑会记录到备份
                            RaldaZa.QD2013.QDBusiness.MultiDocumentHelper.SetItemAddType(parentXm, mementoList);
                            parentXm.SetShTypeCalced(false, true);
                        }
                        // After the memento is taken, SetCalced(false, true) marks the row so that
                        // CalcActiveCatalog below recomputes it.
                        mementoList.Add(parentXm.GenerateMemento(RaldaZa.QD2013.Model.MementoKind.Add, new string[0]));
                        parentXm.SetCalced(false, true);
                    }
                    //删除原先定义的工程量行
                    if (selectItem != null && selectItem.MC == null && selectItem.BH == null && selectItem.DW == null && selectItem.DJ == 0)
                    {

                        // A blank selected row (null MC, BH and DW and zero DJ) is removed from
                        // both tree and list once the new rows are in. Empty strings do not count
                        // as blank in this test.
                        View.OperatingTreeList.DeleteNode(node);
                        xmList.Remove(selectItem);
                    }
                    // A leading blank row, tested with IsNullOrEmpty and zero SL, is dropped from
                    // the list only.
                    if (xmList.FirstOrDefault() != null && string.IsNullOrEmpty(xmList[0].BH) && string.IsNullOrEmpty(xmList[0].MC)
                        && string.IsNullOrEmpty(xmList[0].DW) && xmList[0].SL == 0)
                    {
                        xmList.Remove(xmList[0]);
                    }
                }
                // Recalculation and refresh also run when GetSelectObj failed.
                View.CalcActiveCatalog(false);
                View.RefreshView(false);
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
            }
            if (mementoList.Count > 0)
            {
                // All mementos are wrapped into a single history group.
                return new ElementHistoryMementoGroup("UNREADABLE_TEXT", mementoList);
            }
            return null;
        }
    }
}
