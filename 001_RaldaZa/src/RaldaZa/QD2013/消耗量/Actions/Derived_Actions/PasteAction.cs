/*
 * Pastes HLItems from the clipboard into the list at the selected position and mirrors them as
 * tree nodes, all inside one unbound-load block. Each pasted item is added to the list, has its
 * calc state reset, runs AfterPaste, records an Add memento, and logs its serialized form in the
 * HsOprHelper. It then gets a node whose BcpItems subtree is built recursively. Afterwards one
 * history log entry goes to the owning XmItem, and every memento is returned as a single undoable
 * group.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    [Cmd("消耗量.粘贴")]
    public class PasteAction : XhlViewAction
    {
        public PasteAction(ConsumeCompositionsFrm consumeCompositionsFrm) : base(consumeCompositionsFrm)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Declared outside the try so the finally block can focus the last node created. It
            // stays null when nothing is pasted.
            TreeListNode newNode = null;
            CheckTreeList();
            // Paired with EndUnboundLoad in the finally block, so the tree leaves load mode even
            // if pasting throws.
            OperatingTreeList.BeginUnboundLoad();
            try
            {
                HLList hlList;
                TreeListNode selectedNode;
                HLItem selectedItem;
                // If no selection target is found, nothing is pasted, but the finally block still
                // runs and null is returned.
                if (GetSelectObj(out selectedNode, out hlList, out selectedItem))
                {
                    IEnumerable<HLItem> pastedItems = ClipboardUtils.ReadFromClipboardAs<HLItem>();
                    if (pastedItems != null)
                    {
                        // The monitor collects every memento for the undo group. The helper
                        // accumulates the operation text later passed to AddHs.
                        using (GenAndSetMementoMonitor mementoMonitor = new GenAndSetMementoMonitor())
                        {
                            using (HsOprHelper hsOprHelper = new HsOprHelper())
                            {
                                // With no selected item, items are appended to the end of the list
                                // and as root nodes, in clipboard order.
                                if (selectedItem == null)
                                {
                                    foreach (HLItem pastedItem in pastedItems)
                                    {
                                        hlList.Add(pastedItem);
                                        pastedItem.SetCalcState(false);
                                        pastedItem.AfterPaste();
                                        mementoMonitor.Add(pastedItem.GenerateMemento(MementoKind.Add));
                                        // Records the item's serialized text, its Ident and the
                                        // Ident of the list's owner.
                                        hsOprHelper.AddAddHlOpr(pastedItem.WriteToString(true), pastedItem.Ident, ((Element)hlList.GetOwner()).Ident);
                                        newNode = OperatingTreeList.AppendObject(null, pastedItem);
                                        if (newNode != null)
                                        {
                                            GenerateTreeListNode(OperatingTreeList, newNode, pastedItem);
                                        }
                                        if (JjCommon.IsShModel)
                                        {
                                            MultiDocumentHelper.SetItemAddType(pastedItem, mementoMonitor);
                                            pastedItem.SetShTypeCalced(false, true);
                                        }
                                    }
                                }
                                else
                                {
                                    // Iterates backwards because each item is inserted directly
                                    // after the selected item. For clipboard A, B, C: C goes to
                                    // index+1, then B before it, then A, ending as A, B, C after
                                    // the selection.
                                    for (int i = pastedItems.Count() - 1; i >= 0; i--)
                                    {
                                        HLItem pastedItem = pastedItems.ElementAt(i);
                                        // When the selected item's parent is itself an HLItem, a
                                        // pasted item that has BcpItems is skipped. Otherwise it
                                        // is inserted.
                                        if (selectedItem == null || !(selectedItem.GetParent() is HLItem) || pastedItem.BcpItems.Count <= 0)
                                        {
                                            hlList.Insert(selectedItem.IndexInList() + 1, pastedItem);
                                            pastedItem.SetCalcState(false);
                                            pastedItem.AfterPaste();
                                            mementoMonitor.Add(pastedItem.GenerateMemento(MementoKind.Add));
                                            hsOprHelper.AddAddHlOpr(pastedItem.WriteToString(true), pastedItem.Ident, ((Element)hlList.GetOwner()).Ident);
                                            // The tree insertion after the selected node matches
                                            // the list position at IndexInList()+1.
                                            newNode = OperatingTreeList.InsertObject(selectedNode, pastedItem, InsertNodePosition.inpAfter);
                                            if (newNode != null)
                                            {
                                                GenerateTreeListNode(OperatingTreeList, newNode, pastedItem);
                                            }
                                            if (JjCommon.IsShModel)
                                            {
                                                MultiDocumentHelper.SetItemAddType(pastedItem, mementoMonitor);
                                                pastedItem.SetShTypeCalced(false, true);
                                            }
                                        }
                                    }
                                }
                                // A log entry is added only when the form's list belongs to an
                                // XmItem and the clipboard held at least one item. Its text names
                                // the first item's MC, with 等 appended when there are more.
                                XmItem xmItem = ((ConsumeCompositionsFrm)View).HLList.GetOwner() as XmItem;
                                if (xmItem != null && pastedItems.Any())
                                {
                                    BaseDeHsLog hsLog = (BaseDeHsLog)xmItem.AddHs(HsType.AddHl, string.Format("补充清单项目{0}", (pastedItems.Count() == 1) ? pastedItems.ToList()[0].MC : (pastedItems.ToList()[0].MC + "等")), hsOprHelper.ToString(), "");
                                    mementoMonitor.Add(hsLog.GenerateMemento(MementoKind.Add));
                                }
                            }
                            // An empty monitor means nothing to undo, so the method falls through
                            // and returns null.
                            if (mementoMonitor.Count > 0)
                            {
                                return new ElementHistoryMementoGroup("批量粘贴清单", mementoMonitor);
                            }
                        }
                    }
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                // Runs after EndUnboundLoad, so the node is focused in the fully loaded tree
                // before the expansion view is refreshed.
                FocuseThisNode(newNode);
                FocuseThisList();
                workspace.RefreshActiveExpansionView(true);
            }
            return null;
        }

        /// <summary>
        /// Builds child nodes depth-first from each item's BcpItems. It stops descending wherever
        /// AppendObject returns null.
        /// </summary>
        private void GenerateTreeListNode(cxTreeList treeList, TreeListNode parentNode, HLItem item)
        {
            foreach (HLItem childItem in item.BcpItems)
            {
                TreeListNode childNode = treeList.AppendObject(parentNode, childItem);
                if (childNode != null)
                {
                    GenerateTreeListNode(treeList, childNode, childItem);
                }
            }
        }
    }
}
