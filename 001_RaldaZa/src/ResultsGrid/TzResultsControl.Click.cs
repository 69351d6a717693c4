using System.Windows.Forms;

namespace ResultsGrid
{
    partial class TzResultsControl
    {
        /// <summary>
        /// 点名称链接：整组（显示全部）或单条特征交给回调
        /// </summary>
        private void pwN1YFNCP7w(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1 || resultsCallback == null)
                return;
            object tag = resultsGrid.Rows[e.RowIndex].Cells[1].Tag;
            if (tag is TzGroup group)
                resultsCallback(group, true);
            else if (tag is FindItem item)
                resultsCallback(new[] { item }, false);
        }
    }
}
