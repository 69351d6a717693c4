using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    /// <summary>
    /// 关联替换时设定关联材料的单价（written from its caller, which reads 单价 after OK）
    /// </summary>
    public class GlSetForm : Form
    {
        private readonly NumericUpDown price;

        public double 单价 => (double)price.Value;

        public GlSetForm()
        {
            Text = "设置关联单价";
            StartPosition = FormStartPosition.CenterParent;
            price = new NumericUpDown { Dock = DockStyle.Top, DecimalPlaces = 2, Maximum = decimal.MaxValue };
            var ok = new Button { Text = "确定", Dock = DockStyle.Right, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(buttons);
            Controls.Add(price);
            AcceptButton = ok;
            CancelButton = cancel;
            Height = 120;
        }
    }
}
