/*
 * Runs the electronic-bid export command. It checks the lock, recalculates the project, lets the
 * user confirm settings in an export dialog, and then writes the bid file. A yes/no prompt decides
 * whether the export runs through RunWithHistory or is called directly.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.锁;
using RaldaZa.QD2013.QDBusiness.电子数据交换导则;
using System;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.App.Tools.万能
{
    /**
     * 重庆工程量清单计价电子招投标系统文件命名方法。
     *　功    能：规范编写的各种文件名样式。
     */
    [RaldaZa.QD2013.Cmd("工程.腾冲市电子标.投标")]
    sealed class 腾冲市电子标投标导出 : ElectronicBidExportAction
    {
        public override RaldaZa.QD2013.IHistoryMemento PerformAction(RaldaZa.QD2013.IDocumentWorkspace workspace)
        {
            // A failed lock check ends the command before any dialog, calculation or export.
            if (!加密锁.CheckMainId())
            {
                return null;
            }
            导出云南导则窗体 fUED = new 导出云南导则窗体();
            // The owner is the open form named "FMain", or null if no such form is open.
            fUED.Owner = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "FMain");
            // The calculation runs before InitData so the dialog is filled from freshly calculated
            // project data.
            workspace.Calcer.CalcProject(false);
            fUED.InitData(workspace.Document, "");
            if (fUED.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }
            // Both branches below share this one export delegate, so the exported content is the
            // same whichever answer is given.
            Func<bool> export = () =>
            {
                ExportBidFile(workspace, "", FjDzType.投标报价, "");
                return true;
            };
            // Answering yes runs the export inside RunWithHistory under the label "投标导则导出".
            // Answering no still exports, only without that wrapper.
            if (SysUtils.CxMsgYes("您确定要导出导则导入文件?", "确认导出", MessageBoxDefaultButton.Button1))
            {
                RunWithHistory(workspace, export, "投标导则导出");
            }
            else
            {
                export();
            }
            // Null is returned on every path, including after a successful export.
            return null;
        }
    }
}
