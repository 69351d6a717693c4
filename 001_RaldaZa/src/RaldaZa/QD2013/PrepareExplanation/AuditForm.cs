/*
 * Handles the toolbar and option events of the preparation-explanation window, whose rich-text
 * editor rtbDoc shows the explanation held in GcAudit. Loading an RTF file passes it to GcAudit
 * and then redraws through RefreshView, while saving writes the editor's current content straight
 * to disk. The two info buttons make sure the project has been calculated before opening their
 * pickers. The two mode handlers switch GcAudit.BzMode between template-driven and directly edited
 * text, and both skip their work while refreshDepth is above zero.
 */
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Model.History;
using RaldaZa.QD2013.编制说明;

namespace RaldaZa.QD2013.PrepareExplanation
{
    /// <summary>
    /// 编制说明主窗体
    /// </summary>
    public partial class AuditForm : BaseDocumentExpansionView
    {
        private void openFile_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog.Filter = "RTF文件(*.rtf)|*.rtf";
                openFileDialog.InitialDirectory = Application.StartupPath;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The view is refreshed even when there is no GcAudit to load into.
                    if (GcAudit != null)
                    {
                        GcAudit.LoadTemplete(openFileDialog.FileName);
                    }
                    RefreshView();
                }
            }
        }

        private void saveAs_Click(object sender, EventArgs e)
        {
            using (var saveFileDialog = new System.Windows.Forms.SaveFileDialog())
            {
                saveFileDialog.Title = "另存为";
                // The suggested file name is GcAudit.Name, or blank when there is no GcAudit.
                saveFileDialog.FileName = GcAudit != null ? GcAudit.Name : string.Empty;
                saveFileDialog.Filter = "RTF文件(*.rtf)|*.rtf";
                saveFileDialog.InitialDirectory = Application.StartupPath;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Saves what the editor currently shows, not GcAudit.Data.
                    rtbDoc.SaveDocument(saveFileDialog.FileName, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
                }
            }
        }

        private void cmbValue_Click(object sender, EventArgs e)
        {
            // Calculates first so the dialog shows current figures.
            if (!this.Document.Calced)
            {
                this.Workspace.Calcer.CalcProject(false);
            }

            // The editor's read-only flag is passed on, and OnGkXmSelected receives the chosen
            // item.
            GkInfoFrm.ShowGcgkInfo(this.rtbDoc.ReadOnly, this.Workspace, this, OnGkXmSelected);
        }

        private void calcInfo_Click(object sender, EventArgs e)
        {
            if (!this.Document.Calced)
            {
                this.Workspace.Calcer.CalcProject(false);
            }

            // Each chosen item is inserted through InsertInfoItem.
            FormCalcInfo.ShowCalcInfo(this.rtbDoc.ReadOnly, this.Document.CalcedInfo, this,
                ci => { InsertInfoItem(ci); });

        }

        private void fxcUseTemplete_CheckedChanged(object sender, EventArgs e)
        {
            if (refreshDepth > 0)
            {
                return;
            }
            // Only a switch away from direct editing is handled here.
            if (GcAudit.BzMode != BzsmMode.DirctEdit)
            {
                return;
            }
            if (!string.IsNullOrEmpty(GcAudit.Data))
            {
                // Asks for confirmation only when there is typed text to lose, and cancelling
                // leaves the mode unchanged.
                if (XtraMessageBox.Show(this, "该操作将清除您单独录入的编制说明，请确认！", "询问", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
            }
            GcAudit.BzMode = BzsmMode.UseTemplete;
            GcAudit.Data = "";
            fxcShowData.Checked = true;
            RefreshView();
        }

        private void fxcDirctEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (refreshDepth > 0) return;
            // Unlike the template switch, this keeps GcAudit.Data and asks nothing.
            GcAudit.BzMode = BzsmMode.DirctEdit;
            RefreshView();
        }

        protected override void Dispose(bool disposing)
        {
            // componentContainer is checked for null before disposal, and the base class is
            // disposed afterwards in every case.
            if (disposing && componentContainer != null)
            {
                componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
