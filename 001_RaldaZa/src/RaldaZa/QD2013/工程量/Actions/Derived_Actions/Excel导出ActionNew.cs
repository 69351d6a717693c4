/*
 * Asks for a target .xls file with a save dialog, exports the operating tree list to that file,
 * and shows the file name in a message box. Null is returned on every path, so no history memento
 * is recorded.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
	/// <summary>
	///   Excel导出，将当前节点下的工部件视图内容导出到Excel文件中（这是功能导出入口）
	/// </summary>
	[Cmd("工程量.Excel导出")]
	public class Excel导出ActionNew 
        : NewFbfxViewAction
    {
        public Excel导出ActionNew(BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        /// <summary>
        /// 执行操作，返回历史记录备忘录
        /// </summary>
        /// <param name="workspace">指定的工作空间</param>
        /// <returns>执行过程的历史记录备忘录，如果不能记录操作，则返回null</returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The using block disposes the dialog on both the cancel path and the export path.
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = @"Excel(*.xls)|*.xls";
                saveFileDialog.FileName = @"Excel导出";
                // Only a Cancel result stops the export; any other dialog result goes on with the
                // chosen file name.
                if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return null; // "保存文件名"对话框执行结果为【取消】，则返回
                }

                string fileName = saveFileDialog.FileName;

                this.OperatingTreeList.ExportToXls(fileName);
                SysUtils.ShowCxMsg(@"导出" + fileName, @"系统提示"); // 导出成功
                return null;
            }
        }
	}
}
