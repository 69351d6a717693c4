/*
 * Pastes work-feature items read from the clipboard into the current list and its tree view,
 * recording an Add memento for each item so the whole paste forms one history group. It refuses to
 * run when a configuration flag is set, or when the document is frozen and the current item is a
 * Qdx item. The tree updates are bracketed by BeginUnboundLoad and EndUnboundLoad, and focus then
 * moves to the last inserted node.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("工作特征.粘贴")]
    public class PasteAction : WorkFeaturesViewAction
    {
        public PasteAction(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<IMemento> NewMementos;

            if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("cxGEJYN计算允许编辑时"))
            {
                SysUtils.ShowCxMsg("当前设置下不能进行此操作.", "工作特征");
                // Returning null records no history entry, just as when nothing gets pasted.
                return null;
            }

            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("已计算的项目初始工程数据不能进行此操作.请先禁用计算...", "工作特征");
                return null;
            }

            CheckTreeList();

            NewMementos = new List<IMemento>();

            // The finally block guarantees that EndUnboundLoad and the refocusing run even if an
            // insert throws.
            OperatingTreeList.BeginUnboundLoad();

            TreeListNode newnode = null;

            try
            {
                if (GetSelectObj(
                    out TreeListNode curNode, out GcKeyValueList<XmTzItem> Xmtzs, out XmTzItem curItem))
                {
                    var response = ClipboardUtils.ReadFromClipboardAs<XmTzItem>();
                    if (response != null && response.Any())
                    {
                        if (curNode != null)
                        {
                            // Each item goes directly after the current item, so walking backwards
                            // keeps clipboard order: for clipboard A, B, inserting B and then A
                            // yields current, A, B.
                            for (int i = response.Count() - 1; i >= 0; i--)
                            {
                                var otem = response.ElementAt(i);

                                Xmtzs.Insert(curItem.IndexInList() + 1, otem);

                                otem.AfterPaste();
                                NewMementos.Add(otem.GenerateMemento(MementoKind.Add));

                                newnode = OperatingTreeList.InsertObject(curNode, otem, InsertNodePosition.inpAfter);
                            }
                        }
                        else
                        {
                            // With no current node, items are appended at the end of the list and
                            // at the tree's root level, in clipboard order.
                            foreach (var item in response)
                            {
                                Xmtzs.Add(item);

                                item.AfterPaste();
                                NewMementos.Add(item.GenerateMemento(MementoKind.Add));

                                newnode = OperatingTreeList.AppendObject(null, item);
                            }
                        }
                    }
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();

                //窗体定位到当前节点.

                FocuseThisNode(newnode);
                FocuseThisList();
            }

            // A refresh and a history group happen only when at least one item was added.
            if (NewMementos.Count > 0)
            {

                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("粘贴", NewMementos);
            }
            else
            {
                return null;
            }

        }
    }
}
