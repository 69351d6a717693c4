/*
 * Carries a DevExpress TreeList node and column as event data, and lets a handler read the node's
 * Tag as a given reference type, getting null when there is no node, no Tag or a Tag of another
 * type.
 */
using System;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 节点基础事件参数
    /// </summary>
    public class CxNodeBaseEventArgs : EventArgs
    {
        /// <summary>
        /// 列
        /// </summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; private set; }

        /// <summary>
        /// 节点
        /// </summary>
        public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get; private set; }


        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="node"></param>
        /// <param name="column"></param>
        public CxNodeBaseEventArgs(DevExpress.XtraTreeList.Nodes.TreeListNode node, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            Column = column;
            Node = node;
        }

        /// <summary>
        /// Node的Tag强制类型转换
        /// </summary>
        /// <typeparam name="TDest"></typeparam>
        /// <returns></returns>
        public TDest NodeTagAs<TDest>() where TDest : class
        {
            // A null node or a null Tag ends here; default(TDest) is null because TDest must be a
            // class.
            if (Node == null
||                 Node.Tag == null)
                return default(TDest);

            // The as cast gives null instead of throwing on a mismatch, so a string Tag read as
            // List<int> returns null.
            return Node.Tag as TDest;
        }
    }
}
