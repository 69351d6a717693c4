using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.UIControl
{
    // Members the fee pages (总承包服务费) call on their tree.
    public partial class cxTreeList
    {
        private TreeListColumn shenPiTypeColumn;

        /// <summary>审核类型列（项目的审核状态 Type），用到时加入，默认不显示</summary>
        public TreeListColumn ShenPiTypeColumn
        {
            get
            {
                if (shenPiTypeColumn == null)
                    shenPiTypeColumn = AddColumn(null, "审核类型", "", "Type", false, "默认", -1, false, 80);
                return shenPiTypeColumn;
            }
        }

        // Options the day-work page's designer sets (计日工窗体): the page handles Enter itself (its KeyDown
        // moves to the next cell) and draws its own indicator text, so the tree only keeps them.
        /// <summary>末行后自动追加新行</summary>
        public bool AllowAutoAppend { get; set; }

        /// <summary>回车换到下一单元格</summary>
        public bool ChangeCellOnEnter { get; set; }

        /// <summary>行头显示行号</summary>
        public bool DisplayRowNumber { get; set; }

        /// <summary>方向键在单元格间移动</summary>
        public bool KeyNavigate { get; set; }

        /// <summary>进入编辑状态：单元格可编辑</summary>
        public void EditModeAction()
        {
            OptionsBehavior.Editable = true;
        }
    }
}
