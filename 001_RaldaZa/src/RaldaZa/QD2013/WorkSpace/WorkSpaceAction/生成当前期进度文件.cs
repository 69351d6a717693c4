/*
 * Lets the user pick catalog entries from the active document in a dialog, builds an output
 * document from that choice, and saves it under a name carrying the next period number, using the
 * current document's file extension.
 */
using System.Windows.Forms;
using System.IO;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction
{
    public class 生成当前期进度文件 : DocumentWorkspaceAction
    {
        public 生成当前期进度文件(IAppWorkspace appWorkspace)
        {
            this.appWorkspace = appWorkspace;
        }

        private readonly IAppWorkspace appWorkspace;
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The tree is built from the application's active document, while the save filter
            // below takes its extension from the workspace argument's file.
            CatalogTree catalogTree = new CatalogTree((Document)((IAppWorkspace)appWorkspace).ActiveDocumentWorkspace.Document);
            if (((Form)catalogTree).ShowDialog() != DialogResult.OK)
                return null;
            Document doc = null;


            doc = (Document)(catalogTree.GenerateOutPutDoc());//输出文件
            string subStr = "";
            SaveFileDialog nDialog = new SaveFileDialog();
            // For "x.qd" the extension is "qd", so the filter offers only *.qd files.
            subStr = Path.GetExtension(workspace.Document.FileName).TrimStart('.');
            nDialog.Filter = string.Format("{0}类型文件(*.{1})|*.{2}", (subStr + "文件"), subStr, subStr);
            // With CurPeriodNo 3, the suggested name ends in period 4.
            nDialog.FileName = doc.Element.Name + string.Format("当明期进度{0}报表", QDCommon.AppSetting.CurPeriodNo + 1);
            nDialog.AddExtension = true;
            nDialog.DefaultExt = subStr;

            if (nDialog.ShowDialog() == DialogResult.OK)
            {
                doc.SaveToFile(nDialog.FileName, QObjSaveOption.SaveContent | QObjSaveOption.CreateNewRowVersion);
            }
            // Null is returned on every path, so no undo history entry is recorded.
            return null;
        }
    }
}
