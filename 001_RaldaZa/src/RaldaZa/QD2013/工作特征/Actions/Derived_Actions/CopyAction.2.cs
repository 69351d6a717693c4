/*
 * Copies the XmTzItem objects tagged on the selected tree nodes to the clipboard, after
 * CheckTreeList has run; it returns null.
 */
using RaldaZa.QD2013.Model;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("工作特征.复制")]
    public class CopyAction : WorkFeaturesViewAction
    {
        public CopyAction(QdViewShare.WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            #region 处理含有自定义项目特征描述的复制问题
            CheckTreeList();
            #endregion

            // Nodes whose Tag is not an XmTzItem are dropped, so this list may be shorter than the
            // selection.
            List<XmTzItem> al = OperatingTreeList.Selection.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmTzItem>().ToList();

            // When no node qualifies, the clipboard is left as it was.
            if (al.Count > 0)
            {
                ClipboardUtils.CopyListToClipboard(al, typeof(XmTzItem));
            }
            return null;
        }
    }
}
