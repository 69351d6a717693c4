using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>批量设置当前期的比例（%）：送审或审定</summary>
    public class YgBlFrm : Form
    {
        private readonly TextBox txtBl = new TextBox { Width = 120 };

        public YgBlFrm(int periodNo, bool isSb)
        {
            PeriodNo = periodNo;
            IsSb = isSb;
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { txtBl, btnOk, btnCancel });
            Controls.Add(panel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(300, 45);
        }

        public int PeriodNo { get; }

        public bool IsSb { get; }

        public string GetBl()
        {
            return txtBl.Text;
        }
    }
}
