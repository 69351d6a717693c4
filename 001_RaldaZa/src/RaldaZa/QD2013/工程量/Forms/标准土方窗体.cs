using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 标准土方：在清单列表末尾增加一条土方清单（编码、名称、单位、工程量由用户给出，组价方式取当前的）；
    /// 勾选“删除原有同编码清单”时先删去列表中编码相同的清单。改动记入 Mementoes，命令取消时逐条撤回
    /// </summary>
    public class 标准土方窗体 : Form
    {
        private readonly TextBox txtBh = new TextBox { Width = 200 };
        private readonly TextBox txtMc = new TextBox { Width = 200, Text = "土方" };
        private readonly TextBox txtDw = new TextBox { Width = 200, Text = "m3" };
        private readonly NumericUpDown numSl = new NumericUpDown { Width = 200, DecimalPlaces = 3, Maximum = 100000000 };
        private readonly CheckBox chkRemove = new CheckBox { Text = "删除原有同编码清单", AutoSize = true };

        public 标准土方窗体()
        {
            Text = "标准土方";
            Width = 380;
            Height = 250;
            var body = new TableLayoutPanel { ColumnCount = 2 };
            body.Controls.Add(new Label { Text = "编码", AutoSize = true }, 0, 0);
            body.Controls.Add(txtBh, 1, 0);
            body.Controls.Add(new Label { Text = "名称", AutoSize = true }, 0, 1);
            body.Controls.Add(txtMc, 1, 1);
            body.Controls.Add(new Label { Text = "单位", AutoSize = true }, 0, 2);
            body.Controls.Add(txtDw, 1, 2);
            body.Controls.Add(new Label { Text = "工程量", AutoSize = true }, 0, 3);
            body.Controls.Add(numSl, 1, 3);
            body.Controls.Add(chkRemove, 1, 4);
            DialogParts.AddOkCancel(this, body);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Apply(); };
        }

        public IDocumentWorkspace Workspace { get; set; }

        public XmZjfs Zjfs { get; set; }

        public XmList XmList { get; set; }

        public List<IMemento> Mementoes { get; } = new List<IMemento>();

        /// <summary>删去了原有的清单</summary>
        public bool RemoveXm { get; private set; }

        /// <summary>增加的清单</summary>
        public XmItem QdItem { get; private set; }

        public void Init()
        {
            Mementoes.Clear();
            QdItem = null;
            RemoveXm = false;
        }

        private void Apply()
        {
            string bh = txtBh.Text.Trim();
            if (XmList == null || bh.Length == 0)
                return;
            if (chkRemove.Checked)
            {
                foreach (XmItem old in XmList.Where(x => x.IsQdx() && x.BH == bh).ToList())
                {
                    Mementoes.Add(old.GenerateMemento(MementoKind.Delete));
                    old.RemoveThis();
                    RemoveXm = true;
                }
            }
            XmItem qd = XmList.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = bh;
            qd.MC = txtMc.Text.Trim();
            qd.DW = txtDw.Text.Trim();
            qd.SL = (double)numSl.Value;
            qd.ZJFS = Zjfs;
            Mementoes.Add(qd.GenerateMemento(MementoKind.Add));
            QdItem = qd;
        }
    }
}
