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

        /// <summary>进入编辑状态：单元格可编辑</summary>
        public void EditModeAction()
        {
            OptionsBehavior.Editable = true;
        }
    }
}
