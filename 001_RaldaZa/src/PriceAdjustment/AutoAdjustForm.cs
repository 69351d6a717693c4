using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace PriceAdjustment
{
    /// <summary>
    /// 工程自动调价：按改写后的费用计算式重算工程，列出工程造价与控制价
    /// </summary>
    public class AutoAdjustForm : Form
    {
        private readonly IDocumentWorkspace workspace;

        // 是否锁定安全文明施工费（命令问过用户）
        public bool isLockAqwmsgf;

        private readonly Label lblTotal = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly Label lblKzj = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };

        public AutoAdjustForm(IDocumentWorkspace workspace)
        {
            this.workspace = workspace;
            Text = "工程自动调价";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 120);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(buttons);
            Controls.Add(lblKzj);
            Controls.Add(lblTotal);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += btnOk_Click;
            Load += (s, e) => ShowTotals();
        }

        // 工程造价（各项目合价）与控制价（各项目控制价合价）
        public double Total { get; private set; }

        public double KzjTotal { get; private set; }

        private void ShowTotals()
        {
            double total = 0d, kzj = 0d;
            var root = workspace.Document as GcCatalog;
            if (root != null)
                root.ForEachXmItems(xm =>
                {
                    if (xm.Parent != null)
                        return;
                    total += xm.HJ;
                    kzj += xm.KZJ.HJ;
                }, true, true);
            Total = total;
            KzjTotal = kzj;
            lblTotal.Text = "工程造价：" + total;
            lblKzj.Text = "控制价：" + kzj;
        }

        // 确定：按调整后的计算式重算工程
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (workspace.Calcer != null)
                workspace.Calcer.CalcProject(true);
            ShowTotals();
        }
    }
}
