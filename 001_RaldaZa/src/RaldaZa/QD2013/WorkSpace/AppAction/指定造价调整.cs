/*
 * Runs the 指定造价 adjustment dialog on the active document workspace and brackets it with project
 * calculations. CalcProject(false) runs before the form is initialised. After the form closes,
 * CalcProject(true) runs and the active expansion view is refreshed. With no active document the
 * command does nothing.
 */
namespace RaldaZa.QD2013.WorkSpace.AppAction {
    /// <summary>
    /// 统一调价-指定造价调整操作命令。
    /// </summary>
    [Cmd("统一调价.指定造价调整")]
    public class 指定造价调整: AppWorkspaceAction {

        #region 接口方法
        /// <summary>执行当前命令。</summary>
        /// <param name="appWorkspace">应用(Application)工作空间。</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace appWorkspace) {
            IDocumentWorkspace documentWorkspace = (IDocumentWorkspace) appWorkspace.ActiveDocumentWorkspace;
            if (documentWorkspace == null) {
                return;
            }
            RaldaZa.QD2013.WorkSpace.Forms.指定造价调整窗体 v = new RaldaZa.QD2013.WorkSpace.Forms.指定造价调整窗体();
            try {
                //先计算
                documentWorkspace.Calcer.CalcProject(false);
                v.WorkSpace = documentWorkspace;
                v.FormText = AppMessages.指定造价;
                v.Init();
                v.ShowDialog();
                // The active workspace is read again here instead of reusing the local. If no
                // document is active once the dialog closes, recalculation and refresh are
                // skipped.
                if (appWorkspace.ActiveDocumentWorkspace != null) {
                    //最后重新计算
                    ((IDocumentWorkspace) appWorkspace.ActiveDocumentWorkspace).Calcer.CalcProject(true);
                    //刷新
                    appWorkspace.ActiveDocumentWorkspace.RefreshActiveExpansionView(false);
                }
            } finally {
                // The form is disposed even when the calculation, Init or the dialog throws.
                if (v != null) {
                    v.Dispose();
                }
            }
        }
        /// <summary>初始化应用操作命令实例。</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public 指定造价调整() : base() {
        }
        #endregion

    }

    
}
