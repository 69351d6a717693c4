using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase.Extension
{
    public static class TreeViewExtensions
    {
        // Drops every node with the objects its tags hold.
        public static void ClearNodeAndTags(this TreeView tv)
        {
            ClearTags(tv.Nodes);
            tv.Nodes.Clear();
        }

        private static void ClearTags(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                node.Tag = null;
                ClearTags(node.Nodes);
            }
        }
    }
}
