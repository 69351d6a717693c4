using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.装材汇总.Forms
{
    /// <summary>从当前分项工程的定额工料机中提取主材、设备；选定原工料机的处理方式</summary>
    public class 提取定额主材设备Form : Form
    {
        private readonly CheckedListBox lstItems = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly ComboBox cbSb = NewChoice(), cbZc = NewChoice();

        public 提取定额主材设备Form()
        {
            Text = "提取定额主材设备";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 420);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            bar.Controls.AddRange(new Control[] { new Label { Text = "原设备", AutoSize = true }, cbSb, new Label { Text = "原主材", AutoSize = true }, cbZc, ok, new Button { Text = "取消", DialogResult = DialogResult.Cancel } });
            Controls.Add(lstItems);
            Controls.Add(bar);
            AcceptButton = ok;
            FormClosing += (s, e) => DataItems = lstItems.CheckedItems.Cast<HLItem>().ToList();
        }

        //选项序号：0 单价置零，1 保留，2 删除
        static ComboBox NewChoice()
        {
            var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
            cb.Items.AddRange(new object[] { "单价置零", "保留", "删除" });
            cb.SelectedIndex = 1;
            return cb;
        }

        public IDocumentWorkspace Workspace { get; set; }

        public List<HLItem> DataItems { get; private set; } = new List<HLItem>();

        public int SbSelIdx => cbSb.SelectedIndex;

        public int ZcSelIdx => cbZc.SelectedIndex;

        public void Init()
        {
            lstItems.DisplayMember = nameof(HLItem.MC);
            foreach (HLItem h in Workspace.ActiveCatalog.GetHlItems(true, false).Where(h => h.LB == ClUtils.ZcClLb || h.LB == ClUtils.SbClLb))
                lstItems.Items.Add(h, true);
        }
    }
}
