using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>成本分析：选中材料用在哪些清单项目，各项目的用量与合价，末行为合计。一个共用的非模态窗体</summary>
    public class 相关项目合计窗体 : Form
    {
        private static 相关项目合计窗体 instance;
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public 相关项目合计窗体()
        {
            Text = "成本分析";
            ClientSize = new System.Drawing.Size(600, 360);
            foreach (string c in new[] { "材料", "项目编码", "项目名称", "单位", "用量", "合价" })
                list.Columns.Add(c, 90);
            Controls.Add(list);
            FormClosed += (s, e) => instance = null;
        }

        public static Form GetInstance()
        {
            return instance ?? (instance = new 相关项目合计窗体());
        }

        public IDocumentWorkspace DocumentWorkspace { get; set; }

        public List<ClHzItem> SelectItems { get; set; }

        public void Init()
        {
            list.BeginUpdate();
            list.Items.Clear();
            double sum = 0;
            foreach (ClHzItem cl in (SelectItems ?? new List<ClHzItem>()).Where(i => i != null))
            {
                foreach (var g in cl.HLRecList.Where(r => r.GetDyDe() != null).GroupBy(r => r.GetDyDe()))
                {
                    double yl = g.Sum(r => r.CLYL);
                    double hj = yl * cl.DJ;
                    sum += hj;
                    list.Items.Add(new ListViewItem(new[] { cl.MC, g.Key.BH, g.Key.Name, cl.DW, yl.ToString(), hj.ToString() }));
                }
            }
            list.Items.Add(new ListViewItem(new[] { "合计", "", "", "", "", sum.ToString() }));
            list.EndUpdate();
        }
    }
}
