/*
 * Handles two user actions on this form and its cleanup. Pressing Enter in the search box checks
 * the entered text. If the text is valid and has changed, it adds a service price record through a
 * short-lived XxjMaterialDataDb and refreshes xj1giIWNJc. Right-clicking a tree node attaches the
 * MZNgaSvtCU context menu to it and selects it.
 */
using RaldaZa.UIControl;
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Data;

namespace 信息价维护
{
    public partial class MatPriceServiceFrm : Form
    {
        private void tbxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // A fresh XxjMaterialDataDb is built on each Enter press, and the finally block
            // disposes it, so every early return still releases it.
            E6jgMKUfhu = new XxjMaterialDataDb(StartFileClass.QD2013Connection, F9BgLpNhmQ);
            try
            {
                string[] subString = LiBKLLUZpS.Text.Split('.');

                var input = LiBKLLUZpS.Text;

                if (string.IsNullOrWhiteSpace(input))
                {
                    MessageBox.Show("输入内容不能为空！", "提示");
                    LiBKLLUZpS.Text = oj1gU9RV7Q;
                    LiBKLLUZpS.Focus();
                    return;
                }

                // The text must contain "地区" and split on dots into exactly four non-blank parts:
                // "甲.乙.丙.地区丁" passes, while "甲..丙.地区丁" fails on its blank second part.
                bool valid = input.Contains("地区")
                             && subString.Length == 4
                             && !string.IsNullOrWhiteSpace(subString[0])
                             && !string.IsNullOrWhiteSpace(subString[1])
                             && !string.IsNullOrWhiteSpace(subString[2])
                             && !string.IsNullOrWhiteSpace(subString[3]);

                if (!valid)
                {
                    LiBKLLUZpS.Text = oj1gU9RV7Q;
                    MessageBox.Show("报价开始日期不能为空！", "提示");
                    LiBKLLUZpS.Focus();
                    return;
                }

                // oj1gU9RV7Q holds the last accepted text, so re-entering the same value skips the
                // add and the refresh; rejected input is reverted to it.
                if (oj1gU9RV7Q != LiBKLLUZpS.Text)
                {
                    if (E6jgMKUfhu.XXjMaterialData != null)
                    {
                        E6jgMKUfhu.VXXJMaterialServicePriceAdd(LiBKLLUZpS.Text);
                        MessageBox.Show("添加成功！", "提示", MessageBoxButtons.OK);
                        // It is updated only after an add, so when XXjMaterialData is null the
                        // same text can be submitted again.
                        oj1gU9RV7Q = LiBKLLUZpS.Text;
                    }

                    xj1giIWNJc.RefreshDataSource();
                }
            }
            finally
            {
                E6jgMKUfhu?.Dispose();
            }
        }

        private void tvwMaterial_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode node;
            if (e.Button != MouseButtons.Right)
                return;

            var p = new System.Drawing.Point(e.X, e.Y);

            node = dU8KTLho9E.GetNodeAt(p);
            if (node == null)
                return;

            // The menu is attached at click time, and selecting the node lets the menu's handlers
            // act on the clicked node.
            node.ContextMenuStrip = MZNgaSvtCU;
            dU8KTLho9E.SelectedNode = node;
        }

        protected override void Dispose(bool disposing)
        {
            // With disposing false, only base cleanup runs.
            if (disposing && (FLpgeXT5Eh != null))
            {
                FLpgeXT5Eh.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
