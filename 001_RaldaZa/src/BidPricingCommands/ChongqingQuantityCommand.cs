/*
 * Runs eZgA7shZdKr on the workspace with a message-table string and FjDzType.投标报价, then returns
 * null as its history memento.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness;

namespace BidPricingCommands
{
	[Cmd("工程.重庆招标工程量清单")]
	internal sealed class ChongqingQuantityCommand : CommandBase
	{
		public override global::RaldaZa.QD2013.IHistoryMemento PerformAction(global::RaldaZa.QD2013.IDocumentWorkspace a)
		{
			eZgA7shZdKr(a, MessageTable.v3D8OsjXb79(409894), FjDzType.投标报价);
			return null;
		}
	}
}
