/*
 * Copies the XmTzItem objects behind the selected rows of the operating feature tree to the
 * clipboard. It stops with a prompt when the document's FrozenZbQd flag is set and
 * View.QdItem.IsQdx() holds.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
	///<summary>
	///复制行工作特征工具栏按钮对应爱的操作
	///</summary>
	[Cmd("工作特征2.复制")]
	public class CopyAction : WorkFeaturesViewAction
	{
		public CopyAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
			: base(workFeaturesFrm)
		{ }

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{            
            CheckTzTreeList();
			if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
			{
				SysUtils.ShowCxMsg("分项清单无工作特征，不能操作！", "提示");
				return null;
			}

			// 使用选择的节点
			var selectedNodes =
				OperatingTzTreeList.Selection.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>()
								.Select(selectedNode => selectedNode.Tag);
			// Selected nodes whose Tag is not an XmTzItem are dropped, and an empty result copies
			// nothing.
			List<XmTzItem> dataList = selectedNodes.OfType<XmTzItem>().ToList();
			if (!(dataList.Count > 0))
			{
				return null;
			}			
			ClipboardUtils.CopyListToClipboard<XmTzItem>(dataList, typeof(XmTzItem));
			// Returns null on every path, so no history memento is recorded.
			return null;
		}
	}
}
