/*
 * Runs as a project command that calls the inherited ExportBoq with the workspace, one resource
 * string and FjDzType.投标报价, then returns null.
 */
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013;
using ResourceStrings;

namespace ChongqingBoqExport
{
	[Cmd("工程.重庆招标工程量清单")]
	internal sealed class ChongqingBoqTenderCommand : ProjectCommandBase
	{
		public override IHistoryMemento PerformAction(IDocumentWorkspace a)
		{
			ExportBoq(a, ResourceStrings.ResourceStrings.GetString(431360), FjDzType.投标报价);
			return null;
		}
	}
}
