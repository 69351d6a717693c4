/*
 * Copies the GzNrItem objects of the operating tree list's nodes to the clipboard, whatever the
 * selection is.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model.项目;
using DevExpress.XtraTreeList.Nodes;
using 工作内容;
using 工作内容.Actions;

namespace RaldaZa.QD2013.工作内容.Actions.Derived_Actions
{
	[Cmd("工作内容.复制全部")]
	public class CopyAllAction : GznrViewAction
	{
		public CopyAllAction(GzNrLstForm workFeaturesFrm) : base(workFeaturesFrm)
		{
		}

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			List<GzNrItem> lst;
			CheckTreeList();
			// In DevExpress, TreeList.Nodes holds only root-level nodes, so the items of child
			// nodes are not copied.
			lst = OperatingTreeList.Nodes.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<GzNrItem>
				().ToList();
			if (lst.Count > 0)
			{
				ClipboardUtils.CopyListToClipboard(lst, typeof (GzNrItem));
			}
			return null;
		}
	}
}
