/*
 * Runs a catalog command whose whole action is a call to the inherited HfNDR124Sjb with arguments
 * 2 and true. It then returns null instead of a history memento, after the constructor has run the
 * AppBootstrap routine.
 */
using System.Runtime.CompilerServices;
using CalcInitializer;
using RaldaZa.QD2013;

namespace CatalogExpandCommands
{
    [Cmd("目录.展开单位工程")]
    class ExpandUnitProjectCommand : BaseCommand
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void RunStaticInitializer() {
			AppBootstrap.lvuaXG6zTnu3n();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExpandUnitProjectCommand(CommandContext a) : base(a)
        {
            RunStaticInitializer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {
            HfNDR124Sjb(2, true);
            return null;
        }
    }
}
