/*
 * Runs ExportTenderListWithRations on the workspace with a message-table string and
 * FjDzType.招标清单含定额, then returns null as its history memento.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness;

namespace BidListCommands
{
	[RaldaZa.QD2013.Cmd("工程.招标清单(含定额)(公布用)")]
	internal sealed class TenderListCommand : CommandBase
	{
		public override global::RaldaZa.QD2013.IHistoryMemento PerformAction(global::RaldaZa.QD2013.IDocumentWorkspace a)
		{
			ExportTenderListWithRations(a, MessageTable.v3D8OsjXb79(131266), FjDzType.招标清单含定额);
			return null;
		}
	}
}
