/*
 * Deletes the XmTzItem elements behind the selected tree nodes through the workspace runner, then
 * removes those nodes from the tree. Two guard checks can each show a message and stop the action
 * first. Focus returns to the feature list even if a step throws, and no history memento is
 * returned.
 */
using RaldaZa;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Common;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Windows.Forms;

namespace 工作特征和工作内容.Actions.Derived_Actions {
    [Cmd("工作特征2.删除")]
    public class DelAction : WorkFeaturesViewAction {

        public DelAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm) : base(workFeaturesFrm) {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {
            // When this boolean setting is on, the action shows a message and stops before any
            // selection is read.
            if (AppSetting.ConfigRw.ValueAs<bool>("工作特征和工作内容范围内删除来源工料机功能是否打开")) {
                SysUtils.ShowCxMsg("无法使用此功能，没有文本0", "没有文本4");
                return null;
            }

            // A frozen document blocks the delete only when the current item also reports IsQdx.
            if (workspace.Document.FrozenZbQd && this.View.QdItem.IsQdx()) { SysUtils.ShowCxMsg("无法使用此功能，没有文本3", "没有文本4"); return null; }

            CheckTzTreeList();
            try {
                // Taken before any node is removed, so the decision to refresh reflects the
                // selection the user made.
                var rebind = this.OperatingTzTreeList.Selection.Count > 0;

                var elements = new List<Element>();

                foreach (TreeListNode selectionnode in this.OperatingTzTreeList.Selection) {
                    var parent = selectionnode.Tag as XmTzItem;
                    // Nodes whose tag is not an XmTzItem are skipped, so an empty list can still
                    // reach the runner.
                    if (null == parent) { continue; }
                    elements.Add(parent);
                }

                workspace.Runer.PerformElementDelete(elements);

                this.OperatingTzTreeList.DeleteSelectedNodes();

                if (rebind) { 
                    workspace.RefreshView(true);
                }
            } finally {
                FocuseTzList();
            }
            return null;
        }
    }

}
