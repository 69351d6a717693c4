/*
 * Provides event handling for a form: it owner-draws the names of LocateItem entries in listBox1,
 * reports grid data errors in the status bar instead of throwing, and fills in blank name cells
 * through sheetHelper. Designer components are released on disposal.
 */
using System;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    public partial class ImportZyclExcelForm : Form
    {
        void cboSheets_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index is raised when there is no item to draw, so nothing is painted.
            if (e.Index < 0) return;
            if (e.Index > listBox1.Items.Count) return;

            var item = listBox1.Items[e.Index] as LocateItem;
            e.DrawBackground();
            // The background is drawn before this check, so a non-LocateItem entry is cleared but
            // shows no text.
            if (item == null) return;

            e.Graphics.DrawString(item.Name, listBox1.Font, System.Drawing.Brushes.Black, e.Bounds);
        }

        void dgvHeaderInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Suppresses the grid's default error handling and shows the full exception text in
            // the status bar instead.
            e.ThrowException = false;
            this.toolStripStatusLabel1.Text = e.Exception.ToString();
        }

        void btnOpenExcel_Click(object sender, EventArgs e)
        {
        }

        void SetHeaderColumns()
        {
            // The text written into blank names depends on whether ZyclMode still holds its
            // default value. Both branches otherwise do the same work.
            if (this.ZyclMode == default(RaldaZa.QD2013.Model.ZyclMode))
            {
                for (int i = 0; i < sheetHelper.RowCount; i++)
                {
                    // The cell is read twice so that ToString is never called on null. A null,
                    // empty or whitespace value counts as blank.
                    string name = sheetHelper.GetValue(i, 1) == null ? null : sheetHelper.GetValue(i, 1).ToString();

                    if (string.IsNullOrWhiteSpace(name))
                    {
                        sheetHelper.SetValue(i, 1, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434));
                        // Column 0 is set to true only for rows whose name was just filled in.
                        sheetHelper.SetValue(i, 0, true);
                    }
                }
                return;
            }

            for (int j = 0; j < sheetHelper.RowCount; j++)
            {
                string strName = sheetHelper.GetValue(j, 1) == null ? null : sheetHelper.GetValue(j, 1).ToString();

                if (string.IsNullOrWhiteSpace(strName))
                {
                    sheetHelper.SetValue(j, 1, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(477972));
                    sheetHelper.SetValue(j, 0, true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose, not from the
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
