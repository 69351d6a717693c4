/*
 * Deletes the selected rows of the consumption tree list as one undoable batch. After the user
 * confirms, each selected item is sorted into one of three groups: top items with no relational
 * item (each checked by CanDoDeleteHl), items with a relational item, and all others. When the
 * list's owner is an XmItem, the first and third groups are serialized into logs and removed. The
 * owner records one deletion log entry per group, and relational items are only flagged as
 * deleted. Every change adds a memento to one monitor, which becomes the returned history group
 * before the remaining selected nodes leave the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.Common;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Print;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.消耗量.Actions;

namespace RaldaZa.QD2013.基础单价.Actions.Derived_Actions
{
    /// <summary>
    /// 删除节点
    /// </summary>
    [Cmd("消耗量.删除")]
    public class DelAction : XhlViewAction
    {
        public DelAction(ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento hm = null;
            CheckTreeList();
            // Declining returns null before anything has changed, so no history entry is recorded.
            if (!SysUtils.CxMsgYes("没有需要删除的行，确定要继续吗？", "短信提示", MessageBoxDefaultButton.Button1))
            {
                return null;
            }
            try
            {
                using (var htlist = new GenAndSetMementoMonitor())
                using (var hs_hl = new HsOprHelper())
                using (var hs_hljml = new HsOprHelper())
                {
                    XmItem Xm = null;
                    List<HLItem> hlss = new List<HLItem>();
                    List<HLItem> hljs = new List<HLItem>();
                    List<HLItem> zjf = new List<HLItem>();
                    HLItem h = null;
                    // Items are only sorted inside this loop; nothing is removed until it ends.
                    foreach (TreeListNode node in OperatingTreeList.GetSelectedNodes(false, false, false))
                    {
                     
                        h = node.Tag as HLItem;

                        if (h == null)
                        {
                            continue;
                        }
                        // Top items without a relational item go to hlss; one failed CanDoDeleteHl
                        // check abandons the whole batch with nothing yet changed.
                        if (h.IsTop && h.RelationalHl == null)
                        {
                            if (!CanDoDeleteHl(h))
                            {
                                return null;
                            }
                            hlss.Add(h);
                            continue;
                        }
                        if (h.RelationalHl != null)
                        {
                            zjf.Add(h);
                            // Deselecting keeps this node in the tree when DeleteSelectedNodes
                            // runs, because the item is only flagged as deleted below.
                            node.Selected = false;
                            continue;
                        }

                        hljs.Add(h);

                        continue;
                    }
                    if (this.View.HLList.GetOwner() is XmItem)
                        Xm = this.View.HLList.GetOwner() as XmItem;
                    // If the owner is not an XmItem, no item is removed, logged or flagged, but
                    // the selected nodes are still deleted from the tree.
                    if (Xm != null)
                    {
                        Xm.SetCalcState(false);

                        foreach (var hlitem in hljs)
                        {
                            // Parent ident and index are read before RemoveThis, while the item is
                            // still in its list, so the log entry records where it sat.
                            hs_hljml.AddDeleteHlOpr(hlitem.WriteToString(true), hlitem.ParentAsElement().Ident, hlitem.IndexInList());
                            //加入内存
                            htlist.Add(hlitem.GenerateMemento(MementoKind.Delete));
                            hlitem.RemoveThis();
                        }
                        foreach (var hlitem in hlss)
                        {
                            hs_hl.AddDeleteHlOpr(hlitem.WriteToString(true), hlitem.ParentAsElement().Ident, hlitem.IndexInList());
                            htlist.Add(hlitem.GenerateMemento(MementoKind.Delete));
                            XmItem xm = (XmItem)hlitem.GetTopXm();
                            if (xm != null)
                            {
                                // A removed top item under a Qdx project switches that project's
                                // ZJFS from ZjFs to HjFs.
                                if (xm.IsQdx() == true)
                                {
                                    if (xm.ZJFS == XmZjfs.ZjFs)
                                    {
                                        xm.ZJFS = XmZjfs.HjFs;
                                    }
                                }
                            }
                            hlitem.RemoveThis();
                        }
                        if (hlss.Count > 0)
                        {
                            // The log title is the first item's MC, with "……" appended when there
                            // are more; three items starting with "A" give "A……".
                            var aph = (BaseDeHsLog)Xm.AddHs(HsType.DeleteHl,
                                hlss.Count == 1 ? hlss[0].MC : (hlss[0].MC + "……"), hs_hl.ToString(), "");
                            htlist.Add(aph.GenerateMemento(MementoKind.Add));
                        }
                        if (hljs.Count > 0)
                        {
                            var aph = (BaseDeHsLog)Xm.AddHs(HsType.DeleteHl, 
                                hljs.Count == 1 ? hljs[0].MC : (hljs[0].MC + "……"), hs_hljml.ToString(), "");
                            htlist.Add(aph.GenerateMemento(MementoKind.Add));
                        }
                        foreach (HLItem hlitem in zjf)
                        {
                            // Items already flagged ShDel are skipped, so selecting them again
                            // adds no duplicate mementos.
                            if (hlitem.ShDel)
                            {
                                continue;
                            }
                            // The memento is taken before JcSlExp, DJ and ShDel change, so undo
                            // can restore the old values.
                            htlist.Add(hlitem.GenerateMemento(MementoKind.ChangedPropValue));
                            hlitem.JcSlExp = "";
                            hlitem.DJ = 0;
                            hlitem.ShDel = true;

                            // Each BcpItems element gets its own memento before its ShDel flag is
                            // set.
                            hlitem.BcpItems.ForEachElements((x) =>
                            {
                                if (htlist != null)
                                {
                                    htlist.Add(x.GenerateMemento(MementoKind.ChangedPropValue));
                                }
                                x.ShDel = true;
                            }, true);
                            MultiDocumentHelper.SetItemDeleteType(hlitem, true, htlist);
                            // Clearing the calculated flags forces these items to be recalculated.
                            hlitem.SetCalced(false, true);
                            hlitem.SetShTypeCalced(false, true);
                        }
                    }

                    OperatingTreeList.DeleteSelectedNodes();
                    // The group is built inside the using block, before htlist and the helpers are
                    // disposed.
                    hm = new ElementHistoryMementoGroup("批量删除组",htlist);

                }
            }
            finally
            {
                // This runs even when an exception is thrown or the batch is abandoned early.
                FocuseThisList();
                workspace.RefreshActiveExpansionView(false);
            }
            return hm;
        }
        /// <summary>
        /// Returns false only for an item under an XmItem whose IsYj is true and whose YBH equals
        /// ClBmUtils.DefQtClBh, after showing a message. A null item, a missing XmItem or a null
        /// YBH all allow deletion.
        /// </summary>
        private bool CanDoDeleteHl(HLItem hl)
        {
            if (hl == null)
            {
                return true;
            }
            XmItem xm = hl.ReversalParent<XmItem>(false);
            if (xm == null)
            {
                return true;
            }
            if (!xm.IsYj())
            {
                return true;
            }
            if (hl.YBH == null)
            {
                return true;
            }
            if (hl.YBH.Equals(ClBmUtils.DefQtClBh))
            {
                MessageBox.Show("其他费用记录不能删除！", "短信提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
    }
}
