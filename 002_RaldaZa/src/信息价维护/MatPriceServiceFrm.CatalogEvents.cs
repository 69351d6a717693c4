/*
 * Event handlers for a catalog tree control and its price-name text box. Adding an entry opens a
 * dialog seeded with the selected node's MaterialClass ids and the texts of two controls, then
 * calls djFsbk1kcv after OK. Moving up or down swaps the stored pid values of two sibling entries
 * through XxjMaterialDataDb, then moves the node in the tree to match. Leaving the text box checks
 * its dotted text and, if it changed, passes it to ReplacePrice. Moves and leave events each put a
 * new XxjMaterialDataDb into the shared field E6jgMKUfhu, and oj1gU9RV7Q holds the last accepted
 * text, which invalid input falls back to.
 */
using RaldaZa.QD2013.Data;
using System;
using System.Linq;
using System.Windows.Forms;
namespace 信息价维护
{
    public partial class MatPriceServiceFrm : global::System.Windows.Forms.Form
    {
        private void AddCatalog_Click(object sender, EventArgs e)
        {
            TreeNode treeNode = (TreeNode)this.dU8KTLho9E.SelectedNode;
            // With no selection there is nothing to add under, so the dialog never opens.
            if (treeNode == null)
            {
                return;
            }
            MaterialClass materialClass = treeNode.Tag as MaterialClass;
            // A node whose Tag is not a MaterialClass gives null from the cast, so both ids fall
            // back to 0.
            int id = ((materialClass != null) ? Convert.ToInt32(materialClass.ID) : 0);
            int subId = ((materialClass != null) ? Convert.ToInt32(materialClass.SubId) : 0);
            信息价维护.OtherFrm.AddMulu addMulu = new 信息价维护.OtherFrm.AddMulu(subId, id, "材料信息价");
            try
            {
                addMulu.FRI3OBXN4P(this.N0ug0q7uBf.Text);
                addMulu.Nb0W7ZXQxj(this.BYrgYmrFEa.Text);
                // Only the last dot-separated segment of LastDate is passed, so "x.y.12" gives
                // "12".
                if (this.BYrgYmrFEa.SelectedItem != null && !string.IsNullOrEmpty((this.BYrgYmrFEa.SelectedItem as InfoPrice).LastDate))
                {
                    addMulu.wcuwfxX9LX((this.BYrgYmrFEa.SelectedItem as InfoPrice).LastDate.Split(new char[]
                    {
                        '.'
                    }).LastOrDefault<string>());
                }
                // Only an OK result shows the message and calls djFsbk1kcv; any other result just
                // falls through to disposal.
                if (addMulu.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("已保存成功，继续保存新目录？", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    this.djFsbk1kcv();
                }
            }
            finally
            {
                // The finally block disposes the dialog even if ShowDialog or the seeding calls
                // throw.
                if (addMulu != null)
                {
                    addMulu.Dispose();
                }
            }
        }

        private void MoveUp_Click(object sender, EventArgs e)
        {
            TreeNode currentNode = (TreeNode)this.dU8KTLho9E.SelectedNode;
            if (currentNode == null)
            {
                return;
            }
            // The first sibling has no PrevNode, so moving up at the top does nothing.
            TreeNode previousNode = (TreeNode)this.dU8KTLho9E.SelectedNode.PrevNode;
            if (previousNode == null)
            {
                return;
            }
            this.E6jgMKUfhu = new XxjMaterialDataDb(this.DeTsBlfyZg(), this.F9BgLpNhmQ);
            int currentPid = this.E6jgMKUfhu.GetPid_SubId(Convert.ToInt32((currentNode.Tag as MaterialClass).SubId));
            int previousPid = this.E6jgMKUfhu.GetPid_SubId(Convert.ToInt32((previousNode.Tag as MaterialClass).SubId));
            if (string.IsNullOrEmpty(currentPid.ToString()) || string.IsNullOrEmpty(previousPid.ToString()))
            {
                return;
            }
            // The two SubIds exchange stored pids: if current has 5 and previous has 4, current
            // gets 4 and previous gets 5.
            this.E6jgMKUfhu.SetPid_SubId(previousPid, Convert.ToInt32((currentNode.Tag as MaterialClass).SubId));
            this.E6jgMKUfhu.SetPid_SubId(currentPid, Convert.ToInt32((previousNode.Tag as MaterialClass).SubId));
            TreeNodeCollection nodes;
            // A node with no parent is a root, so its siblings are the tree's own Nodes
            // collection.
            if (this.dU8KTLho9E.SelectedNode.Parent != null)
            {
                nodes = this.dU8KTLho9E.SelectedNode.Parent.Nodes;
            }
            else
            {
                nodes = this.dU8KTLho9E.Nodes;
            }
            // The node is cloned before Remove detaches it, and the clone is inserted in its
            // place.
            TreeNode movedNode = this.dU8KTLho9E.SelectedNode.Clone() as TreeNode;
            this.dU8KTLho9E.SelectedNode.Remove();
            // Removing the current node leaves the earlier previous index unchanged: current at 3
            // and previous at 2 means inserting at 2 pushes previous to 3.
            nodes.Insert(previousNode.Index, movedNode);
            // Reselecting the moved clone lets repeated clicks keep moving the same entry.
            this.dU8KTLho9E.SelectedNode = movedNode;
        }

        private void MoveDown_Click(object sender, EventArgs e)
        {
            TreeNode currentNode = (TreeNode)this.dU8KTLho9E.SelectedNode;
            if (currentNode == null)
            {
                return;
            }
            TreeNode nextNode = (TreeNode)this.dU8KTLho9E.SelectedNode.NextNode;
            // The last sibling has no NextNode, so moving down at the bottom does nothing.
            if (nextNode == null)
            {
                return;
            }
            this.E6jgMKUfhu = new XxjMaterialDataDb(this.DeTsBlfyZg(), this.F9BgLpNhmQ);
            int currentPid = this.E6jgMKUfhu.GetPid_SubId(Convert.ToInt32((currentNode.Tag as MaterialClass).SubId));
            int nextPid = this.E6jgMKUfhu.GetPid_SubId(Convert.ToInt32((nextNode.Tag as MaterialClass).SubId));
            if (string.IsNullOrEmpty(currentPid.ToString()) || string.IsNullOrEmpty(nextPid.ToString()))
            {
                return;
            }
            this.E6jgMKUfhu.SetPid_SubId(nextPid, Convert.ToInt32((currentNode.Tag as MaterialClass).SubId));
            this.E6jgMKUfhu.SetPid_SubId(currentPid, Convert.ToInt32((nextNode.Tag as MaterialClass).SubId));
            TreeNodeCollection nodes;
            if (this.dU8KTLho9E.SelectedNode.Parent != null)
            {
                nodes = this.dU8KTLho9E.SelectedNode.Parent.Nodes;
            }
            else
            {
                nodes = this.dU8KTLho9E.Nodes;
            }
            TreeNode movedNode = this.dU8KTLho9E.SelectedNode.Clone() as TreeNode;
            this.dU8KTLho9E.SelectedNode.Remove();
            // Removal shifts next down by one: current at 3 and next at 4 means next becomes 3,
            // and inserting at 3 + 1 = 4 puts the moved node after it.
            nodes.Insert(nextNode.Index + 1, movedNode);
            this.dU8KTLho9E.SelectedNode = movedNode;
        }

        private void SelectInfoPrice_Click(object sender, EventArgs e)
        {
            信息价维护.OtherFrm.Selectxxj selectxxj = new 信息价维护.OtherFrm.Selectxxj();
            try
            {
                // The selection dialog is seeded the same way as the add dialog in
                // AddCatalog_Click.
                selectxxj.m9F4B1Xlm1(this.N0ug0q7uBf.Text);
                selectxxj.wNWAPhXpqd(this.BYrgYmrFEa.Text);
                if (this.BYrgYmrFEa.SelectedItem != null && !string.IsNullOrEmpty((this.BYrgYmrFEa.SelectedItem as InfoPrice).LastDate))
                {
                    selectxxj.x08DhlX1mA((this.BYrgYmrFEa.SelectedItem as InfoPrice).LastDate.Split(new char[]
                    {
                        '.'
                    }).LastOrDefault<string>());
                }
                if (selectxxj.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("删除送审文件目录的时候未选择文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    this.djFsbk1kcv();
                }
            }
            finally
            {
                if (selectxxj != null)
                {
                    selectxxj.Dispose();
                }
            }
        }

        private void PriceNameTextBox_Leave(object sender, EventArgs e)
        {
            // The local and the field refer to one instance, and the finally block disposes it on
            // every exit, including the early returns.
            XxjMaterialDataDb materialDataDb = this.E6jgMKUfhu = new XxjMaterialDataDb(this.DeTsBlfyZg(), this.F9BgLpNhmQ);
            try
            {
                // Splitting empty text gives one empty element, but the empty check below returns
                // before parts is indexed.
                string[] parts = this.LiBKLLUZpS.Text.Split(new char[]
                {
                    '.'
                });
                // Empty input is rejected, and the text falls back to oj1gU9RV7Q.
                if (string.IsNullOrEmpty(this.LiBKLLUZpS.Text))
                {
                    MessageBox.Show("输入的信息价格式错误！", "提示");
                    this.LiBKLLUZpS.Focus();
                    this.LiBKLLUZpS.Text = this.oj1gU9RV7Q;
                    return;
                }
                // The text must contain a full-width colon and split on '.' into exactly four
                // non-empty segments: "A：B.C.D.E" passes, and "A：B.C..E" fails on the empty third
                // segment.
                if (!this.LiBKLLUZpS.Text.Contains("：")
                    || this.LiBKLLUZpS.Text.Split(new char[] { '.' }).Length != 4
                    || string.IsNullOrEmpty(parts[0])
                    || string.IsNullOrEmpty(parts[1])
                    || string.IsNullOrEmpty(parts[2])
                    || string.IsNullOrEmpty(parts[3]))
                {
                    this.LiBKLLUZpS.Text = this.oj1gU9RV7Q;
                    MessageBox.Show("输入的内容格式有误，应为“省份.城市.材料类型.信息价月份.信息价期数”格式", "提示");
                    this.LiBKLLUZpS.Focus();
                    return;
                }
                // ReplacePrice runs only when the text differs from the last accepted value and
                // XXjMaterialData is not null. Saving the text into oj1gU9RV7Q afterwards stops a
                // later leave without edits from calling it again.
                if (this.oj1gU9RV7Q != this.LiBKLLUZpS.Text && this.E6jgMKUfhu.XXjMaterialData != null)
                {
                    this.E6jgMKUfhu.ReplacePrice(this.LiBKLLUZpS.Text);
                    MessageBox.Show("信息价期数格式不正确！", "提示", MessageBoxButtons.OK);
                    this.oj1gU9RV7Q = this.LiBKLLUZpS.Text;
                }
            }
            finally
            {
                if (materialDataDb != null)
                {
                    materialDataDb.Dispose();
                }
            }
        }
    }
}
