/*
 * Opens the path given at construction in a new workspace and then applies the application's font
 * size setting when it is not null. PerformAction discards the bool that OpenFileInNewWorkspace
 * returns. It then reads QDCommon.AppSetting.FontSize twice, once for the null check and once for
 * the value it applies.
 */
using RaldaZa.QD2013;
using System.Runtime.CompilerServices;

namespace Workspace.Actions
{
    sealed partial class OpenFileAction : AppWorkspaceAction
    {
        readonly object filePath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OpenFileAction(string path)
        {
            InitializeStatics();
            wiHA1rS3Sa6K7ZNe7Gc2(this);
            // The path is stored last, after the bootstrap and the empty call, and is readonly, so
            // each action opens exactly one path.
            filePath = path;
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void wiHA1rS3Sa6K7ZNe7Gc2(object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InitializeStatics()
        {
            CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace workspace)
        {
            OpenFileInWorkspace(workspace, filePath);

            // The font step runs whether or not the open call reported success, because its result
            // is not checked.
            if (GetFontSize() != null)
            {
                // The setting is read again here, not reused from the check, and ApplyFontSize
                // casts it to string before passing it on.
                ApplyFontSize(workspace, GetFontSize());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool OpenFileInWorkspace(object workspace, object path)
        {
            return ((IAppWorkspace)workspace).OpenFileInNewWorkspace((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static object GetFontSize()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.FontSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ApplyFontSize(object workspace, object fontSize)
        {
            ((IAppWorkspace)workspace).SetFontSize((string)fontSize);
        }
    }
}
