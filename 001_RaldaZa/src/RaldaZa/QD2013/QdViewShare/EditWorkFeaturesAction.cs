/*
 * Three work-feature commands act on the form's tree list of feature items. The move-right command
 * appends the text of each selected item to the individual feature text box, first capturing a
 * memento of View.XmTz so it can return it as a history entry. The two copy commands put either
 * the selected items or the root-level node items on the clipboard as XmTzItem lists. Each command
 * calls CheckTreeList before it reads OperatingTreeList.
 */
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>
    /// 工作特征-右移共有特征至个别工作特征
    /// </summary>
    [Cmd("工作特征.右移")]
    public class 右移工作特征 : WorkFeaturesViewAction
    {
        public 右移工作特征(WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            Model.IMemento mementoComposite = null;
            // The permission and frozen-report checks run only for interactive calls, so batch
            // calls skip them.
            if (!View.IsBatchCall)
            {
                if (AppSetting.ConfigRw.ValueAs<bool>("设置清单.共用原文件转换后进原文件"))
                {
                    SysUtils.ShowCxMsg("没有权限更改共有工作特征", "提示");
                    return null;
                }
                if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
                {
                    SysUtils.ShowCxMsg("已完成上报，不能更改工作特征", "提示");
                    return null;
                }
            }

            CheckTreeList();
            //右移至个别工作特征
            mementoComposite = View.XmTz.GenerateMemento(Model.MementoKind.ChangedPropValue);
            foreach (TreeListNode node in OperatingTreeList.Selection)
            {
                XmTzItem xmTzItem = (XmTzItem)node.Tag;
                bool hasGcgf = xmTzItem.Shown;            //是否有工程规范
                string gcgfName = (string)xmTzItem.MC;    //工程规范项目名称
                string gfToGj = string.Empty;          //要拼接的工作特征含规范

                string Value = (string)xmTzItem.Value;  //工作特征

                // A full-width comma is prefixed when the text box already has content, e.g.
                // existing "A" plus item value "B" without a name gives "，B".
                if (!string.IsNullOrEmpty(View.rtxTextTz.Text))
                {
                    gfToGj = "，";
                }

                // A named item that is shown is written as "name：value", e.g. "规范：B".
                if (hasGcgf && !string.IsNullOrEmpty(gcgfName))
                {
                    //有规范
                    gfToGj = string.Concat(gfToGj, gcgfName, "：", Value);
                }
                else
                {
                    //没规范
                    gfToGj = string.Concat(gfToGj, Value);
                    // An item without a name and with an empty value adds nothing, not even the
                    // comma.
                    if (string.IsNullOrEmpty(Value.ToStr()))
                    {
                        gfToGj = string.Empty;
                    }
                }
                View.AppendTextTz(gfToGj);
            }
            return new ElementHistoryMemento("右移工作特征", mementoComposite);
        }
    }

    /// <summary>
    /// 复制
    /// </summary>
    [Cmd("工作特征.复制")]
    public class CopyAction : WorkFeaturesViewAction
    {
        public CopyAction(WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            // Selected nodes whose Tag is not an XmTzItem are dropped by OfType.
            List<XmTzItem> selectedNodes = OperatingTreeList.Selection.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmTzItem>().ToList();

            // With nothing usable selected, the clipboard is left unchanged.
            if (selectedNodes.Count > 0)
            {
                ClipboardUtils.CopyListToClipboard(selectedNodes, typeof(XmTzItem));
            }
            
            return null;
        }
    }

    /// <summary>
    /// 复制全部
    /// </summary>
    [Cmd("工作特征.复制全部")]
    public class CopyAllAction : WorkFeaturesViewAction
    {
        public CopyAllAction(WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            // Nodes holds only the root-level nodes, so child nodes are not copied.
            List<XmTzItem> selectedNodes = OperatingTreeList.Nodes.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmTzItem>().ToList();
           
            if (selectedNodes.Count > 0)
            { 
                ClipboardUtils.CopyListToClipboard(selectedNodes, typeof(XmTzItem));
            }
            return null;
        }
    }
}
