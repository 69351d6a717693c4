using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    public partial class cxTreeList
    {
        public class JHZTreeListNodeTag
        {
            public object Element { get; set; }
        }

        //节点所绑元素；无 Tag 的节点为 null
        public JHZTreeListNodeTag GetTag(TreeListNode node)
        {
            return node.Tag == null ? null : node.Tag as JHZTreeListNodeTag ?? new JHZTreeListNodeTag { Element = node.Tag };
        }
    }
}
