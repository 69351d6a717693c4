/*
 * Application-level command that forwards to the document level. It runs a new 调整价格指数 action on
 * the active document workspace and does nothing when no document workspace is active.
 */
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction {
    /// <summary>
    /// 调整价格指数工作空间操作命令。
    /// </summary>
    [Cmd("工程.价格指数")]
    sealed class 价格指数命令: AppWorkspaceAction {
        #region 接口方法
        /// <summary>执行当前命令。</summary>
        /// <param name="appWorkspace">应用(Application)工作空间。</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace appWorkspace) {
            IDocumentWorkspace documentWorkspace = (IDocumentWorkspace) appWorkspace.ActiveDocumentWorkspace;
            if (documentWorkspace != null) {
                // A new action instance is created on every invocation.
                documentWorkspace.PerformAction(new RaldaZa.QD2013.WorkSpace.WorkSpaceAction.调整价格指数());
            }
        }
        #endregion
    }
}
