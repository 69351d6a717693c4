/*
 * Overwrites each selected tree item with the values and children of its linked RelationalItem and
 * records undo mementos as it goes. PerformAction checks the selection and asks for confirmation.
 * For every selected XmItem that has a RelationalItem, it copies fields from a clone of that item
 * and deletes the item's own child XmItems or HLItems. It then rebuilds those children as clones
 * whose Relational links point back at the originals. All mementos are gathered by one
 * GenAndSetMementoMonitor and returned as a single ElementHistoryMementoGroup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDBusiness.审核相关;
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.送审转审定")]
    public class 送审转审定 : NewFbfxViewAction
    {
        public 送审转审定(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }

        /// <summary>
        /// Returns null when the selection is rejected, when the user declines, or when no memento
        /// was recorded; otherwise it returns the undo group.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();

            // If any selected node's Tag is not an XmItem, the whole action stops before anything
            // is changed.
            if (!OperatingTreeList.GetSelectedNodes(true).All(a => a.Tag is XmItem))
            {
                SysUtils.ShowCxMsg(MessageBoxText.送审转审定数据选择失败, MessageBoxCaption.送审转审定);

                return null;
            }

            if (!SysUtils.CxMsgYes(MessageBoxText.确定送审转审定是否继续, MessageBoxCaption.送审转审定, MessageBoxDefaultButton.Button1))
            {
                return null;
            }

            try
            {
                // hasSh is true when at least one selected item satisfies IsQdDeZx, and only then
                // is tree focus moved after the rebuild.
                bool hasSh = OperatingTreeList.GetSelectedNodes().Any(a => a.Tag is XmItem xmItem && xmItem.IsQdDeZx());

                // Smallest tree index among those items: matches at indices 7 and 3 give 3. The
                // value 0 is never used when hasSh is false.
                int siblingIndex = hasSh ? OperatingTreeList.GetSelectedNodes().Where(a => a.Tag is XmItem xmItem && xmItem.IsQdDeZx()).Min(a => OperatingTreeList.GetNodeIndex(a)) : 0;

                IEnumerable<XmItem> xmItems = OperatingTreeList.GetSelectedNodes().Select(selectedNode => selectedNode.Tag).OfType<XmItem>();

                using (GenAndSetMementoMonitor mt = new GenAndSetMementoMonitor())
                {
                    //把删除的对象引用删掉，不然会出问题，例如后再子对象删除到原来对象的对象

                    void removeRef(XmItem p)
                    {
                        p.HLItems.ForEach(hl => mt.Add(hl.GenerateMemento(MementoKind.Delete)));

                        p.HLItems.Clear();

                        mt.Add(p.GenerateMemento(MementoKind.Delete));
                    }

                    foreach (XmItem xm in xmItems)
                    {
                        // Type is captured before it is reset to None, because CancelQdrelation
                        // below is chosen by the original value.
                        ShType xmType = xm.Type;

                        // Items without a RelationalItem are left untouched and add no memento.
                        if (xm.RelationalItem == null)
                        {
                            continue;
                        }

                        xm.Calced = false;

                        // Field values are read from a Clone2 of RelationalItem rather than from
                        // RelationalItem itself.
                        XmItem XsMaterialIsShItem = xm.RelationalItem.Clone2<XmItem>();

                        // Generated before any field below is overwritten.
                        mt.Add(xm.GenerateMemento(MementoKind.ChangedPropValue));

                        if (xm.IsQdx())
                        {
                            #region resetvalue
                            xm.QZ = XsMaterialIsShItem.QZ;
                            xm.BH = XsMaterialIsShItem.BH;
                            xm.MC = XsMaterialIsShItem.MC;
                            xm.YSMC = XsMaterialIsShItem.YSMC;
                            xm.DW = XsMaterialIsShItem.DW;
                            xm.DWLB = XsMaterialIsShItem.DWLB;
                            xm.GCLB = XsMaterialIsShItem.GCLB;
                            xm.GZNR = XsMaterialIsShItem.GZNR;
                            xm.JSGZ = XsMaterialIsShItem.JSGZ;
                            xm.ZJNR = XsMaterialIsShItem.ZJNR;
                            xm.SL = XsMaterialIsShItem.SL;
                            #endregion

                            xm.ShDel = false;

                            xm.IsShItem = false;

                            if (xmType != ShType.None)
                            {
                                // CancelQdrelation is called only for items whose original Type
                                // was not None.
                                new QdrelationHelper().CancelQdrelation(xm);
                            }

                            xm.Type = ShType.None;

                            // Each existing child XmItem is passed to removeRef while it is still
                            // in the list, and the list is cleared afterwards.
                            xm.XmItems.ForEach(removeRef);

                            xm.XmItems.Clear();

                            //生成新纪录,引用的子对象都应该建立新的，避免最后因为修改和原来的发生联系
                            xm.RelationalItem.XmItems.ForEach(r =>
                            {
                                XmItem clone = r.Clone2<XmItem>();

                                xm.XmItems.Add(clone);

                                clone.Calced = false;

                                mt.Add(clone.GenerateMemento(MementoKind.Add));

                                // Each cloned child points back at its source child r, while xm
                                // keeps its own RelationalItem.
                                clone.RelationalItem = r;

                                clone.RelationalId = r.Ident;

                                clone.HLItems.ForEachElements(hl =>
                                {
                                    hl.SetCalced(false, true);

                                    // Cloned HLItems are paired with r's HLItems by BH, using the
                                    // first one Find returns with an equal BH.
                                    hl.RelationalHl = r.HLItems.Find(x => x.BH == hl.BH);

                                    hl.RelationalId = hl.RelationalHl.Ident;

                                    hl.BcpItems.ForEachElements(bcp =>
                                    {
                                        // Bcp items are paired the same way by BH, within the
                                        // matched HLItem.
                                        bcp.RelationalHl = hl.RelationalHl.BcpItems.Find(x => x.BH == bcp.BH);

                                        bcp.RelationalId = bcp.RelationalHl.Ident;
                                    }, false);
                                }, false);
                            });
                        }
                        else
                        {
                            #region resetvalue
                            xm.BH = XsMaterialIsShItem.BH;
                            xm.BHBM = XsMaterialIsShItem.BHBM;
                            xm.MC = XsMaterialIsShItem.MC;
                            xm.YSMC = XsMaterialIsShItem.MC;
                            xm.DW = XsMaterialIsShItem.DW;
                            xm.DJ = XsMaterialIsShItem.DJ;
                            xm.SpecialtyName = XsMaterialIsShItem.SpecialtyName;
                            xm.GCLB = XsMaterialIsShItem.GCLB;
                            xm.GZNR = XsMaterialIsShItem.GZNR;
                            xm.SL = XsMaterialIsShItem.SL;
                            #endregion

                            xm.ShDel = false;

                            xm.IsShItem = false;

                            xm.Type = ShType.None;

                            // In this branch xm's HLItems, not its child XmItems, are deleted and
                            // rebuilt.
                            xm.HLItems.ForEach(p => mt.Add(p.GenerateMemento(MementoKind.Delete)));

                            xm.HLItems.Clear();

                            //生成新纪录,引用的子对象都应该建立新的，避免最后因为修改和原来的发生联系
                            xm.RelationalItem.HLItems.ForEachElements(hl =>
                            {
                                HLItem clone = hl.Clone2<HLItem>();

                                // The link comes directly from the enumerated hl, so only Bcp
                                // items need a BH lookup here.
                                clone.RelationalHl = hl;

                                clone.RelationalId = hl.Ident;

                                xm.HLItems.Add(clone);

                                mt.Add(clone.GenerateMemento(MementoKind.Add));

                                clone.BcpItems.ForEachElements(bcp =>
                                {
                                    bcp.RelationalHl = hl.BcpItems.Find(x => x.BH == bcp.BH);

                                    bcp.RelationalId = bcp.RelationalHl.Ident;
                                }, false);
                            }, false);

                            // The parent's ShDel is cleared along with the item's own.
                            XmItem parent = (XmItem)xm.ParentXm;

                            if (parent != null)
                            {
                                parent.ShDel = false;
                            }
                        }
                    }

                    // Recalculation runs once, after every selected item has been processed.
                    View.CalcActiveCatalog(false);

                    if (hasSh)
                    {
                        // If siblingIndex is past the node count after the rebuild, for example
                        // index 5 with 5 nodes, focus falls back to the last node.
                        if (siblingIndex < OperatingTreeList.GetNodesCountPlus(null))
                        {
                            OperatingTreeList.LocateNode(OperatingTreeList.Nodes[siblingIndex]);
                        }
                        else
                        {
                            OperatingTreeList.LocateNode(OperatingTreeList.GetLastNodePlus(null));
                        }
                    }

                    // mt.Count is zero when no selected item had a RelationalItem, and null is
                    // then returned further down.
                    if (mt.Count > 0)
                    {
                        return new ElementHistoryMementoGroup(ActionNames.NewFbfxFile, mt);
                    }
                }
            }
            finally
            {
                // Runs on every exit from the try, including the return inside the using block.
                // The early returns before the try skip it.
                View.RefreshView(false);
                FocuseThisList();
            }

            return null;
        }
    }
}
