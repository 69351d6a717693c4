/*
 * Hands the workspace and the file name 重庆全国导则.txt to the inherited ExportChongqingGuideline when
 * the 工程.重庆全国导则 command runs.
 */
using System.Runtime.CompilerServices;
using RaldaZa.QD2013;
namespace ChongqingGuidelines
{
	[Cmd("工程.重庆全国导则", new object[0])]
	internal sealed class ChongqingGuidelineAction : CqztbActionBase
	{
		public override IHistoryMemento PerformAction(IDocumentWorkspace a)
		{
			ExportChongqingGuideline(a, "重庆全国导则.txt");
			// Null means this action hands back no history memento after the export.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChongqingGuidelineAction()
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
