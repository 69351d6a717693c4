using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QdViewShare.用户补充数据导航
{
    /// <summary>补充定额：录入编号、名称、单位、单价，确定后得到一条定额项目</summary>
    public class AddCustomRationDataForm : Form
    {
        private readonly TextBox txtBh = new TextBox();
        private readonly TextBox txtMc = new TextBox();
        private readonly TextBox txtDw = new TextBox();
        private readonly TextBox txtDj = new TextBox();

        public IDocumentWorkspace Workspace { get; set; }

        public XmItem XmItem { get; private set; }

        public AddCustomRationDataForm()
        {
            Text = "补充定额";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, 170);
            string[] captions = { "编号", "名称", "单位", "单价" };
            TextBox[] boxes = { txtBh, txtMc, txtDw, txtDj };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                boxes[i].SetBounds(70, 12 + i * 30, 215, 22);
                Controls.Add(boxes[i]);
            }
            var ok = new Button { Text = "确定", Location = new Point(129, 135) };
            var cancel = new Button { Text = "取消", Location = new Point(210, 135), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        //text 为初始编号
        public void Init(string text)
        {
            txtBh.Text = text ?? string.Empty;
            XmItem = null;
        }

        private void Confirm()
        {
            double dj = 0d;
            if (string.IsNullOrWhiteSpace(txtBh.Text) || (txtDj.Text.Trim() != "" && !double.TryParse(txtDj.Text, out dj)))
            {
                MessageBox.Show(this, "请填写编号，单价须为数字。", Text);
                return;
            }
            XmItem = new XmItem { XmType = XmElementType.Dex, BH = txtBh.Text.Trim(), YBH = txtBh.Text.Trim(), MC = txtMc.Text.Trim(), DW = txtDw.Text.Trim(), DJ = dj };
            DialogResult = DialogResult.OK;
        }
    }
}
