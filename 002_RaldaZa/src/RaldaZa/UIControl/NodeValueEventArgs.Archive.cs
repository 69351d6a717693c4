namespace RaldaZa.UIControl
{
    public partial class SetNodeValueEventArgs
    {
        public DevExpress.XtraTreeList.Nodes.TreeListNode TreeListNode => Node;
    }
}
