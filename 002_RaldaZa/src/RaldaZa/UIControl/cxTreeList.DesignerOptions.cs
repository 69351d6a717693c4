using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    // Options the forms' designer files set on the tree list.
    public partial class cxTreeList
    {
        // 允许删除、插入节点
        public bool AllowDeleteNode { get; set; } = true;

        public bool AllowInsertNode { get; set; } = true;

        // 载入数据后展开全部节点
        public bool DataAutoExpand { get; set; }

        // 允许复制、剪切节点；数据变化时刷新
        public bool CopyEnabled { get; set; }

        public bool CutEnabled { get; set; }

        public bool DataRefreshEnabled { get; set; }

        // 在 parent 下加一个带 data 的节点并使其成为当前节点
        public TreeListNode SetFocusedNode(TreeListNode parent, object data)
        {
            TreeListNode node = this.AppendObject(parent, data);
            FocusedNode = node;
            return node;
        }
    }
}
