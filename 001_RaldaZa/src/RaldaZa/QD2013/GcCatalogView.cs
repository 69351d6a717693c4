using System.Collections;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 文档工作空间左边的工程目录树：选中节点即切换当前目录；目录命令以它为构造参数
    /// </summary>
    public class GcCatalogView : UserControl, CatalogViewHost, CatalogContext, CommandContext
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private int moving;

        public GcCatalogView()
        {
            Controls.Add(tree);
            tree.AfterSelect += (s, e) =>
            {
                if (moving == 0 && Workspace != null)
                    Workspace.ActiveCatalog = e.Node.Tag as GcCatalog;
            };
        }

        public IDocumentWorkspace Workspace { get; set; }

        public TreeView TreeView { get { return tree; } }

        #region 各命令中树的别名
        public TreeView CatalogTree { get { return tree; } }
        public TreeView trvGcCatalog { get { return tree; } }
        public TreeView Get { get { return tree; } }
        public TreeView f88DyFs4o7x { get { return tree; } }
        public TreeView LECDBwsI4nQ { get { return tree; } }
        public TreeView BXHWmahS7vY { get { return tree; } }
        public TreeView rrwZofa2F1Q { get { return tree; } }
        #endregion

        /// <summary>按文档重建整棵树；focusActive 时重新选中工作空间的当前目录（没有时选根）</summary>
        public void RefreshData(Document doc, bool focusActive)
        {
            GcCatalog active = Workspace == null ? null : Workspace.ActiveCatalog;
            tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear();
                if (doc != null)
                {
                    TreeNode root = new TreeNode(doc.Name) { Tag = doc };
                    tree.Nodes.Add(root);
                    RefreshTreeNode(root);
                    root.Expand();
                }
            }
            finally
            {
                tree.EndUpdate();
            }
            if (focusActive && tree.Nodes.Count > 0)
                tree.SelectedNode = GetTreeNode(active) ?? tree.Nodes[0];
        }

        public void tEcWb1yNoJY(Document doc, bool focusActive)
        {
            RefreshData(doc, focusActive);
        }

        /// <summary>按节点所挂的目录重设文字并重建其下的子目录节点</summary>
        public void RefreshTreeNode(TreeNode node)
        {
            GcCatalog catalog = node.Tag as GcCatalog;
            if (catalog == null)
                return;
            node.Text = catalog.Name;
            node.Nodes.Clear();
            IEnumerable children = catalog.GetCatalogs();
            if (children == null)
                return;
            foreach (GcCatalog child in children.OfType<GcCatalog>())
            {
                TreeNode sub = new TreeNode(child.Name) { Tag = child };
                node.Nodes.Add(sub);
                RefreshTreeNode(sub);
            }
        }

        public void SetGCValue(TreeNode node)
        {
            RefreshTreeNode(node);
        }

        public TreeNode GetTreeNode(Element element)
        {
            return element == null ? null : Find(tree.Nodes, element);
        }

        private static TreeNode Find(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode n in nodes)
            {
                TreeNode found = n.Tag == tag ? n : Find(n.Nodes, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        public void Select(TreeNode node)
        {
            tree.SelectedNode = node;
        }

        /// <summary>移动节点期间选中变化不切换当前目录</summary>
        public void BeginMove()
        {
            moving++;
        }

        public void EndMove()
        {
            moving--;
        }

        public void VLlD9hWQjZL()
        {
            BeginMove();
        }

        public void o39D9zyM7Nv()
        {
            EndMove();
        }

        public void DOCWbEtpPCn()
        {
            BeginMove();
        }

        public void zMwWbrJ9jYQ()
        {
            EndMove();
        }

        /// <summary>展开时打开第 level 级及以上的节点（同 CatalogTreeAction.ExpandTreeToLevel）；收缩时收起第 level 级及以下、打开其上的节点</summary>
        public void SetExpandState(int level, bool expand)
        {
            tree.BeginUpdate();
            try
            {
                SetExpandState(tree.Nodes, level, expand);
            }
            finally
            {
                tree.EndUpdate();
            }
        }

        private static void SetExpandState(TreeNodeCollection nodes, int level, bool expand)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Level < level || expand && node.Level == level)
                    node.Expand();
                else if (!expand)
                    node.Collapse();
                else
                    continue;
                SetExpandState(node.Nodes, level, expand);
            }
        }
    }
}
