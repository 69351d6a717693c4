/*
 * Appends the selected feature items as text to the view's feature text box and returns a memento
 * of the feature set taken before the appends. The same setting and frozen-document guards as the
 * delete action can each stop it with a message. Each selected node's XmTzItem is turned into one
 * string from its MC, Value and Shown flag, with a fixed prefix when the text box already holds
 * text.
 */
using RaldaZa;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace 工作特征和工作内容.Actions.Derived_Actions {
    [Cmd("工作特征2.右移")]
    public class 右移工作特征 : WorkFeaturesViewAction {

        public 右移工作特征(WorkFeaturesAndWorkContentsFrm workFeaturesFrm) : base(workFeaturesFrm) {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {

            if (AppSetting.ConfigRw.ValueAs<bool>("工作特征和工作内容范围内删除来源工料机功能是否打开")) {
                SysUtils.ShowCxMsg("无法使用此功能，没有文本0", "没有文本4");
                return null;
            }

            if (workspace.Document.FrozenZbQd && this.View.QdItem.IsQdx()) { SysUtils.ShowCxMsg("无法使用此功能，没有文本3", "没有文本4"); return null; }
            CheckTzTreeList();


            // Generated before the loop so it captures the state prior to the appends; it is
            // returned even when nothing is selected.
            var ev = this.View.XmTz.GenerateMemento(MementoKind.ChangedPropValue);
            foreach (TreeListNode selectionnode in this.OperatingTzTreeList.Selection) {
                var xmtztzi = (XmTzItem)selectionnode.Tag;
                var shown = xmtztzi.Shown;
                var strColumn = (string)xmtztzi.MC;
                var str = string.Empty;
                var value = (string)xmtztzi.Value;

                // Checked on every pass, so the prefix depends on the box's text at that moment.
                if (!string.IsNullOrEmpty(this.View.rtxTextTz.Text)) {
                    str = "没有文本5";
                }

                if (shown) {
                    if (!string.IsNullOrEmpty(strColumn)) {
                        str = str + strColumn + "没有文本6" + value;
                    } else {
                        str = str + value;
                        // Example: box non-empty, MC empty and Value empty gives the prefix plus
                        // nothing, which is then reset to empty, so the prefix is dropped too;
                        // with MC set, an empty Value still yields the prefix, MC and the fixed
                        // text.
                        if (string.IsNullOrEmpty(value)) {
                            str = string.Empty;
                        }
                    }
                } else {
                    // Hidden items ignore MC and add only their Value, or nothing at all when it
                    // is empty.
                    str = str + value;
                    if (null != value && string.IsNullOrEmpty(value.ToString())) {
                        str = string.Empty;
                    }
                }

                this.View.AppendTextTz(str);
            }


            return new ElementHistoryMemento("没有文本7", ev);
        }
    }

}
