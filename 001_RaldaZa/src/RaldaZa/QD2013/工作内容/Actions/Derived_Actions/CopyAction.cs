/*
 * Copies the GzNrItem objects attached to the selected nodes of the operating tree list to the
 * clipboard, as a list typed GzNrItem.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model.项目;
using DevExpress.XtraTreeList.Nodes;
using 工作内容;
using 工作内容.Actions;

namespace RaldaZa.QD2013.工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容.复制")]
    public class CopyAction : GznrViewAction
    {
        public CopyAction(GzNrLstForm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<GzNrItem> lst;
            CheckTreeList();
            // Selected nodes whose Tag is not a GzNrItem are dropped by OfType.
            lst = OperatingTreeList.Selection.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).
                OfType<GzNrItem>().ToList();
            // With no such items, the clipboard is not touched.
            if (lst.Count > 0)
            {
                ClipboardUtils.CopyListToClipboard(lst, typeof (GzNrItem));
            }
            return null;
        }
    }
}
