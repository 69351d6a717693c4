using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    /// <summary>
    /// 单位换算：组合关联时为各关联材料填写换算系数（折合主要材料单位），确定时返回这些材料
    /// （written from its caller: clHzItems, ApplyData, LoadData, ZhxsHzItems）
    /// </summary>
    public class DwHsForm : Form
    {
        private readonly DataGridView grid;
        private ZYCL zycl;

        public List<ClHzItem> clHzItems { get; set; } = new List<ClHzItem>();

        /// <summary>确定时填好换算系数的材料</summary>
        public List<ClHzItem> ZhxsHzItems { get; private set; } = new List<ClHzItem>();

        public DwHsForm()
        {
            Text = "单位换算";
            StartPosition = FormStartPosition.CenterParent;
            grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
            grid.Columns.Add("BH", "编码");
            grid.Columns.Add("MC", "名称");
            grid.Columns.Add("DW", "单位");
            grid.Columns.Add("Zhxs", "换算系数");
            for (int i = 0; i < 3; i++)
                grid.Columns[i].ReadOnly = true;
            var ok = new Button { Text = "确定", Dock = DockStyle.Right };
            ok.Click += (s, e) => { Accept(); DialogResult = DialogResult.OK; };
            var cancel = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        /// <summary>换算到的主要材料（其单位显示在标题上）</summary>
        public void ApplyData(ZYCL item)
        {
            zycl = item;
            Text = "单位换算：" + item?.MC + " (" + item?.DW + ")";
        }

        public void LoadData()
        {
            grid.Rows.Clear();
            foreach (ClHzItem item in clHzItems)
                grid.Rows[grid.Rows.Add(item.BH, item.MC, item.DW, (item.Zhxs == 0 ? 1 : item.Zhxs).ToString(CultureInfo.InvariantCulture))].Tag = item;
        }

        private void Accept()
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                var item = (ClHzItem)row.Tag;
                if (double.TryParse(System.Convert.ToString(row.Cells[3].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out double zhxs))
                    item.Zhxs = zhxs;
            }
            ZhxsHzItems = grid.Rows.Cast<DataGridViewRow>().Select(r => (ClHzItem)r.Tag).ToList();
        }
    }
}
