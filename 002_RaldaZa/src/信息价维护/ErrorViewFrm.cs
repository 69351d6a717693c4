using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;

namespace 信息价维护
{
    /// <summary>
    /// The combined materials the national prices leave without a price (dt) or do not hold
    /// (list); 继续 goes on with the import, 取消 stops it (MatPriceServiceFrm.i is 1).
    /// </summary>
    public class ErrorViewFrm : Form
    {
        public DataTable dt { get; set; }
        public List<XXJMaterialData> list { get; set; }

        public ErrorViewFrm()
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
            var missing = new ListBox { Dock = DockStyle.Bottom };
            var go = new Button { Text = "继续", Dock = DockStyle.Bottom };
            var stop = new Button { Text = "取消", Dock = DockStyle.Bottom };
            Controls.Add(grid);
            Controls.Add(missing);
            Controls.Add(go);
            Controls.Add(stop);
            Text = "组合材料价格缺失";
            go.Click += (s, e) => { MatPriceServiceFrm.i = 0; DialogResult = DialogResult.OK; };
            stop.Click += (s, e) => { MatPriceServiceFrm.i = 1; DialogResult = DialogResult.Cancel; };
            Load += (s, e) =>
            {
                grid.DataSource = dt;
                if (list != null)
                    list.ForEach(m => missing.Items.Add(m.BH + " " + m.MC));
            };
        }
    }
}
