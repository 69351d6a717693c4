/*
 * Pastes item lists from the clipboard into both the bill-quantity tree control and its backing
 * XmList model, recording an Add memento for each added item so the whole paste undoes as one
 * group. The clipboard lists are read first; unless the view is the incomplete-framework one, Yzgj
 * items are merged by BH into an Fxgc catalog. One list is then chosen by type, and its items are
 * either inserted after the selected item or appended under a parent, with tree and model updated
 * in step. Tree loading is batched and expand/collapse events are suspended, and the finally block
 * restores focus, recalculates the catalog and refreshes nodes, even on an early return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.BillQuantity;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.粘贴")]
    public class PasteAction : FbfxViewAction
    {
        public PasteAction(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }
        /// <summary>
        /// Builds a new four-element field array on every call; it is passed to
        /// WjtzHelper.PerformWjtzForDe for each pasted item or its children.
        /// </summary>
        private static string[] GetWjtzFields()
        {
            return new string[]
            {
                ResourceStrings.ResourceStrings.BVFctyIUC6u(257558),
                ResourceStrings.ResourceStrings.BVFctyIUC6u(294984),
                ResourceStrings.ResourceStrings.BVFctyIUC6u(294996),
                ResourceStrings.ResourceStrings.BVFctyIUC6u(255966)
            };
        }
        /// <summary>
        /// Returns null when no memento was collected, including when GetSelectObj finds nothing or
        /// a Dex-only list is refused.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            List<IMemento> result = null;
            result = new List<IMemento>();
            // Paired with EndUnboundLoad in the finally block, so the tree leaves batch mode even
            // if an exception or early return occurs.
            OperatingTreeList.BeginUnboundLoad();
            // Tracks the last tree node created so the finally block can focus it; it stays null
            // if CheckBandNode rejected every item.
            TreeListNode preNode = null;
            ElementListBandHelper bandHelper = View.BandHelper;
            try
            {
                // Suspended so programmatic inserts do not trigger expand/collapse handling; it is
                // re-enabled as the last step of the finally block.
                bandHelper.DisableExpandOrCollapseEvent();
                // The view type decides both whether the Yzgj merge runs and which clipboard list
                // type is pasted below.
                bool isQxdlfx = View.Text.Contains(Constants.不完全项目框架);
                XmItem obj;
                TreeListNode node;
                TreeListNode parentTreeNode;
                XmList parentNode;
                XmItem v;
                if (GetSelectObj(out node, out parentTreeNode, out parentNode, out obj))
                {
                    var list = ClipboardUtils.ReadFromClipboardAs<XmList1>().ToList();
                    if (!isQxdlfx)
                    {
                        var target = (GcCatalog)workspace.ActiveCatalog;
                        var fxgc = target as Fxgc;
                        if (fxgc != null)
                        {
                            var yzgj = list.FirstOrDefault(xm => xm.XmListType == XmListType.Yzgj);
                            if (yzgj != null)
                            {
                                foreach (XmItem item in yzgj)
                                {
                                    // Deduplicates by BH: pasting items with BH values A and B
                                    // into a Yzgj that already holds A adds and records only B.
                                    if (((IEnumerable<XmItem>)fxgc.Yzgj.XmItems).FirstOrDefault(x => x.BH == item.BH) == null)
                                    {
                                        fxgc.Yzgj.XmItems.Add(item);
                                        item.AfterPaste();
                                        result.Add(item.GenerateMemento(MementoKind.Add));
                                    }
                                }
                            }
                        }

                    }
                    // Only the first clipboard list of this type is used; any others are ignored.
                    XmListType xmListType = isQxdlfx ? XmListType.QxdlfxQdj : XmListType.All;
                    var xmList = list.FirstOrDefault(xm => xm.XmListType == xmListType);
                    if (xmList != null)
                    {
                        // If every item is a Qdx, catalog or Fbxj item and the document is a Qdjj
                        // one, this branch runs; a list of only Dex or Fbxj items takes the next
                        // branch, and a mixed list pastes nothing.
                        if (xmList.All(x => x.IsQdx() || x.IsCatalog() || x.IsFbxj()) && workspace.Document.IsQdjj())
                        {
                            // A selected non-top Dex is replaced by its parent item, its tree node
                            // and its owning list, so the pasted items become siblings of that
                            // parent.
                            if (obj != null && obj.IsDex() && !obj.IsTopXm())
                            {
                                obj = (XmItem)obj.GetParent();
                                node = (TreeListNode)node.ParentNode;
                                parentNode = obj.OwnerAs<XmList>();
                            }
                            // index1 is incremented before each Insert, so items keep clipboard
                            // order after the anchor: with the anchor at 3, three items go to 4, 5
                            // and 6.
                            int index1 = 0;
                            if (obj != null)
                            {
                                index1 = obj.IndexInList();
                            }
                            foreach (XmItem item in xmList)
                            {
                                if (obj == null)
                                {
                                    // CheckBandNode only gates creation of the tree node; the item
                                    // is added to the model either way.
                                    if (CheckBandNode(item))
                                    {
                                        preNode = OperatingTreeList.AppendObjectPlus(parentTreeNode, item);
                                        AddChildNodes(OperatingTreeList, preNode, item);
                                    }
                                    parentNode.Add(item);
                                }
                                else
                                {
                                    index1 = index1 + 1;
                                    if (CheckBandNode(item))
                                    {
                                        preNode = OperatingTreeList.InsertObject(node, item, InsertNodePosition.inpAfter);
                                        // Advancing node mirrors index1, so the next item's tree
                                        // node lands after this one rather than directly after the
                                        // anchor.
                                        node = preNode;
                                        AddChildNodes(OperatingTreeList, preNode, item);
                                    }
                                    parentNode.Insert(index1, item);
                                }
                                result.Add(item.GenerateMemento(MementoKind.Add));
                                item.AfterPaste();
                                // In this branch Wjtz is applied to each direct child of the
                                // pasted item, not to the item itself.
                                item.XmItems.ForEach(x => WjtzHelper.PerformWjtzForDe(x, GetWjtzFields()));
                            }
                        }
                        else if (xmList.All(x => x.IsDex() || x.IsFbxj()))
                        {
                            //把定额文件的粘贴转到定额界面
                            if (obj == null && parentNode.XmType == XmElementType.Qdx)
                            {
                                // The finally block still runs before this null return.
                                SysUtils.ShowCxMsg(Constants.定额工程量请转到定额界面, Constants.定额工程量);
                                return null;
                            }
                            if (obj != null && obj.IsQdx())
                            {
                                // With a Qdx selected, the pasted items become its children and
                                // are appended to the end of its own list.
                                parentNode = (XmList)obj.XmItems;
                            }
                            int index1 = obj != null ? obj.IndexInList() : 0;
                            foreach (XmItem item in xmList.Where(x => !x.IsQdx()))
                            {
                                // Appends under the selected tree node when there is no anchor or
                                // the anchor is a Qdx; otherwise inserts after the anchor, as in
                                // the first branch.
                                if (obj == null || obj.IsQdx())
                                {
                                    if (CheckBandNode(item))
                                    {
                                        preNode = OperatingTreeList.AppendObjectPlus(node, item);
                                        AddChildNodes(OperatingTreeList, preNode, item);
                                    }
                                    parentNode.Add(item);
                                }
                                else
                                {
                                    index1 = index1 + 1;
                                    if (CheckBandNode(item))
                                    {
                                        preNode = OperatingTreeList.InsertObject(node, item, InsertNodePosition.inpAfter);
                                        node = preNode;
                                        AddChildNodes(OperatingTreeList, preNode, item);
                                    }
                                    parentNode.Insert(index1, item);
                                }
                                item.AfterPaste();
                                if (item.IsDex())
                                {
                                    v = item.ParentAs<XmItem>();
                                    // The parent's quantity expression is copied only when the
                                    // config flag is set, a parent item exists, the units (DW)
                                    // match and SL is nonzero.
                                    if (AppSetting.ConfigRw.ValueAs<bool>(Constants.当节内为整个项目时) && v != null && v.DW == item.DW && !item.SL.IsEqZero())
                                    {
                                        item.SlExp = v.SlExp;
                                    }
                                }
                                WjtzHelper.PerformWjtzForDe(item, GetWjtzFields());
                                result.Add(item.GenerateMemento(MementoKind.Add));
                            }
                        }
                    }
                }
            }
            finally
            {
                // Ends the batch before focusing, so focus targets nodes that have already been
                // committed to the tree.
                OperatingTreeList.EndUnboundLoad();
                FocuseThisNode(preNode);
                FocuseThisList();
                // Recalculates the active catalog after the structural change, then refreshes the
                // view's nodes.
                CalcActiveCatalog(false);
                View.RefreshNodes();
                bandHelper.AbleExpandOrCollapseEvent();
            }
            // Yzgj and pasted item mementos are grouped together under one undo entry.
            if (result.Count > 0)
            {
                return new ElementHistoryMementoGroup(Constants.粘贴, result);
            }
            return null;
        }
    }
}
