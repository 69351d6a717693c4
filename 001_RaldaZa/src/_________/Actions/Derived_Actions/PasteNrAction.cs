/*
 * Pastes work-content items read from the clipboard into the current work-content list and its
 * tree, as one undoable step. It returns null after showing a message when a config flag is set,
 * or when the document's FrozenZbQd flag is on and View.QdItem.IsQdx() holds. With a selected node
 * the items go after it; otherwise they are appended at the end. Each pasted item gets AfterPaste
 * and an Add memento, and the mementos are returned as one history group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using 工作特征和工作内容.Actions;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.HistoryMementos;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容2.粘贴")]
    public class PasteNrAction : WorkContentsViewAction
    {
        public PasteNrAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<IMemento> mementos = null;
            // Holds the last node created, which the finally block focuses; it stays null if
            // nothing was pasted.
            TreeListNode selectedNrNode = null;
            if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("历次经常使用"))
            {
                SysUtils.ShowCxMsg("精细管理1.0陪涨功能,补偿经常功能!", "");
                return null;
            }

            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("清单已冻结，不能修改！", "");
                return null;
            }

            CheckNrTreeList();
            mementos = new List<IMemento>();
            // Paired with EndUnboundLoad in the finally block, so the tree is released even if a
            // paste throws.
            OperatingNrTreeList.BeginUnboundLoad();
            try
            {
                GcKeyValueList<GzNrItem> nrObjsList;
                TreeListNode selNode;
                GzNrItem selInfo;
                // When this returns false nothing is pasted, the memento list stays empty and null
                // is returned.
                if (GetSelectNrObj(out selNode, out nrObjsList, out selInfo))
                {
                    IEnumerable<GzNrItem> gzNrItems = ClipboardUtils.ReadFromClipboardAs<GzNrItem>();
                    if (gzNrItems != null && gzNrItems.Any())
                    {
                        //倒序在当前Item后面插入;
                        if (selNode != null)
                        {
                            // Going backwards while always inserting right after the selection
                            // keeps clipboard order: for A,B,C the result is sel,C, then sel,B,C,
                            // then sel,A,B,C.
                            for (int i = gzNrItems.Count() - 1; i >= 0; i--)
                            {
                                GzNrItem gzNrTeTaItem = gzNrItems.ElementAt(i);
                                // The selected item's own index does not change, because every
                                // insert lands after it.
                                nrObjsList.Insert(selInfo.IndexInList() + 1, gzNrTeTaItem);
                                gzNrTeTaItem.AfterPaste();
                                mementos.Add(gzNrTeTaItem.GenerateMemento(MementoKind.Add));
                                selectedNrNode = OperatingNrTreeList.InsertObject(selNode, gzNrTeTaItem, InsertNodePosition.inpAfter);
                            }
                        }
                        else
                        {
                            foreach (var item in gzNrItems)
                            {
                                nrObjsList.Add(item);
                                item.AfterPaste();
                                mementos.Add(item.GenerateMemento(MementoKind.Add));
                                selectedNrNode = OperatingNrTreeList.AppendObject(null, item);
                            }
                        }
                    }
                }
            }
            finally
            {
                OperatingNrTreeList.EndUnboundLoad();
                FocuseNrNode(selectedNrNode);
                FocuseNrList();
            }

            // The view is refreshed and a history entry is returned only when at least one item
            // was pasted.
            if (mementos.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("粘贴网类", mementos);
            }
            return null;
        }
    }
}
