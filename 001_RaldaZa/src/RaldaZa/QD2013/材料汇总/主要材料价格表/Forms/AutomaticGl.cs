using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    /// <summary>
    /// 自动关联：列出编码与主要材料（承包人主要材料或暂估价材料）相同的汇总材料，确定时返回勾选的行
    /// （written from its callers: the main-material pages set ClHzItems and ZyList/ZgList and read AutGlItms）
    /// </summary>
    public class AutomaticGl : Form
    {
        private readonly ZyclMode mode;
        private readonly ListView listView;

        public List<ClHzItem> ClHzItems { get; set; } = new List<ClHzItem>();
        public List<ZYCL> ZyList { get; set; } = new List<ZYCL>();
        public List<ZGCL> ZgList { get; set; } = new List<ZGCL>();

        /// <summary>确定时勾选的汇总材料</summary>
        public List<ClHzItem> AutGlItms { get; private set; } = new List<ClHzItem>();

        public AutomaticGl(ZyclMode mode)
        {
            this.mode = mode;
            Text = "自动关联";
            StartPosition = FormStartPosition.CenterParent;
            listView = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true };
            listView.Columns.Add("编码");
            listView.Columns.Add("名称");
            listView.Columns.Add("单位");
            listView.Columns.Add("数量");
            var ok = new Button { Text = "确定", Dock = DockStyle.Right, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(listView);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            var codes = new HashSet<string>(mode == ZyclMode.暂估价主要材料表 ? ZgList.Select(z => z.BH) : ZyList.Select(z => z.BH));
            foreach (ClHzItem item in ClHzItems.Where(i => codes.Contains(i.BH)))
                listView.Items.Add(new ListViewItem(new[] { item.BH, item.MC, item.DW, item.SL.ToString() }) { Tag = item, Checked = true });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            AutGlItms = listView.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => (ClHzItem)i.Tag).ToList();
            base.OnFormClosing(e);
        }
    }
}
