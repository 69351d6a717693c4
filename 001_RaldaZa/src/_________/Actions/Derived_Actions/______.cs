/*
 * Replaces the whole work-content list with the items on the clipboard, as one undoable step. It
 * uses the same config-flag and frozen-document guards as the plain paste. It first records a
 * Delete memento for each existing item, then clears the tree's node tags, its nodes and the list.
 * Each clipboard item is then appended with AfterPaste and an Add memento, and all mementos are
 * returned together.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.HistoryMementos;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容2.覆盖粘贴")]
    public class 内容覆盖黏贴 : WorkContentsViewAction
    {
        public 内容覆盖黏贴(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {

            List<IMemento> mementos = null;
            var selectedNode = null as TreeListNode;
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

            OperatingNrTreeList.BeginUnboundLoad();
            try
            {
                GcKeyValueList<GzNrItem> nrList = View.GzNrItems;
                if (nrList != null)
                {
                    // 备份
                    for (int i = nrList.Count - 1; i >= 0; i--)
                    {
                        mementos.Add(nrList[i].GenerateMemento(MementoKind.Delete));
                    }
                    // The node tags are cleared before the nodes themselves are removed.
                    RaldaZa.QD2013.TreeListToolV3.ClearNodeTags(OperatingNrTreeList);
                    OperatingNrTreeList.ClearNodes();
                    nrList.Clear();

                    // 粘贴
                    IEnumerable<GzNrItem> nrItems = ClipboardUtils.ReadFromClipboardAs<GzNrItem>();
                    // An empty clipboard still leaves the list cleared, and the recorded deletions
                    // remain undoable.
                    if (nrItems !=null && nrItems.Any())
                    {
                        foreach (GzNrItem nrItem in nrItems)
                        {
                            nrList.Add(nrItem);
                            nrItem.AfterPaste();
                            mementos.Add(nrItem.GenerateMemento(MementoKind.Add));
                            // Appending at the root keeps clipboard order, and the last node added
                            // is focused afterwards.
                            selectedNode = OperatingNrTreeList.AppendObject(null, nrItem);
                        }
                    }
                }
            }
            finally
            {
                OperatingNrTreeList.EndUnboundLoad();
                FocuseNrNode(selectedNode);
                FocuseNrList();
            }

            // The count is above zero when anything was deleted or pasted; null is returned only
            // when the list was null or empty and nothing was pasted.
            if (mementos.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("覆盖网类", mementos);
            }
            return null;
        }
    }
}
