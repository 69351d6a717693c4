using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>机械一体化：列出当前目录汇总出的机械及其数量、单价，确定后材料汇总重新取数</summary>
    public class 机械一体化窗体 : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public 机械一体化窗体()
        {
            Text = "机械一体化";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(500, 320);
            foreach (string c in new[] { "编码", "名称", "单位", "数量", "单价" })
                list.Columns.Add(c, 90);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bottom.Controls.Add(ok);
            bottom.Controls.Add(new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right });
            Controls.Add(list);
            Controls.Add(bottom);
            AcceptButton = ok;
        }

        public IDocumentWorkspace Workspace { get; set; }

        public void Init()
        {
            list.Items.Clear();
            if (Workspace == null)
                return;
            using (var helper = new ClHzHelper())
            {
                helper.HzAutoDetect(Workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                foreach (ClHzItem i in helper.ClHzList.Where(i => i.IsMachine))
                    list.Items.Add(new ListViewItem(new[] { i.BH, i.MC, i.DW, i.SL.ToString(), i.DJ.ToString() }));
            }
        }
    }
}
