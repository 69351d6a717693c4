/*
 * Defines two commands for the work-features view, each bound to a command name through the Cmd
 * attribute. Both first check the prefix-format setting and the frozen-project state, and cancel
 * by returning null after showing a message. The shift command otherwise returns a history
 * memento. The delete command gathers the selected tree nodes' items, deletes them through the
 * workspace runner, removes the nodes, refreshes the view and puts focus back on the list.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;

namespace RaldaZa.QD2013.QdViewShare
{
    [Cmd("工作特征.全部右移")]
    public class 全部右移工作特征 : WorkFeaturesViewAction
    {
        public 全部右移工作特征(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IMemento tz = null;
            if (View.IsBatchCall)
            {
                if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("前缀格式2") == true) { SysUtils.ShowCxMsg("当前前缀格式不支持此操作,请修改参数/前缀格式，改回原来选项", "提示"); return null; }
                if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx()) { SysUtils.ShowCxMsg("项目已被冻结,无法编辑", "提示"); return null; }
            }
            return new ElementHistoryMemento("全部右移", tz);
        }
        /// <summary>
        /// When b is false the existing text is cleared first. Each item is then appended,
        /// separated by a line break once the text is non-empty.
        /// </summary>
        private void ExecuteTimesByRight(XmTz a, bool b)
        {
            if (!b) { a.Text = ""; }
            a.UseText = true;
            string aaa;
            foreach (XmTzItem item in a.XmTzItems)
            {
                aaa = string.Empty;
                // aaa is reset on every pass, so the separator depends only on whether any text
                // has been written so far.
                if (!string.IsNullOrEmpty(a.Text)) { aaa += "\r\n"; }
                a.Text += BuildItemText(aaa, item);
            }
        }
        private string BuildItemText(string aaa, XmTzItem item)
        {
            bool shown = item.Shown;
            string wwww = ((ConfigRw)AppSetting.ConfigRw).ValueAs<string>("清单名称左侧");
            string wwwww = ((ConfigRw)AppSetting.ConfigRw).ValueAs<string>("清单名称右侧");
            // For example, with sides "[" and "]", first item, and MC "A", this gives "[1]A".
            string xX = wwww + (item.IndexInList() + 1).ToStr() + wwwww + item.MC;
            // The cast throws if Value holds a non-string object.
            string xX3 = (string)item.Value;
            if (shown)
            {
                if (!string.IsNullOrEmpty(xX)) { aaa += xX + " " + xX3; }
                else
                {
                    aaa += xX3;
                    // A shown item with no value produces nothing, not a bare separator.
                    if (string.IsNullOrEmpty(xX3)) { aaa = string.Empty; }
                }
            }
            else if (!string.IsNullOrEmpty(xX3)) { aaa += xX3; }
            return aaa;
        }
    }
    [Cmd("工作特征.删除")]
    public class DelAction : WorkFeaturesViewAction
    {
        public DelAction(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (!this.View.IsBatchCall)
            {
                if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("前缀格式2") == true) { SysUtils.ShowCxMsg("当前前缀格式不支持此操作,请修改参数/前缀格式，改回原来选项", "提示"); return null; }
                if (workspace.Document.FrozenZbQd && this.View.QdItem.IsQdx()) { SysUtils.ShowCxMsg("项目已被冻结,无法编辑", "提示"); return null; }
            }
            CheckTreeList();
            try
            {
                // The flag is taken before deletion, because DeleteSelectedNodes empties the
                // selection.
                bool b = this.OperatingTreeList.Selection.Count > 0;
                List<Element> nn = new List<Element>();
                foreach (TreeListNode i in this.OperatingTreeList.Selection)
                {
                    // Nodes whose Tag is not an XmTzItem are skipped.
                    if (!((i.Tag as XmTzItem) is XmTzItem xmTz)) continue;
                    nn.Add(xmTz);
                }
                workspace.Runer.PerformElementDelete(nn);
                this.OperatingTreeList.DeleteSelectedNodes();
                if (b) { workspace.RefreshView(true); }
            }
            finally
            {
                // Focus is restored even when the delete throws.
                FocuseThisList();
            }
            return null;
        }
    }
}
