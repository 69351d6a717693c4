/*
 * Command 工作特征.复制全部 gathers the XmTzItem objects tagged on the nodes of the operating tree list's
 * Nodes collection and copies them to the clipboard as a list of XmTzItem. It records no undo
 * history and returns null.
 */
using System.Collections.Generic;
using System.Linq;

using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("工作特征.复制全部")]
    public class CopyAllAction : WorkFeaturesViewAction
    {
        public CopyAllAction(WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm){

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            //复制全部节点
            List<RaldaZa.QD2013.Model.XmTzItem> gcList = OperatingTreeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<RaldaZa.QD2013.Model.XmTzItem>().ToList();
            // Nodes whose Tag is not an XmTzItem are dropped by OfType, and if none remain the
            // clipboard is not touched.
            if (gcList.Count > 0)
            {
                ClipboardUtils.CopyListToClipboard(gcList, typeof(XmTzItem));
            }

            return null;
        }
    }
}
