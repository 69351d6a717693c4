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

        // Options the material pickers' designers set.
        public bool AllowDrag { get; set; }
        public bool DeleteEnabled { get; set; }
        public bool DisplayCheckBox { get; set; }
        public bool DisplayRowNumber { get; set; }
        public int HeaderHeight { get; set; }
    }
}
