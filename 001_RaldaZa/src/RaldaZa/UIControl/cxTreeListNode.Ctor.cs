using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    public partial class cxTreeListNode
    {
        public cxTreeListNode()
        {
        }

        public cxTreeListNode(int id, TreeListNodes owner) : base(id, owner)
        {
        }
    }
}
