using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 获取节点单元格值事件参数
    /// </summary>
    public partial class GetNodeValueEventArgs : CxNodeBaseEventArgs
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="node"></param>
        /// <param name="column"></param>
        public GetNodeValueEventArgs(TreeListNode node, TreeListColumn column)
            : base(node, column)
        {
        }

        /// <summary>
        /// 当前单元格状态
        /// </summary>
        public TreeCellState CellState { get; set; }

        /// <summary>
        /// 节点值
        /// </summary>
        public object Val { get; set; }
    }
}
