/*
 * Writes the cost summary from the active catalog's fee tables, obtained through ZjHz(), to a file
 * the user picks in a save dialog, then shows a success message. Every path returns null, so the
 * export never adds an undo entry.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_导出")]
    public class 造价汇总_导出 : FeeViewAction<IBaseFeeFormExpansion>
    {
        // 构造函数
        public 造价汇总_导出(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm) { }

        // 执行动作
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            SaveFileDialog sfd;
            string fileName;

            CheckView();

            sfd = new SaveFileDialog();
            sfd.Filter = QDStrings.FilterFy;
            // Cancelling the dialog ends the action before the catalog is read, so no file is
            // written.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fileName = sfd.FileName;
            }
            else
            {
                return null;
            }

            object rootTag = FyView.OperatingTreeList.FocusedNode != null ? FyView.OperatingTreeList.FocusedNode.RootNode.Tag : null;

            // By this point the user has chosen a file, yet a catalog without fee tables or
            // without a summary returns silently, with no message and no file.
            if (((GcCatalog)workspace.ActiveCatalog).FyTables == null) // 当前目录没有费用表
            {
                return null;
            }

            if (((GcCatalog)workspace.ActiveCatalog).FyTables.ZjHz() == null)
            {
                //无取费程序的目录不导出
                return null;
            }

            ((GcCatalog)workspace.ActiveCatalog).FyTables.ZjHz().SaveToFile(fileName);
            System.Windows.Forms.MessageBox.Show(QDStrings.ExportSucceeded, QDStrings.PromptSucceeded, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return null; //没有任何历史记录可存
        }
    }
}
