/*
 * Calls the inherited ExportTenderList with the workspace, one resource string and FjDzType.招标清单,
 * then returns null instead of a history memento.
 */
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013;
using ResourceStrings;

namespace TenderListExport
{
	[Cmd("工程.招标清单(公布用)")]
	internal sealed class TenderListCommand : ProjectCommandBase
	{
		public override IHistoryMemento PerformAction(IDocumentWorkspace a)
		{
			ExportTenderList(a, ResourceStrings.ResourceStrings.GetString(131254), FjDzType.招标清单);
			return null;
		}
	}
}
