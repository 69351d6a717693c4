/*
 * Deletes the items selected in the quantity tree list as one undoable step. PerformAction
 * validates the selection and asks for confirmation. It then lets the user clear measure entries
 * linked through CsMbItem1Identy and CsMbItem2Identy, which DelcacheXM detects. For each item it
 * records a delete memento, runs ClearSameYbhTags and the HsSynchronizeHelper delete, and removes
 * the item from its model. Afterwards it removes the tree nodes, recalculates the active catalog
 * and, when QdDeZx rows were deleted, moves focus to the row that took the topmost deleted row's
 * place. In the Sh model, items with a RelationalItem are unlinked and flagged instead of removed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Spreadsheet;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;

using RaldaZa.Framework.Core;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.审核相关;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Actions.Derived_Actions;
using RaldaZa.UIControl;
using Newtonsoft.Json;
using NPOI.HSSF.Util;
using System.Linq.Expressions;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// Bound to the command key "工程量.删除"; OperatingTreeList and View used below come from the
    /// NewFbfxViewAction base.
    /// </summary>
    [Cmd("工程量.删除")]
    public class DelActionNew : NewFbfxViewAction
    {
        public DelActionNew(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }
        /// <summary>
        /// Returns a group named "删除" holding every collected memento, or null when validation
        /// fails, the user cancels or nothing was recorded. The early exits happen before the try
        /// block, so they skip the final refresh.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();

            // In a frozen document the whole delete is refused as soon as any selected node holds
            // a list item (IsQdx); other selections continue.
            if (Workspace.Document.FrozenZbQd &&
                OperatingTreeList.GetSelectedNodes().Any(x => x.Tag is XmItem && ((XmItem)x.Tag).IsQdx()))
            {
                SysUtils.ShowCxMsg("数据校验不允许删除", "提示");
                return null;
            }

            // Any selected node without an XmItem tag stops the command; an empty selection passes
            // this check because All is true on no elements.
            if (!OperatingTreeList.GetSelectedNodes(true).All(x => x.Tag is XmItem))
            {
                SysUtils.ShowCxMsg("没有选择记录 ", "提示");
                return null;
            }

            if (!SysUtils.CxMsgYes("是否确定删除?", "提示", MessageBoxDefaultButton.Button1)) return null;

            try
            {
                // Marks that at least one QdDeZx row is being deleted; focus is restored after
                // deletion only in that case.
                var isClunm = OperatingTreeList.GetSelectedNodes().Any(SSSS => SSSS.Tag is XmItem && ((XmItem)SSSS.Tag).IsQdDeZx());

                var _can = new HsSynchronizeHelper(workspace, View.XmListType);

                int nextRowIndex = 0;
                var ParentNode = null as TreeListNode;
                if (isClunm)
                {
                    var nodes = OperatingTreeList.GetSelectedNodes().Where(p => p.Tag is XmItem && ((XmItem)p.Tag).IsQdDeZx());
                    // Finds the selected QdDeZx node with the smallest row index; despite its
                    // name, maxIndexNode ends up holding the topmost one. Example: rows 7, 4 and 9
                    // leave minIndex at 4 with that node. The position is taken now because the
                    // node is gone after deletion.
                    var minIndex = 99999;
                    TreeListNode maxIndexNode = null;
                    foreach (var node in nodes)
                    {
                        var rowIndex = OperatingTreeList.GetRowIndexByNode(node);
                        if (rowIndex >= minIndex) continue;

                        minIndex = rowIndex;
                        maxIndexNode = node;
                    }

                    if (maxIndexNode != null)
                    {
                        // A child node's index within its parent is saved together with the
                        // parent; a root node's index is taken among the roots.
                        if (maxIndexNode.ParentNode != null)
                        {
                            ParentNode = maxIndexNode.ParentNode;
                            nextRowIndex = OperatingTreeList.ObtainNodeIndex(maxIndexNode);
                        }
                        else
                        {
                            nextRowIndex = OperatingTreeList.GetNodeIndex(maxIndexNode);
                        }
                    }
                }

                // Deferred query: the tags are read when the loop below enumerates it, before any
                // tree node is removed.
                var selectedNodes = OperatingTreeList.GetSelectedNodes().Select(selectedNode => selectedNode.Tag).OfType<XmItem>();

                // Both item lists of the enclosing Dwgc are requested with true before anything
                // changes; the returned lists are not used here.
                var dwgc = workspace.ActiveCatalog.ReversalParent<Dwgc>(true);
                if (dwgc != null)
                {
                    dwgc.GetXmItems(XmListType.Cs, true);
                    dwgc.GetXmItems(XmListType.Fbfx, true);
                }

                // Gathers every memento produced during this delete so they can be undone
                // together.
                using (var mementoMonitor = new GenAndSetMementoMonitor())
                {
                    foreach (var xm in selectedNodes)
                    {
                        // An item with linked measure entries needs a second confirmation to clear
                        // them; declining skips this item's model deletion via continue.
                        if (DelcacheXM(xm))
                        {
                            string mesRenwu = "警告：您正在删除的" + "[" + xm.BH + "]" + "清单中包含已计算的分部分项内容,操作将被取消,请检查文件中的所选清单内容是否为预期结果并进行相应处理";
                            if (SysUtils.CxMsgYes(mesRenwu, "提示", MessageBoxDefaultButton.Button1))
                            {
                                if (xm.IsQdx())
                                {
                                    // For a list item the links sit on its children. Each child's
                                    // linked entries are matched by Ident in the Dwgc above that
                                    // child and removed, then both of the child's identities are
                                    // reset to zero.
                                    xm.XmItems.ForEach(de =>
                                    {
                                        if (de.CsMbItem1Identy != 0L)
                                        {
                                            var dwgcDe = de.ReversalParent<Dwgc>();
                                            if (dwgcDe != null)
                                                dwgcDe.GetXmItems(true).FindAll(X => X.Ident == de.CsMbItem1Identy).ForEach(y => y.RemoveThis());
                                        }

                                        if (de.CsMbItem2Identy != 0L)
                                        {
                                            var dwgcDe = de.ReversalParent<Dwgc>();
                                            if (dwgcDe != null)
                                                dwgcDe.GetXmItems(true).FindAll(X => X.Ident == de.CsMbItem2Identy).ForEach(y => y.RemoveThis());
                                        }

                                        de.CsMbItem1Identy = 0;
                                        de.CsMbItem2Identy = 0;
                                    });
                                }
                                else
                                {
                                    #region 控制清单子项一级动作
                                    // For any other item, its own two identities are resolved the
                                    // same way and then zeroed.
                                    if (xm.CsMbItem1Identy != 0L)
                                    {
                                        var dwgcXm = xm.ReversalParent<Dwgc>();
                                        if (dwgcXm != null)
                                            dwgcXm.GetXmItems(true).FindAll(X => X.Ident == xm.CsMbItem1Identy).ForEach(y => y.RemoveThis());
                                    }
                                    #endregion

                                    if (xm.CsMbItem2Identy != 0)
                                    {
                                        var dwgcXm = xm.ReversalParent<Dwgc>();
                                        if (dwgcXm != null)
                                            dwgcXm.GetXmItems(true).FindAll(X => X.Ident == xm.CsMbItem2Identy).ForEach(y => y.RemoveThis());
                                    }

                                    xm.CsMbItem1Identy = 0;
                                    xm.CsMbItem2Identy = 0;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // In the Sh model a related item is only unlinked, marked deleted through
                        // MultiDocumentHelper and excluded from calculation. It stays in the model
                        // and, below, keeps its tree node.
                        if (JjCommon.IsShModel && xm.RelationalItem != null)
                        {
                            new QdrelationHelper().CancelQdrelation(xm);
                            MultiDocumentHelper.SetItemDeleteType(xm, mementoMonitor);
                            xm.SetCalcState(false);
                            continue;
                        }

                        // The memento is generated while the item is still attached and unchanged.
                        // ClearSameYbhTags also runs before RemoveThis because it looks the item
                        // up in its owning list.
                        mementoMonitor.Add(xm.GenerateMemento(MementoKind.Delete));
                        ClearSameYbhTags(xm);
                        _can.HsDelete(xm, mementoMonitor);
                        xm.RemoveThis();
                    }

                    // Outside the Sh model every selected node is removed at once; inside it, only
                    // nodes whose item has no RelationalItem are removed.
                    if (!JjCommon.IsShModel)
                    {
                        OperatingTreeList.DeleteSelectedNodesPlus();
                    }
                    else
                    {
                        foreach (var selectedNode in OperatingTreeList.GetSelectedNodes())
                        {
                            var xm = selectedNode.Tag as XmItem;
                            if (xm == null || xm.RelationalItem != null)
                                continue;

                            OperatingTreeList.DeleteNodePlus(selectedNode);
                        }
                    }

                    // With an empty tree the focus is explicitly cleared, so nothing refers to a
                    // removed node.
                    if (OperatingTreeList.GetNodesCountPlus(null) == 0)
                    {
                        View.NotifyFocusedNode(null); View.AfterFocusedNodeChanged(null);
                    }
                    View.CalcActiveCatalog(false);

                    // Focus goes to the node now at the saved index, or to the last node when
                    // fewer remain. Example: deleting child rows 2 and 3 of a parent with 4
                    // children leaves 2, so index 2 is out of range and LastNode is focused.
                    if (isClunm)
                    {
                        if (ParentNode != null)
                        {
                            if (nextRowIndex < ParentNode.Nodes.Count)
                            {
                                OperatingTreeList.LocateNode(ParentNode.Nodes[nextRowIndex]);
                            }
                            else
                            {
                                OperatingTreeList.LocateNode(ParentNode.LastNode);
                            }
                        }
                        else
                        {
                            if (nextRowIndex < OperatingTreeList.GetNodesCountPlus(null))
                            {
                                OperatingTreeList.LocateNode(OperatingTreeList.Nodes[nextRowIndex]);
                            }
                            else
                            {
                                OperatingTreeList.LocateNode(OperatingTreeList.GetLastNodePlus(null));
                            }
                        }
                    }

                    if (mementoMonitor.Count > 0)
                    {
                        return new ElementHistoryMementoGroup("删除", mementoMonitor);
                    }
                }

                return null;
            }
            finally
            {
                // Runs after success or after an exception inside the try, refreshing the view and
                // focusing the list.
                View.RefreshView(false);

                FocuseThisList();
            }
        }


        /// <summary>
        /// True when deleting xm would leave linked measure entries behind. For a list item this
        /// holds when any child has a nonzero CsMbItem1Identy or CsMbItem2Identy; the item's own
        /// values are not checked. For any other item it holds when either of its own values is
        /// nonzero. Example: 0 and 15 give true; 0 and 0 give false.
        /// </summary>
        private bool DelcacheXM(XmItem xm)
        {
            var HasRelive = false;
            if (xm.IsQdx())
            {
                xm.XmItems.ForEach(p =>
                {
                    if (p.CsMbItem1Identy != 0L) HasRelive = true;
                    if (p.CsMbItem2Identy != 0L) HasRelive = true;
                });
                return HasRelive;
            }

            HasRelive = xm.CsMbItem1Identy == 0L ? xm.CsMbItem2Identy != 0L : true;

            return HasRelive;
        }


        private void ClearSameYbhTags(XmItem xm)
        {
            if (xm == null) return;

            // Acts only when AppSetting.IsYunNanSheng() holds and only on Dex items. A parent list
            // item whose ZJFS is ZjFs is switched to HjFs.
            if (AppSetting.IsYunNanSheng())
            {
                if (!xm.IsDex()) return;

                var parentXm = xm.ParentXm;
                if (parentXm != null && parentXm.IsQdx() && parentXm.ZJFS == XmZjfs.ZjFs)
                {
                    parentXm.ZJFS = XmZjfs.HjFs;
                }

                // For GrHz, JxHz and ThTzHz items, tags keyed by the item's YBH are removed from
                // every element of the owning XmList, but only when no other item there shares
                // that YBH. The p != xm test is needed because the item is still in the list at
                // this point.
                if (xm.XmHzType == XmHzType.GrHz || xm.XmHzType == XmHzType.JxHz || xm.XmHzType == XmHzType.ThTzHz)
                {
                    var cxs = xm.OwnerAs<XmList>();
                    if (cxs == null) return;

                    var ybh = xm.YBH;
                    if (cxs.Exists(p => p != xm && p.YBH == ybh)) return;

                    cxs.ForEachElements(p =>
                    {
                        p.DeteleTyGrTag(ybh);
                        p.RemoveGrTag(ybh);
                        p.RemoveThTag(ybh);
                    }, true);
                }
            }
        }
    }
}
