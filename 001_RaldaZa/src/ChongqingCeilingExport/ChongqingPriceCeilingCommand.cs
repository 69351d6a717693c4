/*
 * Hands the workspace, resource string 431470 and FjDzType.投标报价 to the inherited ExportBoq, then
 * returns null instead of a history memento.
 */
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013;
using ResourceStrings;

namespace ChongqingCeilingExport
{
	[Cmd("工程.重庆控制价(万州新点修改版)")]
	internal sealed class ChongqingPriceCeilingCommand : ProjectCommandBase
	{
		public override IHistoryMemento PerformAction(IDocumentWorkspace a)
		{
			ExportBoq(a, ResourceStrings.ResourceStrings.GetString(431470), FjDzType.投标报价);
			return null;
		}
	}
}
