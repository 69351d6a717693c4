/*
 * Shows the 造价系数 adjustment form for the active document workspace. After the dialog closes, it
 * recalculates the project with CalcProject(true) and refreshes the active expansion view. Unlike
 * the 指定造价 command, it runs no calculation before the form opens, and it also gives the form the
 * application workspace.
 */
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.WorkSpace.AppAction {
    /// <summary>
    /// 造价系数调整。
    /// </summary>
    [RaldaZa.QD2013.Cmd("统一调价.造价系数调整")]
    public class 造价系数调整: AppWorkspaceAction {

        #region 接口方法
        /// <summary>执行当前命令。</summary>
        /// <param name="appWorkspace">应用(Application)工作空间。</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace appWorkspace) {
            IDocumentWorkspace documentWorkspace = (IDocumentWorkspace) appWorkspace.ActiveDocumentWorkspace;
            if (documentWorkspace == null) {
                return;
            }
            TytjForZjxsForm v = new TytjForZjxsForm();
            try {
                v.WorkSpace = documentWorkspace;
                v.AppWorkspace = appWorkspace;
                v.FormText = AppMessages.造价系数;
                v.Init();
                v.ShowDialog();
                //刷新
                if (appWorkspace.ActiveDocumentWorkspace != null) {
                    ((IDocumentWorkspace) appWorkspace.ActiveDocumentWorkspace).Calcer.CalcProject(true);
                    // The refresh comes after the recalculation, so the view shows the
                    // recalculated values; both are skipped when no document is active after the
                    // dialog.
                    appWorkspace.ActiveDocumentWorkspace.RefreshActiveExpansionView(false);
                }
            } finally {
                // Disposal runs whether Init, the dialog or the recalculation completes or throws.
                if (v != null) {
                    v.Dispose();
                }
            }
        }
        #endregion

        /// <summary>初始化应用操作命令实例。</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public 造价系数调整() : base() {
        }
    }
}
