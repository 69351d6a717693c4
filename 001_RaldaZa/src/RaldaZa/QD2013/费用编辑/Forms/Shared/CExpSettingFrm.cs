using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.费用编辑.Forms.Shared
{
    /// <summary>设置公式：用费用名称编写公式（双击费用插入名称），计算式中名称换为费用编号</summary>
    public class CExpSettingFrm : Form
    {
        private readonly TextBox txtExp = new TextBox { Dock = DockStyle.Top };
        private readonly ListBox lstFy = new ListBox { Dock = DockStyle.Fill };
        private readonly List<FyItem> items = new List<FyItem>();

        public CExpSettingFrm(string cExp)
        {
            Text = "设置公式";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(400, 320);
            txtExp.Text = cExp;
            lstFy.DoubleClick += (s, e) =>
            {
                if (lstFy.SelectedItem != null)
                    txtExp.SelectedText = lstFy.SelectedItem.ToString();
            };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(lstFy);
            Controls.Add(txtExp);
            Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string MathStr_CN => txtExp.Text.Trim();

        public void LoadTreeListNode(FyList fyItems)
        {
            fyItems.ForEachFyItems(f =>
            {
                if (string.IsNullOrEmpty(f.MC) || string.IsNullOrEmpty(f.BH))
                    return;
                items.Add(f);
                lstFy.Items.Add(f.MC);
            });
        }

        /// <summary>名称（长的先换）换为费用编号</summary>
        public string CnMathStrToEnMathStr()
        {
            string s = MathStr_CN;
            foreach (FyItem f in items.OrderByDescending(f => f.MC.Length))
                s = s.Replace(f.MC, f.BH);
            return s;
        }
    }
}
