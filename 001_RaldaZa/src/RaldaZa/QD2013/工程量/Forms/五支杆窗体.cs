using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 五支杆：在选定的清单下增加一条支杆定额（编号、数量由用户给出）；增加的记录放进 mtlist，
    /// 由命令作为一步撤消
    /// </summary>
    public class 五支杆窗体 : Form
    {
        private readonly ComboBox cboQd = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly TextBox txtDeBh = new TextBox { Width = 160 };
        private readonly NumericUpDown numSl = new NumericUpDown { Width = 160, DecimalPlaces = 3, Maximum = 1000000, Value = 1 };
        private GcCatalog catalog;

        public 五支杆窗体()
        {
            Text = "五支杆";
            Width = 420;
            Height = 200;
            var body = new TableLayoutPanel { ColumnCount = 2 };
            body.Controls.Add(new Label { Text = "清单", AutoSize = true }, 0, 0);
            body.Controls.Add(cboQd, 1, 0);
            body.Controls.Add(new Label { Text = "定额编号", AutoSize = true }, 0, 1);
            body.Controls.Add(txtDeBh, 1, 1);
            body.Controls.Add(new Label { Text = "数量", AutoSize = true }, 0, 2);
            body.Controls.Add(numSl, 1, 2);
            DialogParts.AddOkCancel(this, body);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Apply(); };
        }

        public List<IMemento> mtlist { get; } = new List<IMemento>();

        /// <summary>列出目录下的清单</summary>
        public void Init(GcCatalog catalog)
        {
            this.catalog = catalog;
            cboQd.Items.Clear();
            if (catalog != null)
                foreach (XmItem qd in catalog.GetXmItems(XmListType.Fbfx, true).Where(x => x.IsQdx()))
                    cboQd.Items.Add(new Item(qd));
            if (cboQd.Items.Count > 0)
                cboQd.SelectedIndex = 0;
        }

        private void Apply()
        {
            var qd = cboQd.SelectedItem as Item;
            string bh = txtDeBh.Text.Trim();
            if (qd == null || bh.Length == 0)
                return;
            XmItem de = DialogParts.NewDe(bh, (double)numSl.Value, catalog);
            qd.Xm.XmItems.Add(de);
            mtlist.Add(de.GenerateMemento(MementoKind.Add));
            qd.Xm.SetCalcState(false);
        }

        private class Item
        {
            public readonly XmItem Xm;
            public Item(XmItem xm) { Xm = xm; }
            public override string ToString() => Xm.BH + " " + Xm.MC;
        }
    }
}
