/*
 * Makes the same eZgA7shZdKr call with FjDzType.投标报价 as the 重庆招标工程量清单 command, differing only in
 * the message-table string passed.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness;

namespace ChongqingGuidelineCommands
{
	[RaldaZa.QD2013.Cmd("工程.重庆全国导则")]
	internal sealed class ChongqingGuidelineCommand : CommandBase
	{
		public override global::RaldaZa.QD2013.IHistoryMemento PerformAction(global::RaldaZa.QD2013.IDocumentWorkspace a)
		{
			eZgA7shZdKr(a, MessageTable.v3D8OsjXb79(409926), FjDzType.投标报价);
			return null;
		}
	}
}
