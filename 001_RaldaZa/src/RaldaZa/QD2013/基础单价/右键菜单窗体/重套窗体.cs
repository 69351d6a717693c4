using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.基础单价.右键菜单窗体
{
    /// <summary>选范围：勾选单位工程或分部，确定后 SelectElements 给出其下全部项目</summary>
    public class 重套窗体 : Form
    {
        protected readonly TreeView tvRange = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
        protected readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };

        public 重套窗体()
        {
            StartPosition = FormStartPosition.CenterParent;
            Width = 420;
            Height = 480;
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnlButtons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            tvRange.AfterCheck += (s, e) =>
            {
                if (e.Action != TreeViewAction.Unknown)
                    SetChecked(e.Node.Nodes, e.Node.Checked);
            };
            Controls.Add(tvRange);
            Controls.Add(pnlButtons);
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        public void Init(IDocumentWorkspace workspace, string caption)
        {
            WorkSpace = workspace;
            Text = caption;
            Init();
        }

        public virtual void Init()
        {
            tvRange.Nodes.Clear();
            Dwgc dw = WorkSpace?.CurrentDwgc;
            if (dw == null) return;
            TreeNode root = new TreeNode(dw.Name) { Tag = dw };
            AddCatalogs(root, dw.Catalogs);
            tvRange.Nodes.Add(root);
            root.Expand();
        }

        static void AddCatalogs(TreeNode parent, IEnumerable<Fxgc> catalogs)
        {
            foreach (Fxgc fx in catalogs)
            {
                TreeNode n = new TreeNode(fx.Name) { Tag = fx };
                AddCatalogs(n, fx.Catalogs);
                parent.Nodes.Add(n);
            }
        }

        static void SetChecked(TreeNodeCollection nodes, bool check)
        {
            foreach (TreeNode n in nodes)
            {
                n.Checked = check;
                SetChecked(n.Nodes, check);
            }
        }

        static IEnumerable<TreeNode> Checked(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Checked)
                    yield return n;
                else
                    foreach (TreeNode c in Checked(n.Nodes))
                        yield return c;
            }
        }

        /// <summary>勾选范围内的全部清单、定额项</summary>
        public List<Element> SelectElements =>
            Checked(tvRange.Nodes).SelectMany(n => ((Element)n.Tag).GetXmItems(XmListType.All, true)).Distinct().Cast<Element>().ToList();
    }
}
