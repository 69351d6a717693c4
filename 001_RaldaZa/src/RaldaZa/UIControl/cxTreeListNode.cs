using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 节点类
    /// </summary>
    public partial class cxTreeListNode : TreeListNode, IcxTreeListNode
    {
    }
}
