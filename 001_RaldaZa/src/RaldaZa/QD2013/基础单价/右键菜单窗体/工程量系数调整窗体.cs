using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.基础单价.右键菜单窗体
{
    /// <summary>
    /// 工程量系数调整：对清单界面选中的项目，在工程量表达式后附加一个系数表达式（如 *1.1），
    /// 或把工程量直接设为给定的值；可连同子项一起调整
    /// </summary>
    public class 工程量系数调整窗体 : Form
    {
        private readonly RadioButton rbXs = new RadioButton { Text = "系数", Checked = true, AutoSize = true };
        private readonly RadioButton rbSl = new RadioButton { Text = "工程量", AutoSize = true };
        private readonly TextBox txtExpression = new TextBox { Width = 160 };
        private readonly NumericUpDown numSl = new NumericUpDown { Width = 160, DecimalPlaces = 4, Maximum = decimal.MaxValue, Minimum = decimal.MinValue };
        private readonly CheckBox chkChildren = new CheckBox { Text = "包含子项", AutoSize = true };

        public 工程量系数调整窗体()
        {
            StartPosition = FormStartPosition.CenterParent;
            Width = 360;
            Height = 200;
            var body = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            body.Controls.Add(rbXs, 0, 0);
            body.Controls.Add(txtExpression, 1, 0);
            body.Controls.Add(rbSl, 0, 1);
            body.Controls.Add(numSl, 1, 1);
            body.Controls.Add(chkChildren, 0, 2);
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(body);
            Controls.Add(pnl);
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        /// <summary>要调整的项目：清单界面中选中的项目</summary>
        public List<XmItem> SelectElements { get; private set; } = new List<XmItem>();

        /// <summary>按系数调整（附加表达式）；否则把工程量设为 Sl</summary>
        public bool haveXs
        {
            get { return rbXs.Checked; }
        }

        public string AttachedExpression
        {
            get { return txtExpression.Text.Trim(); }
        }

        public double Sl
        {
            get { return (double)numSl.Value; }
        }

        public bool IncludeChildNodes
        {
            get { return chkChildren.Checked; }
        }

        public void Init()
        {
            IElementSelector selector = WorkSpace == null ? null : WorkSpace.ActiveExpansionView as IElementSelector;
            IEnumerable<XmItem> items = selector == null ? null : selector.SelectElementsAs<XmItem>(ElementSelectorType.Select);
            SelectElements = items == null ? new List<XmItem>() : items.ToList();
        }
    }
}
