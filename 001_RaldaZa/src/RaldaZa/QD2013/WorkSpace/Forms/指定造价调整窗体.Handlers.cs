/*
 * Event handlers for a dialog that spreads a target cost over a tree of cost items. They set
 * control visibility by mode, run the adjustment or a preview, open related dialogs, and push a
 * typed target total down the tree. The tree work happens in tbText_click and Deconstruction. Each
 * tree node's Tag holds an AdjustPriceCatalog, and each child's target is scaled from its
 * parent's. Adjustment runs on a background thread behind a modal wait form, and that thread
 * starts only once the form is shown.
 */
using System;
using System.Windows.Forms;
using D = DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using VELMENEX.Framework.UIBase;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 指定造价调整窗体 : Form
    {
        void lock_材料_Click(object sender, EventArgs e)
        {
            using (var form = new UnifiedPricing.LockingMaterialsForm(WorkSpace, true))
            {
                form.ShowDialog();
            }
        }

        void radio_CheckedChanged(object sender, EventArgs e)
        {
            // When radioButton1 is selected, chk_fromInput is hidden but forced on, and checkBox5
            // is reset to unchecked. In the other mode chk_fromInput is shown unchecked, and
            // checkBoxes 5 and 6 are disabled but stay visible.
            if (radioButton1.Checked)
            {
                chk_fanwei.Visible = true;
                chk_fromInput.Visible = false;
                chk_fromInput.Checked = true;
                checkBox1.Visible = false;
                chk_exFeeRateRange.Visible = false;
                checkBox6.Visible = true;
                checkBox5.Visible = true;
                checkBox6.Enabled = true;
                checkBox5.Enabled = true;
                checkBox5.Checked = false;

                return;
            }
            chk_fanwei.Visible = true;
            chk_fromInput.Visible = true;
            chk_fromInput.Checked = false;
            checkBox1.Visible = true;
            chk_exFeeRateRange.Visible = false;
            checkBox6.Enabled = false;
            checkBox5.Enabled = false;
        }

        void cbjd_click(object sender, EventArgs e)
        {
            Document doc = this.WorkSpace.Document;
            if (doc == null)
            {
                return;
            }

            using (UpdateForm update = new UpdateForm())
            {
                if (update.ShowDialog() == DialogResult.OK)
                {
                    // If no update is requested, the adjustment runs at once. If one is requested,
                    // it runs only when CheckUpdate returns true. Either way an OK from UpdateForm
                    // closes this dialog with OK.
                    if (!update.IsUpdate)
                    {
                        AdjustFix(doc, false);
                    }
                    else if (adjustPrice.CheckUpdate(this.WorkSpace))
                    {
                        AdjustFix(doc, false);
                    }

                    DialogResult = DialogResult.OK;
                }
            }
        }

        void preview_click(object sender, EventArgs e)
        {
            Document doc = this.WorkSpace.Document;
            if (doc != null)
            {
                AdjustFix(doc, true);
            }
        }

        void AdjustFix(Document doc, bool preview)
        {
            using (var waitForm = new WaitForm2(this, "正在执行操作", "正在下载定额"))
            {
                // The thread is background so it cannot keep the process alive once the UI closes.
                System.Threading.Thread th = new System.Threading.Thread(() => AdjustWork(preview, waitForm));
                th.IsBackground = true;
                th.Name = "指定造价调整";

                var configButton = new ButtonEx();
                configButton.Size = new System.Drawing.Size(75, 23);
                configButton.Text = "配置(&C)";
                // The extra button gets the live thread and wait form, so ConfigureWork can act on
                // the running job.
                configButton.Click += (sender2, e2) => ConfigureWork(th, waitForm);
                configButton.Location = new System.Drawing.Point(302, 15);

                waitForm.Controls.Add(configButton);
                configButton.BringToFront();

                // Starting on Shown rather than before ShowDialog makes sure the wait form is on
                // screen before work begins, because ShowDialog blocks until the form closes.
                waitForm.Shown += (sender2, e2) => th.Start();

                waitForm.ShowDialog();
            }
        }

        void OK_Click(object sender, EventArgs e)
        {
            // The recalculation runs only when NotValue() is true. The dialog result is Cancel in
            // both cases.
            if (NotValue())
            {
                this.WorkSpace.EndEdit();
                this.WorkSpace.Calcer.Calc(CalcType.Project, false);
            }

            this.DialogResult = DialogResult.Cancel;
        }

        void checkUpdate_Click(object sender, EventArgs e)
        {
            adjustPrice.CheckUpdate(this.WorkSpace);
        }

        void detail_Click(object sender, EventArgs e)
        {
            adjustPrice.ShowAdjustDetail(this.WorkSpace.Document);
        }

        void tbText_click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(txt_target.Text, out value))
            {
                return;
            }

            double summary = this.WorkSpace.Document.JE;
            // A target above the document total is rejected. Differences within 0.00001 are let
            // through so rounding noise does not reject an equal value. For example, with a total
            // of 1000, 1200 is refused and 800 is accepted.
            if (summary < value && Math.Abs(summary - value) > 0.00001)
            {
                MessageBox.Show("输入的造价金额无效", "造价调整值无效");
                return;
            }

            // The handler is detached while the text is rewritten, because setting Text raises
            // TextChanged and would call this method again.
            txt_target.TextChanged -= tbText_click;
            txt_target.Text = string.Format(Format, txt_target.Text);
            txt_target.TextChanged += tbText_click;

            value = Math.Round(value, Digits);

            // Only the first top-level node whose catalog is the Document is used, and the method
            // returns after it.
            foreach (D.TreeListNode item in treeList2.Nodes)
            {
                AdjustPriceCatalog cat = item.Tag as AdjustPriceCatalog;
                if (cat == null)
                {
                    continue;
                }
                if (!(cat.catalog is Document))
                {
                    continue;
                }

                if (!cat.TzSelect)
                {
                    MessageBox.Show("当前节点不能调整造价", "造价调整值无效");
                    return;
                }

                cat.TargetPrice = value;
                treeList2.RefreshNode(item);
                Deconstruction(item);
                return;
            }
        }

        void Deconstruction(D.TreeListNode node)
        {
            AdjustPriceCatalog cat = node.Tag as AdjustPriceCatalog;
            if (cat == null)
            {
                return;
            }

            foreach (D.TreeListNode item in node.Nodes)
            {
                AdjustPriceCatalog cht = item.Tag as AdjustPriceCatalog;
                if (cht == null)
                {
                    continue;
                }

                // Each child keeps its share of the parent's original price. For example, with a
                // parent at 1000 before and 800 as the target, a child at 250 gets 250/1000×800 =
                // 200. A parent whose original price is zero gives every child 0, which avoids
                // dividing by zero.
                double total = cat.BeforePrice;
                if (total.Equals(0d))
                {
                    cht.TargetPrice = 0d;
                }
                else
                {
                    cht.TargetPrice = Math.Round(cht.BeforePrice / cat.BeforePrice * cat.TargetPrice, Digits);
                }

                treeList2.RefreshNode(item);
                // The recursion carries the scaled targets down through every level of the
                // subtree.
                Deconstruction(item);
            }
        }
    }
}
