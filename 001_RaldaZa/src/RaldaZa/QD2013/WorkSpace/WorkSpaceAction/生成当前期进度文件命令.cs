/*
 * Application-level command that runs a new 生成当前期进度文件 action on the active document workspace and
 * passes it the application workspace. With no active document it does nothing.
 */
namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction {
    /// <summary>
    /// 生成当前期(存储)文件。
    /// </summary>
    [Cmd("工程.生成当前期进度文件")]
    sealed class 生成当前期进度文件命令: AppWorkspaceAction {
        #region 接口方法
        /// <summary>执行当前命令。</summary>
        /// <param name="appWorkspace">应用(Application)工作空间。</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace appWorkspace) {
            IDocumentWorkspace documentWorkspace = (IDocumentWorkspace) appWorkspace.ActiveDocumentWorkspace;
            if (documentWorkspace != null) {
                // Each invocation builds its own action instance.
                documentWorkspace.PerformAction(new 生成当前期进度文件(appWorkspace));
            }
        }
        #endregion
    }
}
