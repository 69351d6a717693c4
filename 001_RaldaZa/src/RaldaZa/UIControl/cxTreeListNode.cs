using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 节点类
    /// </summary>
    public class cxTreeListNode : TreeListNode, IcxTreeListNode
    {
    }
}
