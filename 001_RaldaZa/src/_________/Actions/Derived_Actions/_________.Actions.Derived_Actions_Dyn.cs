/*
 * Two tree-list commands for a features window, each bound to a command name through the Cmd
 * attribute. 显示规则 runs a modal dialog and, on OK, stores its five choices as user-level
 * configuration, saves them into the document settings and refreshes both the features view and
 * the workspace's active expansion view. AddAction refuses to add when a configuration flag is set
 * or when a frozen document meets an IsQdx item. Otherwise it creates a new XmTzItem in the list
 * of the selected entry and shows it as a tree node. Both commands return null instead of a
 * history memento.
 */
namespace 工作特征和工作内容.Actions.Derived_Actions
{
    using System;
    using System.Windows.Forms;

    using RaldaZa;
    using RaldaZa.Framework.Common;
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;
    using RaldaZa.QD2013.QDCommon;

    /// <summary>
    /// 显示规则
    /// </summary>
    [RaldaZa.QD2013.Cmd("清单特征2.显示规则")]
    public class 显示规则 : WorkFeaturesViewAction
    {
        public 显示规则(WorkFeaturesAndWorkContentsFrm view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            显示规则窗体 ShowForm = new 显示规则窗体();
            ShowForm.Workspace = (IDocumentWorkspace)workspace;
            try
            {
                // Init runs after Workspace is assigned, so the dialog is set up with the current
                // workspace.
                ShowForm.Init();
                if (ShowForm.ShowDialog() == DialogResult.OK)
                {
                    // All five values are written before SaveAddtchConfig, so that save includes
                    // them. Cancelling the dialog writes nothing.
                    AppSetting.ConfigRw.SetValue("FhLeft", (System.String)ShowForm.FhLeft, RaldaZa.QD2013.QDCommon.CfgType.User);
                    AppSetting.ConfigRw.SetValue("ShowFhInPhb", (System.String)ShowForm.FhRight, RaldaZa.QD2013.QDCommon.CfgType.User);
                    AppSetting.ConfigRw.SetValue("ShowQtfCal", ShowForm.IsUseQj.ToString(), RaldaZa.QD2013.QDCommon.CfgType.User);
                    AppSetting.ConfigRw.SetValue("XHXZ", (System.String)ShowForm.Xhxz, RaldaZa.QD2013.QDCommon.CfgType.User);
                    AppSetting.ConfigRw.SetValue("ShowXhInPhb", (System.String)ShowForm.XhUserDefind, RaldaZa.QD2013.QDCommon.CfgType.User);
                    AppSetting.ConfigRw.SaveAddtchConfig(workspace.Document.Settings);
                    ((WorkFeaturesAndWorkContentsFrm)this.View).RefreshView(false);
                    // Both views are refreshed so they show the new display rules.
                    workspace.ActiveExpansionView.RefreshView(true);
                }
            }
            finally
            {
                if (ShowForm != null)
                {
                    // Disposing in finally releases the dialog even if Init or ShowDialog throws.
                    ShowForm.Dispose();
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 增加清单特征
    /// </summary>
    [RaldaZa.QD2013.Cmd("工作特征2.增加")]
    public class AddAction : WorkFeaturesViewAction
    {
        public AddAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode NewNode = null;
            RaldaZa.QD2013.Model.XmTzItem TzObj = null;

            // While this flag is true, adding is refused with a message and nothing changes.
            if (AppSetting.ConfigRw.ValueAs<bool>("IsForceXMQDTZSame"))
            {
                SysUtils.ShowCxMsg("请先将清单项目切换到编辑模式，再进行操作。", "增加失败!");
                return null;
            }

            // The lock applies only when the document is frozen and the current item is IsQdx.
            if (workspace.Document.FrozenZbQd && this.View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("明细表已经被锁定!", "增加失败!");
                return null;
            }

            this.CheckTzTreeList();
            // The tree's unbound load is begun here and always ended in finally, even if adding
            // throws.
            this.OperatingTzTreeList.BeginUnboundLoad();
            try
            {
                RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.XmTzItem> TzList;
                DevExpress.XtraTreeList.Nodes.TreeListNode TzNode;
                RaldaZa.QD2013.Model.XmTzItem SelectedTzObj;
                // When no selection can be resolved, nothing is added, but the focus steps still
                // run.
                if (this.GetSelectTzObj(out TzNode, out TzList, out SelectedTzObj))
                {
                    TzObj = TzList.Add();
                    // With no selected node, the new item goes at the top level. Otherwise it
                    // becomes a sibling of the selected node, under the same parent.
                    if (null == TzNode)
                        NewNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)this.OperatingTzTreeList.AppendObject(null, TzObj);
                    else
                        NewNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)this.OperatingTzTreeList.AppendObject(TzNode.ParentNode, TzObj);
                    // The workspace runner is told about the new element only after its node is
                    // appended.
                    workspace.Runer.PerformElementAdd(TzObj);
                }
            }
            finally
            {
                this.OperatingTzTreeList.EndUnboundLoad();
                // NewNode is still null here if nothing was added.
                this.FocuseTzNode(NewNode);
                this.FocuseTzList();
            }
            return null;
        }
    }
}
