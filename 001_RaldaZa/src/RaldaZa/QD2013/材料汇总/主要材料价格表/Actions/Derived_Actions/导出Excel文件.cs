/*
 * Exports the view's operating tree list to an .xls file chosen in a save dialog, then reopens
 * that file with NPOI and hides one row of its first sheet. The view's caption picks both the
 * suggested file name and which row is hidden. The export has to finish before the rewrite,
 * because the rewrite reads the file the export just wrote. PerformAction returns null on every
 * path.
 */
using System.IO;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Actions.Derived_Actions
{
    /// <summary>
    /// 导出Excel文件---主要材料表
    /// </summary>
    [Cmd("主要材料表.导出Excel文件")]
    public class 导出Excel文件: ZyclPriceViewAction
    {
        public 导出Excel文件(BaseClExpansionForm form) : base(form)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var fileDialog = new SaveFileDialog())
            {
                //设置缺省文件类型
                fileDialog.DefaultExt = "xls";
                //设置文件类型过滤    
                fileDialog.Filter = $"{"Excel文件"}(*.xls)|*.xls";

                var cxTreeList = (cxTreeList)View.OperatingTreeList;
                // An empty tree list returns before any dialog is shown, so nothing is written.
                if (cxTreeList.Nodes.Count == 0)
                {
                    return null;
                }

                ZyclMode zyclMode;
                // Any caption other than this exact text falls to the 暂估价 branch.
                if (View.Text == "承包人主要材料表")
                {
                    fileDialog.FileName = @"承包人主要材料表-导入示例.xls";
                    zyclMode = ZyclMode.承包人主要材料表;
                }
                else
                {
                    fileDialog.FileName = @"暂估价主要材料表-导入示例.xls";
                    zyclMode = ZyclMode.暂估价主要材料表;
                }


                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    var fileName = fileDialog.FileName;

                    cxTreeList.ExportToXls(fileName);

                    ImportExcel(fileName,zyclMode);
                    SysUtils.ShowCxMsg("成功导出Excel文件！！！", "提示");
                }
                else
                {
                    ImportExcel(fileDialog.FileName, zyclMode); 
                }
            }

            return null;
        }

        private void ImportExcel(string wjm,ZyclMode zyclMode)
        {
            IWorkbook workbook = null;
            // A path with no file on disk leaves the method without doing anything.
            if (File.Exists(wjm))
            {
                using (FileStream fileStream = new FileStream(wjm, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The workbook is read fully into memory and the read stream is closed before
                    // the same path is overwritten below.
                    workbook = WorkbookFactory.Create(fileStream);
                }

                ISheet sheet = workbook.GetSheetAt(0);

                if (zyclMode==ZyclMode.承包人主要材料表)
                {
                    // A height of 0 hides the row. Row index 2 is the third sheet row, and index 1
                    // is the second.
                    sheet.GetRow(2).Height = 0;
                }
                else
                {
                    sheet.GetRow(1).Height = 0;
                }

                // File.Create truncates the exported file, so the whole workbook, with its hidden
                // row, replaces it.
                FileStream stream = File.Create(wjm);
                workbook.Write(stream);
                stream.Flush();
                stream.Close();
            }
        }
    }
}
