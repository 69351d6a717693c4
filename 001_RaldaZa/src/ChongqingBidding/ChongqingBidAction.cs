/*
 * Hands the workspace and the file name 重庆投标.txt to the inherited ExportChongqingGuideline when
 * the 工程.重庆投标 command runs.
 */
using System.Runtime.CompilerServices;
using RaldaZa.QD2013;
namespace ChongqingBidding
{
	[Cmd("工程.重庆投标", new object[0])]
	internal sealed class ChongqingBidAction : CqztbActionBase
	{
		public override IHistoryMemento PerformAction(IDocumentWorkspace a)
		{
			ExportChongqingGuideline(a, "重庆投标.txt");
			// Null means this action hands back no history memento.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChongqingBidAction()
		{
			RunInitialization();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunInitialization()
		{
			CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
		}
	}
}
