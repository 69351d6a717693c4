using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>
    /// 大型机械设备检测：按建筑物檐高选高度档，清单下加塔吊检测（TdBh，次数 TdjcCount）和
    /// 电梯检测（DtBh，次数 DtjcCount）两条定额，有次数的才加；原有这两种定额先去掉
    /// </summary>
    public class 大型机械设备检测 : Form
    {
        private readonly Label lblQd = new Label { AutoSize = true };
        private readonly ComboBox cboGd = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };

        public 大型机械设备检测()
        {
            Text = "大型机械设备检测";
            Width = 380;
            Height = 170;
            var body = new TableLayoutPanel { ColumnCount = 2 };
            body.Controls.Add(new Label { Text = "清单", AutoSize = true }, 0, 0);
            body.Controls.Add(lblQd, 1, 0);
            body.Controls.Add(new Label { Text = "檐高", AutoSize = true }, 0, 1);
            body.Controls.Add(cboGd, 1, 1);
            DialogParts.AddOkCancel(this, body);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Apply(); };
        }

        public XmItem XmItem { get; set; }

        public Jzwyg Jzwyg { get; set; }

        public void Init()
        {
            lblQd.Text = XmItem == null ? "" : XmItem.BH + " " + XmItem.MC;
            cboGd.Items.Clear();
            if (Jzwyg == null)
                return;
            foreach (Gd gd in Jzwyg.Gds)
                cboGd.Items.Add(new Item(gd));
            if (cboGd.Items.Count > 0)
                cboGd.SelectedIndex = 0;
        }

        private void Apply()
        {
            var gd = cboGd.SelectedItem as Item;
            if (XmItem == null || gd == null)
                return;
            foreach (XmItem old in XmItem.XmItems.Where(x => x.IsDex() && Jzwyg.Gds.Any(g => g.TdBh == x.BH || g.DtBh == x.BH)).ToList())
                old.RemoveThis();
            GcCatalog catalog = XmItem.ReversalParent<GcCatalog>(false);
            if (gd.Gd.TdjcCount > 0 && !string.IsNullOrEmpty(gd.Gd.TdBh))
                XmItem.XmItems.Add(DialogParts.NewDe(gd.Gd.TdBh, gd.Gd.TdjcCount, catalog));
            if (gd.Gd.DtjcCount > 0 && !string.IsNullOrEmpty(gd.Gd.DtBh))
                XmItem.XmItems.Add(DialogParts.NewDe(gd.Gd.DtBh, gd.Gd.DtjcCount, catalog));
        }

        private class Item
        {
            public readonly Gd Gd;
            public Item(Gd gd) { Gd = gd; }
            public override string ToString() => Gd.MC;
        }
    }
}
