/*
 * Tells whether a locate item refers to the grid row that holds the current cell, by comparing the
 * row index from GetRowIndexOf with that cell's row.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Excel;
using RaldaZa.QD2013.Excel.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    public partial class ImportZyclExcelForm : Form
    {
        /// <summary>
        /// 判断定位项是否对应当前选中行
        /// </summary>
        private bool IsCurrentRow(ImportZyclExcelForm.LocateItem item)
        {
            // The result is true only when GetRowIndexOf returns an index in the same row
            // numbering as dataGridView1.
            return GetRowIndexOf(item) == this.dataGridView1.CurrentCell.RowIndex;
        }
    }
}
