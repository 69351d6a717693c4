using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 键值单元格下拉选项列参数
    /// </summary> 
    public class QueryCellOptionsValueEventArgs : CxNodeBaseEventArgs
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="node"></param>
        /// <param name="column"></param>
        /// <param name="cellEditor"></param>
        public QueryCellOptionsValueEventArgs(TreeListNode node, TreeListColumn column, RepositoryItemComboBox cellEditor)
            : base(node, column)
        {
            // The combo box editor is handed to handlers so they can fill its drop-down items for
            // this node and column before the cell is edited.
            CellEditor = cellEditor;
        }

        /// <summary>
        /// 单元格编辑器
        /// </summary>
        public RepositoryItemComboBox CellEditor { get; private set; }
    }
}
