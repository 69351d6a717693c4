using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    /// <summary>树节点的小工具</summary>
    public static class HelpTool
    {
        /// <summary>勾选（或取消）一个节点时，其下数据为 T 的各级子节点随之勾选（或取消）</summary>
        public static void NodeChecked<T>(TreeListNode node, bool check) where T : class
        {
            foreach (TreeListNode child in node.Nodes)
            {
                if (child.Tag is T)
                    child.Checked = check;
                NodeChecked<T>(child, check);
            }
        }
    }
}
