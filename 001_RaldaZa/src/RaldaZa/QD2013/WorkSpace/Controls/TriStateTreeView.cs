using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Controls
{
    /// <summary>带三态勾选框的树：下级有勾有不勾时上级为半选。勾选框被点（或从外面改了勾）时发出 OnClickCheckBox</summary>
    public class TriStateTreeView : TreeView
    {
        public enum CheckState
        {
            Unchecked,
            Checked,
            Indeterminate
        }

        private readonly Dictionary<TreeNode, CheckState> states = new Dictionary<TreeNode, CheckState>();
        private bool setting;

        public TriStateTreeView()
        {
            CheckBoxes = true;
        }

        public event TreeViewEventHandler OnClickCheckBox;

        public CheckState GetNodeCheckState(TreeNode node)
        {
            return states.TryGetValue(node, out CheckState state) ? state : CheckState.Unchecked;
        }

        /// <summary>设本节点的状态，各级上级随下级重算</summary>
        public void SetNodeCheckState(TreeNode node, CheckState state)
        {
            Set(node, state);
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                var children = parent.Nodes.Cast<TreeNode>().Select(GetNodeCheckState).Distinct().ToList();
                Set(parent, children.Count == 1 ? children[0] : CheckState.Indeterminate);
            }
        }

        private void Set(TreeNode node, CheckState state)
        {
            states[node] = state;
            setting = true;
            try
            {
                node.Checked = state == CheckState.Checked;
            }
            finally
            {
                setting = false;
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (setting)
                return;
            SetNodeCheckState(e.Node, e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
            OnClickCheckBox?.Invoke(this, e);
        }
    }
}
