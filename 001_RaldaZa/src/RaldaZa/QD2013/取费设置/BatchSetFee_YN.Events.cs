/*
 * Event handlers for a batch fee-setting form built around a DevExpress tree list, tlBatchConfigs.
 * Cell drawing reads each node's Tag as an Fxgc or Dwgc and, based on the column's Tag string,
 * passes a property name to DrawCellByProperty. Band headers are painted by hand. Menu handlers
 * copy mementos from other projects, open a configured template file, reinitialise Fxgc catalogs
 * or apply a level setting. The copy and initialise handlers rebuild the tree through
 * LoadTreeData. EditValue wraps ApplyEditValue in BeginUpdate/EndUpdate.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.取费设置
{
    public partial class BatchSetFee_YN : Form
    {
        /// <summary>
        /// Returns early, leaving the default drawing, when the node or column is missing or the
        /// node's Tag is neither an Fxgc nor a Dwgc. Fxgc is tried first.
        /// </summary>
        private void tlBatchConfigs_CustomDrawNodeCell(object sender,
            CustomDrawNodeCellEventArgs e)
        {
            if (e.Node == null)
                return;
            if (e.Column == null)
                return;
            // The column Tag must be a string or null, since this cast throws for any other type.
            // A null Tag matches no case, so no extra colouring is applied.
            var columnType = (string)e.Column.Tag;
            object context = e.Node.Tag as Fxgc;
            if (context == null)
                context = e.Node.Tag as Dwgc;
            if (context == null)
                return;
            // The lambda captures the event args and node context, so each case only supplies the
            // property name.
            Action<String> drawColor = c => DrawCellByProperty(e, context, c);
            switch (columnType)
            {
                case "FieldA":
                    drawColor("PropertyA");
                    break;
                case "FieldB":
                    drawColor("PropertyB");
                    break;
                case "FieldC":
                    drawColor("PropertyC");
                    break;
                case "FieldD":
                    drawColor("PropertyD");
                    break;
                case "FieldE":
                    drawColor("PropertyE");
                    break;
                case "FieldF":
                    drawColor("PropertyF");
                    break;
                case "FieldG":
                    // This case bypasses DrawCellByProperty and colours by displayed text and
                    // FieldName. For example, a column with FieldName "FieldK" showing "ValueA"
                    // gets the amber background 255,230,153. A column with FieldName "FieldN"
                    // needs "ValueB" instead.
                    if (string.Equals(e.CellText, "ValueA") &&
                        (e.Column.FieldName == "FieldA" || e.Column.FieldName == "FieldK" ||
                         e.Column.FieldName == "FieldF"))
                        e.Appearance.BackColor = Color.FromArgb(255, 230, 153);
                    else if (e.Column.FieldName == "FieldN" && string.Equals(e.CellText, "ValueB"))
                        e.Appearance.BackColor = Color.FromArgb(255, 230, 153);
                    break;
                case "FieldH":
                    drawColor("PropertyH");
                    break;
                case "FieldI":
                    drawColor("PropertyI");
                    break;
                case "FieldJ":
                    drawColor("PropertyJ");
                    break;
                case "FieldK":
                    drawColor("PropertyK");
                    break;
                case "FieldL":
                    drawColor("PropertyL");
                    break;
                case "FieldM":
                    drawColor("PropertyM");
                    break;
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 从其他工程复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The workspace is handed over before LoadProjects so the dialog reads projects from
            // the same document workspace. The using block disposes the dialog afterwards.
            var 应用于其他工程窗体 = new 应用于其他工程窗体();
            应用于其他工程窗体.DocumentWorkspace = DocumentWorkspace;
            using (var form = 应用于其他工程窗体)
            {
                form.LoadProjects();
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                // Mementos are appended rather than replacing the list, and the tree is rebuilt to
                // show them. Cancelling the dialog leaves both unchanged.
                Mementoes.AddRange(form.Mementos);
                LoadTreeData();
            }
        }

        private void 同步工程数据ToolStripMenuItem_Click(object sender,
            EventArgs e)
        {
        }

        private int InitialDefaultPageWidth()
        {
            // The result is the sum of the band widths plus the tree level indent plus a 50 pixel
            // margin. For example, bands of 120 and 200 with a level width of 18 give 388.
            return tlBatchConfigs.Bands.Sum(b => b.Width) +
                   tlBatchConfigs.TreeLevelWidth + 50;
        }

        private void tlBatchConfigs_CustomDrawBandHeader(object sender,
            CustomDrawBandHeaderEventArgs e)
        {
            if (e.Band != null)
            {
                var color = e.Band.AppearanceHeader.ForeColor;
                // Only red and black fore colours are kept. Any other colour is drawn as black.
                if (color != Color.Red && color != Color.Black)
                    color = Color.Black;
                // The caption is measured with the band width as the wrap limit and 100 as the
                // maximum height.
                var TextSizeF = e.Graphics.MeasureString(e.Band.Caption, Font,
                    new SizeF(e.Band.Width, 100), centerFormat);

                // A caption taller than both a row and the header bounds is top-aligned so its
                // start stays visible. Otherwise it is centred.
                if (TextSizeF.Height > tlBatchConfigs.RowHeight && TextSizeF.Height > e.Bounds.Height)
                {
                    e.Graphics.DrawString(e.Band.Caption, Font, new SolidBrush(color), e.Bounds, centerTopFormat);
                }
                else
                {
                    e.Graphics.DrawString(e.Band.Caption, Font, new SolidBrush(color), e.Bounds, centerFormat);
                }
            }

            // Handled is set even when Band is null, so default header painting never runs.
            e.Handled = true;
        }

        private void 打开模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var firstPath = QDCommon.AppSetting.ConfigRw.GetValue("Path1");
            var secondPath = QDCommon.AppSetting.ConfigRw.GetValue("Path2");
            var thirdPath = QDCommon.AppSetting.ConfigRw.GetValue("Path3");
            // Paths are tried in the order Path3, Path1, Path2. The first file that exists is
            // opened with its associated program, and a message is shown if none exists.
            if (File.Exists(thirdPath))
            {
                Process.Start(thirdPath);
                return;
            }
            if (File.Exists(firstPath))
            {
                Process.Start(firstPath);
                return;
            }
            if (File.Exists(secondPath))
            {
                Process.Start(secondPath);
                return;
            }
            MessageBox.Show("Message", "Caption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void 初始化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs dsj.rtf.rtn on each Fxgc catalog, then reloads the tree and sets Modified so
            // the change counts as unsaved.
            DocumentWorkspace.Document.ForEachCatalogs<Fxgc>(x => dsj.rtf.rtn(x), true, true);
            LoadTreeData();
            Modified = true;
        }

        private void tlBatchConfigs_QueryCellOptionsValue(object sender,
            QueryCellOptionsValueEventArgs e)
        {
        }

        private void comboBoxEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // PostEditor commits the combo's pending value to the tree before ApplyComboValue
            // reads it.
            tlBatchConfigs.PostEditor();
            ApplyComboValue();
        }

        private void 应用到同类工程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current edit is applied first, even when no level is selected afterwards.
            EditValue();
            // With no level selected there is nothing to apply.
            if (chkListLevels.SelectedIndex < 0)
                return;
            SetDiscardLevel(chkListLevels.SelectedItem.ToString(),
                chkListLevels.GetItemChecked(chkListLevels.SelectedIndex));
        }

        private void EditValue()
        {
            // Repainting is suspended during the edit. The finally block guarantees EndUpdate even
            // if ApplyEditValue throws, which would otherwise leave the tree frozen.
            tlBatchConfigs.BeginUpdate();
            try
            {
                ApplyEditValue();
            }
            finally
            {
                tlBatchConfigs.EndUpdate();
            }
        }


        protected override void Dispose(bool disposing)
        {

            // Components are released only on an explicit Dispose call, not on the finalizer path.
            if ((disposing))
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
