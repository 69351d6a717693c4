/*
 * Writes the 预算造价 (评标用) attachment file for a document workspace, using the 预算造价 attachment type
 * and the file name from AppMessages, but only after 加密锁.CheckMainId() passes.
 */
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.锁;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction {
    /// <summary>
    /// 预算造价(评标用)操作命令。
    /// </summary>
    [Cmd("工程.预算造价(评标用)")]
    sealed class 预算造价评标文件 : ICreateFjFileAction {
        #region 接口方法
        /// <summary>
        /// 创建附件文件执行方法。
        /// </summary>
        /// <param name="documentWorkspace">文档工作空间。</param>
        /// <returns>历史操作器。</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace) {
            // A failed check skips the write. Both paths return null, so the command produces no
            // history memento.
            if (!加密锁.CheckMainId()) {
                return null;
            }
            WriteFjFileByDocumentWorkspace(documentWorkspace, AppMessages.预算造价_评标用_文件名, FjDzType.预算造价);
            return null;
        }
        #endregion
    }
}
