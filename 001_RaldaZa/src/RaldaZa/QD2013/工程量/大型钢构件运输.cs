using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>
    /// 大型钢构件运输：选定载重量档并给出吨数，清单下这一项的定额（载重量各档的定额）换成所选档的一条，数量为吨数
    /// </summary>
    public class 大型钢构件运输 : Form
    {
        private readonly Label lblQd = new Label { AutoSize = true };
        private readonly ComboBox cboGd = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly NumericUpDown numT = new NumericUpDown { Width = 220, DecimalPlaces = 3, Maximum = 1000000 };

        public 大型钢构件运输()
        {
            Text = "大型钢构件运输";
            Width = 380;
            Height = 200;
            var body = new TableLayoutPanel { ColumnCount = 2 };
            body.Controls.Add(new Label { Text = "清单", AutoSize = true }, 0, 0);
            body.Controls.Add(lblQd, 1, 0);
            body.Controls.Add(new Label { Text = "载重量档", AutoSize = true }, 0, 1);
            body.Controls.Add(cboGd, 1, 1);
            body.Controls.Add(new Label { Text = "重量(t)", AutoSize = true }, 0, 2);
            body.Controls.Add(numT, 1, 2);
            DialogParts.AddOkCancel(this, body);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Apply(); };
        }

        public XmItem XmItem { get; set; }

        public 载重量 Tzl { get; set; }

        public void Init()
        {
            lblQd.Text = XmItem == null ? "" : XmItem.BH + " " + XmItem.MC;
            cboGd.Items.Clear();
            if (Tzl == null)
                return;
            foreach (载重量档 gd in Tzl.Gds)
                cboGd.Items.Add(new Item(gd));
            if (cboGd.Items.Count > 0)
                cboGd.SelectedIndex = 0;
        }

        private void Apply()
        {
            var gd = cboGd.SelectedItem as Item;
            if (XmItem == null || gd == null)
                return;
            foreach (XmItem old in XmItem.XmItems.Where(x => x.IsDex() && Tzl.Gds.Any(g => g.DeBh == x.BH)).ToList())
                old.RemoveThis();
            XmItem.XmItems.Add(DialogParts.NewDe(gd.Gd.DeBh, (double)numT.Value, XmItem.ReversalParent<GcCatalog>(false)));
        }

        private class Item
        {
            public readonly 载重量档 Gd;
            public Item(载重量档 gd) { Gd = gd; }
            public override string ToString() => Gd.MC + " " + Gd.DeBh;
        }
    }

    /// <summary>大型钢构件厂内运输：与场外运输同样选档、给吨数</summary>
    public class 大型钢构件厂内运输 : 大型钢构件运输
    {
        public 大型钢构件厂内运输()
        {
            Text = "大型钢构件厂内运输";
        }
    }
}
