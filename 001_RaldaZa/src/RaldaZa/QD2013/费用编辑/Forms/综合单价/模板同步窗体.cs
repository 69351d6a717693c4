using System.Windows.Forms;
using HS = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O;

namespace RaldaZa.QD2013.费用编辑.Forms.综合单价
{
    /// <summary>模板同步：选同步到的范围</summary>
    public class 模板同步窗体 : Form
    {
        private readonly ListBox lst = new ListBox { Dock = DockStyle.Fill };

        public 模板同步窗体()
        {
            Text = "模板同步";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 160);
            foreach (int n in new[] { 528588, 528600, 528612 })
                lst.Items.Add(HS.YOOnZ6LLN90(n));
            lst.SelectedIndex = 0;
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(lst);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public object AppliedScope => lst.SelectedItem;
    }
}
