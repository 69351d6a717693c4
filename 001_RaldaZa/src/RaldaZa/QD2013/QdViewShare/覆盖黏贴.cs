/*
 * Replaces every work-feature item with the clipboard's items as one undoable step. It uses the
 * same CONFIG_KEY and frozen-document guards as the normal paste. It records a Delete memento for
 * each current item, then empties the tree and the list, and then appends the clipboard items with
 * Add mementos.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.Framework.Core;
namespace RaldaZa.QD2013.QdViewShare
{
    [Cmd("工作特征.覆盖粘贴")]
    public class 覆盖黏贴 : WorkFeaturesViewAction
    {
        public 覆盖黏贴(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm) 
        {
            
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            //正在更改中，无法执行
            if (!View.IsBatchCall)
            {
                if (AppSetting.ConfigRw.ValueAs<bool>("CONFIG_KEY"))
                {
                    SysUtils.ShowCxMsg("正在更改模式下无法执行，请退出更改模式后再操作！", "提示");
                    return null;
                }
                if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
                {
                    SysUtils.ShowCxMsg("已冻结无法执行，请解除冻结后再操作！", "提示");
                    return null;
                }
            }
            CheckTreeList();

            List<IMemento> histories = new List<IMemento>();
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode operatingNode = null;
            try
            {
                // Nothing happens when the view has no item list, and the method returns null.
                GcKeyValueList<XmTzItem> sourceXmTzs = View.XmTzItems;
                if (sourceXmTzs != null)
                {
                    // Delete mementos are recorded from last to first while the items are still in
                    // the list.
                    for (int i = sourceXmTzs.Count - 1; i >= 0; i--)
                    {
                        histories.Add((IMemento)sourceXmTzs[i].GenerateMemento(MementoKind.Delete));
                    }
                    TreeListToolV3.ClearNodeTags(OperatingTreeList);
                    OperatingTreeList.ClearNodes();
                    // The list is cleared before the clipboard is read. An empty clipboard
                    // therefore still empties the list and returns a group holding only Delete
                    // mementos.
                    sourceXmTzs.Clear();
                    IEnumerable<XmTzItem> xmtzitems = ClipboardUtils.ReadFromClipboardAs<XmTzItem>();
                    if (xmtzitems != null && xmtzitems.Any())
                    {
                        foreach (XmTzItem newXmTZ in xmtzitems)
                        {
                            sourceXmTzs.Add(newXmTZ);
                            newXmTZ.AfterPaste();
                            histories.Add((IMemento)newXmTZ.GenerateMemento(MementoKind.Add));
                            // Items are appended at the root in clipboard order, and focus goes to
                            // the last one.
                            operatingNode = (TreeListNode)OperatingTreeList.AppendObject(null, newXmTZ);
                        }
                    }
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                FocuseThisNode(operatingNode);
                FocuseThisList();
            }

            // Any existing item yields a Delete memento, so the group can be non-empty even when
            // nothing was pasted.
            if (histories.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("覆盖粘贴节点", histories);
            }
            return null;
        }
    }
}
