/*
 * Defines the workspace action tagged with the Cmd attribute shown. Its PerformAction does nothing
 * but call Close on the given workspace, and the class itself contains no separate save step.
 * Construction runs the shared bootstrap call and then the empty NsxFUQS3grB1NXA0xEw9.
 */
using RaldaZa.QD2013;
using System.Runtime.CompilerServices;

namespace Workspace.SaveExit
{
    [Cmd("工程.保存退出")]
    sealed partial class SaveAndExitAction : AppWorkspaceAction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace workspace)
        {
            // The workspace is cast to IAppWorkspace inside CloseWorkspace, so a null argument
            // throws there.
            CloseWorkspace(workspace);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SaveAndExitAction()
        {
            InitializeStatics();
            NsxFUQS3grB1NXA0xEw9(this);
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void NsxFUQS3grB1NXA0xEw9(object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CloseWorkspace(object workspace)
        {
            ((IAppWorkspace)workspace).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InitializeStatics()
        {
            CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
        }
    }
}
