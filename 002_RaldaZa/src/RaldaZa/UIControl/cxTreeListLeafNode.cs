using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    /// <summary>The node that cxTreeList makes unless LeafType names another.</summary>
    public class cxTreeListLeafNode : cxTreeListNode
    {
        public cxTreeListLeafNode(int id, TreeListNodes owner) : base(id, owner)
        {
        }
    }
}
