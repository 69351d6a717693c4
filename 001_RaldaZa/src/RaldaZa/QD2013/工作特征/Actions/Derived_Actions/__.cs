/*
 * Copies each selected row of the work-features tree into the feature text box and returns an undo
 * entry built from a memento of the feature list. A configured setting, or a frozen document whose
 * current item passes IsQdx, stops the action with a message and no history entry.
 */
using System.Windows.Forms;

using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Attributes;
using RaldaZa.QD2013.Constants;
using RaldaZa.QD2013.History;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDbBase;
using RaldaZa.QD2013.QdViewShare;
using DevExpress.XtraTreeList.Nodes;


namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    /// <summary>
    /// 右移
    /// </summary>
    [Cmd("工作特征.右移")]
    public class 右移工作特征 : WorkFeaturesViewAction
    {
        public 右移工作特征(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            #region 检验表头

            IMemento memento = null;
            if (AppSetting.ConfigRw.ValueAs<bool>(Res.编辑_前提必须是工程清单项目特征)) { SysUtils.ShowCxMsg(Res.编辑_前提必须是工程清单项目特征提示, Res.陈晓新图标); return null; }

            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx()) { SysUtils.ShowCxMsg(Res.陈晓新询问, Res.陈晓新图标); return null; }

            CheckTreeList();
            #endregion

            // The memento is captured before any text is appended, so undo restores the earlier
            // state.
            memento = View.XmTz.GenerateMemento(MementoKind.ChangedPropValue, new string[0]);

            foreach (TreeListNode node in OperatingTreeList.Selection)
            {
                XmTzItem item = node.Tag as XmTzItem;
                bool createFlag = item.Shown;
                string mcStr = item.MC;
                string newValue = string.Empty;
                string oldValue = item.Value as string;
                #region 工作特征

                // The separator is added only when the box already has text. Each append fills the
                // box, so every row after the first starts on a new line.
                if (!View.rtxTextTz.Text.IsNullOrEmpty()) { newValue = 换行符; }
                if (createFlag && !mcStr.ToString().IsNullOrEmpty())
                {
                    // A shown row with MC "材质" and Value "钢" appends "材质：钢".
                    newValue = newValue + mcStr + "：" + oldValue;
                }
                else
                {
                    newValue = newValue + oldValue;
                    // An empty value drops even the separator, so nothing is appended for that
                    // row.
                    if (string.IsNullOrEmpty(oldValue)) { newValue = string.Empty; }
                }
                View.AppendTextTz(newValue);
                #endregion
            }
            return new ElementHistoryMemento("项目特征 右移：", memento);
        }
    }
}
