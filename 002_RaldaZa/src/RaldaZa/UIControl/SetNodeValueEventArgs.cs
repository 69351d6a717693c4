using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;


namespace RaldaZa.UIControl
{
    /// <summary>
    /// 设置节点单元格值事件参数
    /// </summary> 
    public partial class SetNodeValueEventArgs : CxNodeBaseEventArgs
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="node"></param>
        /// <param name="column"></param>
        public SetNodeValueEventArgs(TreeListNode node, TreeListColumn column)
            : base(node, column)
        {
        }

        /// <summary>
        /// 节点值
        /// </summary>
        public object Val { get; set; }
    }
}
