/*
 * Implements three commands on the work-contents tree list: delete the selected entries, copy the
 * selected entries, and copy all entries. Each command first calls CheckNrTreeList and then works
 * on OperatingNrTreeList. Only nodes whose Tag is a GzNrItem are used; any other node is skipped.
 * Delete first checks a setting and the frozen state, then removes items from the model before
 * removing them from the tree. Every command returns null, so none records a history memento.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    #region 删除

    [Cmd("工作内容2.删除")]
    public class DelNrAction : WorkContentsViewAction
    {
        public DelNrAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // If the "W2-合并少量工料机" setting is on, the delete is refused and the user is asked to
            // change the setting first.
            if ((bool) AppSetting.ConfigRw.ValueAs<bool>("W2-合并少量工料机"))
            {
                SysUtils.ShowCxMsg("温馨提示", "请先修改设置，再进行此操作");
                return null;
            }

            if (workspace.Document.FrozenZbQd && this.View.QdItem.IsQdx()) // 招标清单，此类清单被冻结
            {
                SysUtils.ShowCxMsg("温馨提示", "项目已经被冻结,不能进行该操作");
                return null;
            }

            CheckNrTreeList();

            try
            {
                // The selection count is read here, before DeleteSelectedNodes removes the nodes,
                // so it still shows whether anything was selected.
                var hasSelection = this.OperatingNrTreeList.Selection.Count > 0;

                var delElements = new List<Element>();
                foreach (var selectedNode in this.OperatingNrTreeList.Selection)
                {
                    var tag = selectedNode.Tag as GzNrItem;
                    if (tag == null)
                        continue;
                    delElements.Add(tag);
                }

                // The model elements are deleted through the workspace runner, and the matching
                // tree nodes are removed separately on the next line.
                workspace.Runer.PerformElementDelete(delElements);

                this.OperatingNrTreeList.DeleteSelectedNodes();

                if (hasSelection) // 只有有选择时才刷新界面
                    workspace.RefreshView(true);
            }
            finally
            {
                // The list gets focus back even if the deletion throws.
                this.FocuseNrList();
            }

            return null;
        }
    }
    #endregion

    #region 复制


    [Cmd("工作内容2.复制")]
    public class CopyNrAction : WorkContentsViewAction
    {
        public CopyNrAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<GzNrItem> selectedGzNrItems;

            CheckNrTreeList();

            selectedGzNrItems =
                this.OperatingNrTreeList.Selection.Cast<TreeListNode>()
                    .Select(selectedNode => selectedNode.Tag)
                    .OfType<GzNrItem>().ToList();

            // An empty selection, or one with no GzNrItem, leaves the clipboard untouched.
            if (selectedGzNrItems.Count <= 0) return null;

            ClipboardUtils.CopyListToClipboard(selectedGzNrItems, typeof(GzNrItem));

            return null;
        }
    }

    [Cmd("工作内容2.复制全部")]
    public class CopyAllNrAction : WorkContentsViewAction
    {
        public CopyAllNrAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<GzNrItem> selectedGzNrItems;

            CheckNrTreeList();

            // Reads the tree's Nodes collection instead of Selection, so the root-level items are
            // copied whether or not they are selected.
            selectedGzNrItems =
                this.OperatingNrTreeList.Nodes.Cast<TreeListNode>()
                    .Select(selectedNode => selectedNode.Tag)
                    .OfType<GzNrItem>().ToList();

            if (selectedGzNrItems.Count <= 0) return null;

            ClipboardUtils.CopyListToClipboard(selectedGzNrItems, typeof(GzNrItem));

            return null;
        }

    }
    #endregion
}
