/*
 * Event handlers and helpers for the conversion dialog. The adjustment tree picks a cell editor
 * per column, mostly for leaf rows bound to an XmItem. The OK button walks the tree nodes twice
 * with one shared OkPasses object: a counting pass decides whether the saving pass runs, and the
 * saving pass fills a fresh GenAndSetMementoMonitor. The material popup lists materials for the
 * type picked in treeView1, and the selected grid row supplies the code written back to the edited
 * cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm : Form
    {
        #region 换算回调函数
        /// <summary>
        /// Runs for each cell shown. Leaving RepositoryItem null keeps the column's default editor.
        /// Most branches also require a leaf node bound to an XmItem, so parent rows get no editor
        /// here.
        /// </summary>
        private void tlAdjustItems_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Brackets the whole handler because one branch reloads this lookup editor's list, and
            // the list should refresh once at the end.
            repositoryItemLookUpEdit1.BeginUpdate();
            string metaName = e.Column.FieldName;
            if (metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(365202))
            {
                if (e.Node.Nodes.Count <= 0 && e.Node.DataAs<XmItem>() != null)
                    e.RepositoryItem = KU8Z7bgDPn0;
            }
            else if (metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(262108))
            {
                if (e.Node.Nodes.Count <= 0 && e.Node.DataAs<XmItem>() != null)
                    e.RepositoryItem = ChXZ7SxPa9N == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254358) ? oJ0Z76rIb35 : null;
            }
            else if (metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(370004))
            {
                if (e.Node.Nodes.Count <= 0)
                {
                    // Leaf rows in this column get the shared editor without an XmItem check, and
                    // its list is refreshed from sjHsMaterials each time the cell is edited.
                    e.RepositoryItem = repositoryItemLookUpEdit1;
                    xy8Z8oq72jl(sjHsMaterials);
                }
            }
            else if (metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(262066))
            {
                // The editor is offered only when fVFZ8lS8kj6 accepts the item's Code. Otherwise
                // RepositoryItem is reset to null.
                if (e.Node.Nodes.Count <= 0 && e.Node.DataAs<XmItem>() != null)
                    e.RepositoryItem = fVFZ8lS8kj6(e.Node.DataAs<XmItem>().Code) ? oJ0Z76rIb35 : null;
            }
            else if (metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(262086))
            {
                if (e.Node.Nodes.Count <= 0 && e.Node.DataAs<XmItem>() != null)
                    e.RepositoryItem = juNZ8Dkg0M4(e.Node.DataAs<XmItem>().Code) ? oJ0Z76rIb35 : null;
            }
            else if (metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(365268)
                || metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(365186))
            {
                if (e.Node.Nodes.Count <= 0 && e.Node.DataAs<XmItem>() != null)
                    e.RepositoryItem = oJ0Z76rIb35;
            }
            else if (metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(365248))
            {
                // An exact Category match is required here, while the next branch only needs
                // Category to contain the text.
                if (e.Node.Nodes.Count <= 0 && e.Node.DataAs<XmItem>() != null)
                    e.RepositoryItem = e.Node.DataAs<XmItem>().Category == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254410) ? oJ0Z76rIb35 : null;
            }
            else if (metaName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(365232))
            {
                if (e.Node.Nodes.Count <= 0 && e.Node.DataAs<XmItem>() != null)
                    e.RepositoryItem = e.Node.DataAs<XmItem>().Category.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166826)) ? oJ0Z76rIb35 : null;
            }
            repositoryItemLookUpEdit1.EndUpdate();
        }
        #endregion 换算回调函数
        /// <summary>
        /// 还原前面保存数据
        /// </summary>
        public GenAndSetMementoMonitor Mementoes
        {
            get { return mementoMonitor; }
            set { mementoMonitor = value; }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            var state = new OkPasses();
            state.owner = this;
            state.i = 0;
            try
            {
                // In the first pass, CountConvertedRow raises state.i for the nodes it counts. An
                // exception is shown in a message box but does not stop the method, so the count
                // reached so far still goes to the check below.
                tlAdjustItems.ForEachNode(state.CountConvertedRow, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // With zero counted rows the dialog stays open, and the existing Mementoes are neither
            // replaced nor saved.
            if (state.i == 0)
            {
                MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(370020));
                return;
            }
            // A new monitor replaces any earlier one before the saving pass, so after OK a caller
            // reading Mementoes sees only this run.
            Mementoes = new GenAndSetMementoMonitor();
            tlAdjustItems.ForEachNode(state.SaveOnce, true);
            // Setting DialogResult closes a modal dialog and returns OK to the caller of
            // ShowDialog.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void btnExpandAll_Click(object sender, System.EventArgs e)
        {
            tlAdjustItems.ExpandAll();
        }
        private void popupMaterial_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {

            // With no selected row, e.Value is left as it is, so the editor keeps its previous
            // value.
            if (!(dataGridView1.SelectedRows.Count > 0)) return;
            SjHsMaterial hz = dataGridView1.SelectedRows[0].DataBoundItem as SjHsMaterial;
            if (hz == null) return;
            e.Value = hz.Code;
            // The name is taken from the same row as the code, so both stay in step.
            selectedMaterialName = hz.Name;
        }
        /// <summary>
        /// Returns false and leaves result untouched when text is empty or does not match.
        /// Otherwise it builds result from three named groups and left-pads the second and third
        /// with zeros to four characters. For example, a captured 7 becomes 0007, while 12345 stays
        /// as it is because PadLeft never truncates.
        /// </summary>
        private bool TryFormatMaterialCode(string text, ref string result)
        {
            if (string.IsNullOrEmpty(text)) return false;
            Regex numRule = new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(240892));
            if (!numRule.IsMatch(text)) return false;
            var o = numRule.Match(text);
            string mat = o.Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(240966)].ToString();
            string baoche = o.Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180968)].ToString();
            string guanli = o.Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(54096)].ToString();
            result = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(27298), mat, baoche.PadLeft(4, '0'), guanli.PadLeft(4, '0'));
            return true;
        }

        private void tvMaterialType_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            TreeNode tn = treeView1.SelectedNode;
            if (tn == null) return;
            if (tn.Tag == null) return;
            // The node's Tag is the key passed to the data provider. Nodes without a Tag load
            // nothing.
            List<SjHsMaterial> list = p86Z8zDRZdI.DataProvider.GetSjHsMaterialList(tn.Tag.ToString()).ToList();
            list.Sort(比较换算材料);
            // OrderBy is a stable sort, so rows with equal DisplayOrder keep the order set by
            // 比较换算材料 just above.
            var ordered = list.OrderBy<SjHsMaterial, int>(MaterialOrder.SortKeys.DisplayOrder);

            // Clearing DataSource first makes the grid rebind fully instead of keeping state from
            // the previous list.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = ordered.ToList();
            dataGridView1.Refresh();
        }
        private void dgvMaterial_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The header cell is narrowed by 4 pixels so the right-aligned number is not drawn
            // against the edge. Numbering starts at 1, so RowIndex 0 shows 1.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView1.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView1.RowHeadersDefaultCellStyle.Font, rectangle, dataGridView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
        private void dgvMaterial_DoubleClick(object sender, System.EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;

            // The popup can only be closed through the editor that owns it. Closing it raises
            // popupMaterial_QueryResultValue, which writes the selected code back.
            if (V7JZ7J4bOUd.OwnerEdit == null) return;
            V7JZ7J4bOUd.OwnerEdit.ClosePopup();

            tlAdjustItems.ExpandAll();
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
