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
    }
}
