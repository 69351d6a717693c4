/*
 * Pastes work-content items read from the clipboard into the list that the current selection
 * belongs to. Each item is mirrored into the tree and an Add memento is recorded for it. It uses
 * the same setting and frozen-document guards as the add action and wraps the tree changes in an
 * unbound load. When anything was pasted, it refreshes the view and returns all the mementos as
 * one group, so the whole paste becomes a single history step.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HistoryMementos;

using RaldaZa.UIControl;
using RaldaZa.QD2013.工作内容;
using 工作内容;
using 工作内容.Actions;


namespace RaldaZa.QD2013.工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容.粘贴")]
    public class PasteAction : GznrViewAction
    {
        public PasteAction(GzNrLstForm workFeaturesFrm) : base(workFeaturesFrm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (AppSetting.ConfigRw.ValueAs<bool>("addByDropDown"))
            {
                SysUtils.ShowCxMsg("非独立的工作内容不能无条件添加。请通过查看量价库来添加工作内容。", "提示");
                return null;
            }

            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("该项目文件当前已经被冻结，不能再进行修改。", "提示");
                return null;
            }

            CheckTreeList();

            List<IMemento> Mementos = new List<IMemento>();
            OperatingTreeList.BeginUnboundLoad();

            TreeListNode node = null;

            try
            {
                GcKeyValueList<GzNrItem> list;
                TreeListNode selectedNode;
                GzNrItem selectedElement;

                if (GetSelectObj(out selectedNode, out list, out selectedElement))
                {
                    // A null or empty clipboard result leaves the list untouched, and the method
                    // then returns null.
                    var searchResult = ClipboardUtils.ReadFromClipboardAs<GzNrItem>();
                    if (searchResult != null && searchResult.Any())
                    {
                        if (selectedNode != null)
                        {
                            int i = 0;
                            // Items are walked backwards because each one is inserted directly
                            // after the selection. With clipboard A,B,C and the selection at index
                            // 2, C goes to 3, then B goes to 3 and moves C to 4, then A goes to 3,
                            // which leaves A,B,C in order at 3 to 5. The tree keeps the same order
                            // through inpAfter.
                            for (i = searchResult.Count()-1; i >=0; i--)
                            {
                                GzNrItem item = searchResult.ElementAt(i);
                                // The selected element's index does not change between iterations,
                                // because every insert lands after it.
                                list.Insert(selectedElement.IndexInList() + 1, item);
                                // AfterPaste runs once the item is in the list and before its
                                // memento is taken.
                                item.AfterPaste();

                                Mementos.Add(item.GenerateMemento(MementoKind.Add));
                                // After the loop, node holds the first clipboard item, so that
                                // item is the one focused.
                                node = OperatingTreeList.InsertObject(selectedNode, item, InsertNodePosition.inpAfter);
                            }
                        }
                        else
                        {
                            // With no selected node, items are appended at root level in clipboard
                            // order, and the last one is focused.
                            foreach (GzNrItem item in searchResult)
                            {
                                list.Add(item);
                                item.AfterPaste();
                                Mementos.Add(item.GenerateMemento(MementoKind.Add));
                                node = OperatingTreeList.AppendObject(null, item);
                            }
                        }
                    }
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                FocuseThisNode(node);
                FocuseThisList();
            }

            // There is one memento per pasted item, so the count is zero only when the selection
            // or the clipboard gave nothing to paste.
            if (Mementos.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("批量增加贵重材料时", Mementos);
            }
            else
            {
                return null;
            }
        }
    }
}
