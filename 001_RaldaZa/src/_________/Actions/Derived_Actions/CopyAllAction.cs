/*
 * Copies the XmTzItem of every top-level row in the operating feature tree to the clipboard,
 * whatever is selected, and has no frozen-document check.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
	///<summary>
	///复制行工作特征工具栏按钮对应爱的操作
	///</summary>
	[Cmd("工作特征2.复制全部")]
	public class CopyAllAction : WorkFeaturesViewAction
	{
		public CopyAllAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
			: base(workFeaturesFrm)
		{ }

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			CheckTzTreeList();

			// A DevExpress TreeList's Nodes collection holds only root-level nodes, so child rows
			// are not gathered here.
			var selectedRootNodes = OperatingTzTreeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>()
							.Select(selectedNode => selectedNode.Tag);
			List<XmTzItem> dataList = selectedRootNodes.OfType<XmTzItem>().ToList();
			if (!(dataList.Count > 0))
			{
				return null;
			}
			ClipboardUtils.CopyListToClipboard<XmTzItem>(dataList, typeof(XmTzItem));
			return null;
		}
	}
}
