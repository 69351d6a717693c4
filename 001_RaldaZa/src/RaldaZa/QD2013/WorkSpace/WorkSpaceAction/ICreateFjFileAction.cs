using System.IO;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction {
    /// <summary>附件文件命令：按电子标类型把当前工程写成给定文件名的附件文件。</summary>
    abstract class ICreateFjFileAction : ProjectCommandBase {
        protected void WriteFjFileByDocumentWorkspace(IDocumentWorkspace documentWorkspace, string fileName, FjDzType type) {
            Export(documentWorkspace, Path.GetFileNameWithoutExtension(fileName), type, fileName);
        }
    }
}
