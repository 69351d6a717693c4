using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    public partial class cxTreeList
    {
        public bool AllowCopyNode { get; set; }

        //勾选节点时一并勾选其子节点
        public bool CheckChildNodes { get; set; }

        public bool DefaultExpandAll { get; set; }

        public bool DisplayFocusFrame { get; set; }

        //重新绑定前清空
        public void Initialize()
        {
            ClearNodes();
        }

        //勾选全部节点
        public void CheckAllNodes()
        {
            foreach (TreeListNode node in Nodes)
                node.CheckAll();
        }
    }
}
