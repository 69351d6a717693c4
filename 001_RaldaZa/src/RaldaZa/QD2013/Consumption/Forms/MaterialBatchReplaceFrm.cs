using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.Consumption.Forms
{
    /// <summary>
    /// 批量替换/批量删除：列出当前子目的工料机，勾选要处理的行（当前行预先勾上）。
    /// 替换时把勾选的行改成下方填写的材料，删除时把勾选的行从子目中删去；都可撤销。
    /// 确定后 selectNodes 为勾选的行（Tag 为工料机）。
    /// </summary>
    public class MaterialBatchReplaceFrm : Form
    {
        private readonly cxTreeList tlItems = new cxTreeList { Dock = DockStyle.Fill };
        private readonly TableLayoutPanel pnlNew = new TableLayoutPanel { Dock = DockStyle.Bottom, ColumnCount = 2, AutoSize = true };
        private readonly TextBox txtBh = new TextBox(), txtMc = new TextBox(), txtGg = new TextBox(), txtDw = new TextBox(), txtDj = new TextBox();

        public HLItem Hl { get; set; }

        public IDocumentWorkspace DocumentWorkspace { get; set; }

        /// <summary>操作：批量删除命令给出的值为删除，其余为替换</summary>
        public string OperateMethod { get; set; }

        public List<TreeListNode> selectNodes = new List<TreeListNode>();

        private bool IsDelete => OperateMethod == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(315382);

        public MaterialBatchReplaceFrm()
        {
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 400);
            tlItems.OptionsView.ShowCheckBoxes = true;
            foreach (var c in new[] { "BH|编码", "MC|名称", "GG|规格", "DW|单位", "SL|含量" })
                tlItems.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            foreach (var p in new[] { new { t = "编码", c = txtBh }, new { t = "名称", c = txtMc }, new { t = "规格", c = txtGg }, new { t = "单位", c = txtDw }, new { t = "单价", c = txtDj } })
            {
                pnlNew.Controls.Add(new Label { Text = p.t, AutoSize = true });
                p.c.Width = 300;
                pnlNew.Controls.Add(p.c);
            }
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定" };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(tlItems);
            Controls.Add(pnlNew);
            Controls.Add(pnl);
        }

        /// <summary>按 Hl 所在子目的工料机填表；替换时新材料先取 Hl 的</summary>
        public void Init()
        {
            Text = IsDelete ? "批量删除" : "批量替换";
            pnlNew.Visible = !IsDelete;
            tlItems.Nodes.Clear();
            var list = Hl?.OwnerAs<HLList>();
            if (list != null)
                foreach (HLItem hl in list)
                {
                    var node = tlItems.AppendNode(new object[] { hl.BH, hl.MC, hl.GG, hl.DW, hl.SL }, null, hl);
                    node.Checked = hl == Hl;
                }
            if (Hl != null)
            {
                txtBh.Text = Hl.BH;
                txtMc.Text = Hl.MC;
                txtGg.Text = Hl.GG;
                txtDw.Text = Hl.DW;
                txtDj.Text = Hl.DJ.ToString();
            }
        }

        private void Confirm()
        {
            selectNodes = tlItems.Nodes.Cast<TreeListNode>().Where(n => n.Checked).ToList();
            if (selectNodes.Count == 0)
            {
                MessageBox.Show(this, "请勾选要处理的工料机。", Text);
                return;
            }
            double dj;
            if (!IsDelete && (string.IsNullOrWhiteSpace(txtBh.Text) || !double.TryParse(txtDj.Text, out dj)))
            {
                MessageBox.Show(this, "请填写新材料的编码和单价。", Text);
                return;
            }
            var items = selectNodes.Select(n => (HLItem)n.Tag).ToList();
            if (IsDelete)
                DocumentWorkspace.Runer.PerformElementDelete(items.Cast<Element>());
            else
                DocumentWorkspace.Runer.PerformAction(ws =>
                {
                    var mementos = new List<IMemento>();
                    foreach (var hl in items)
                    {
                        mementos.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                        hl.BH = txtBh.Text.Trim();
                        hl.MC = txtMc.Text;
                        hl.GG = txtGg.Text;
                        hl.DW = txtDw.Text;
                        hl.DJ = double.Parse(txtDj.Text);
                        hl.SetCalced(false, true);
                    }
                    return new ElementHistoryMementoGroup(Text, mementos);
                }, false);
            DialogResult = DialogResult.OK;
        }
    }
}
