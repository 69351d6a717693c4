using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.UIControl
{
    public partial class cxTreeList
    {
        /// <summary>
        /// 列的 Tag 取其字段名：按 Tag 取值、写值的列表（主要材料价格表的关联材料列表）由此找到各列的字段
        /// </summary>
        public void InitColumns()
        {
            foreach (TreeListColumn column in Columns)
                column.Tag = column.FieldName;
        }

        /// <summary>在带区下加一列（字段、分类、标题、固定、格式、精度、可见、宽度）</summary>
        public TreeListColumn AddBandColumn(TreeListBand band, string fieldName, string category, string caption, bool frozen, string format, int precision, bool visible, int width)
        {
            TreeListColumn column = this.AddColumn(band, caption, category, fieldName, frozen, "默认", precision, visible, width);
            column.Format.FormatString = format;
            return column;
        }

        // Options the material pickers' designers set.
        public bool AllowDrag { get; set; }
        public bool DeleteEnabled { get; set; }
        public bool DisplayCheckBox { get; set; }
        public int HeaderHeight { get; set; }
    }
}
