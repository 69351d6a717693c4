/*
 * Registers the command that creates a new 验工 project: it runs a close action on the active
 * document workspace, then asks the user for a new document through 新建验工窗体, and finally opens that
 * document in a new workspace. An aborted close or an unconfirmed dialog ends the command without
 * opening anything.
 */
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.Model;
using DocumentCloseAction;

namespace RaldaZa.QD2013.WorkSpace.AppAction {
    /// <summary>
    /// 新建计量工程操作命令接口。
    /// </summary>
    [Cmd("工程.新建验工工程")]
    public class NewYanGongDocumentAction : AppWorkspaceAction {
        #region 接口方法
        /// <summary>执行当前命令。</summary>
        /// <param name="appWorkspace">应用(Application)工作空间。</param>
        /// <remarks>
        /// 先对当前激活的文档工作空间执行前置操作，若该操作被取消则不新建；
        /// 否则由用户选择文档后调用
        /// <c>IAppWorkspace.OpenYanGongInNewWorkspace()</c>方法
        /// 新建验工。
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace appWorkspace) {
            CloseDocumentAction closeAction = new CloseDocumentAction((IDocumentWorkspace) appWorkspace.ActiveDocumentWorkspace);
            appWorkspace.PerformAction(closeAction);
            if (closeAction.Aborted) {
                return;
            }
            Document doc = null;
            // doc is only used when GetNewDoument returns true; a false result ends the command
            // before doc is read.
            if (!新建验工窗体.GetNewDoument(appWorkspace.MainForm, out doc)) {
                return;
            }
            appWorkspace.OpenYanGongInNewWorkspace(doc, true);
        }
        /// <summary>初始化应用操作命令实例。</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NewYanGongDocumentAction() : base() {
        }
        #endregion
    }
}
