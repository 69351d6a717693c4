using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 地形系数：勾选的定额的人工、机械消耗量乘以地形系数。每按一次“应用”即改一次，改动记入
    /// Mementoes；命令在“确定”时保留、计算，否则按 Mementoes 逐条撤回
    /// </summary>
    public class TerrainCoefficient : Form
    {
        private readonly CheckedListBox lstDe = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly NumericUpDown numXs = new NumericUpDown { Width = 120, DecimalPlaces = 3, Maximum = 100, Value = 1 };

        public TerrainCoefficient()
        {
            Text = "地形系数";
            Width = 480;
            Height = 380;
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            var apply = new Button { Text = "应用" };
            apply.Click += (s, e) => Apply();
            top.Controls.AddRange(new Control[] { new Label { Text = "地形系数", AutoSize = true }, numXs, apply });
            var body = new Panel();
            body.Controls.Add(lstDe);
            body.Controls.Add(top);
            DialogParts.AddOkCancel(this, body);
        }

        public IDocumentWorkspace Workspace { get; set; }

        public XmList XmList { get; set; }

        public List<IMemento> Mementoes { get; } = new List<IMemento>();

        public double Xs { get => (double)numXs.Value; set => numXs.Value = (decimal)value; }

        /// <summary>列出清单列表中的定额，全部勾选</summary>
        public void Init()
        {
            lstDe.Items.Clear();
            if (XmList == null)
                return;
            foreach (XmItem de in XmList.SelectMany(x => x.GetXmItems(true, true)).Where(x => x.IsDex()))
                lstDe.Items.Add(new Item(de), true);
        }

        /// <summary>勾选定额的人工、机械消耗量乘以系数</summary>
        public void Apply()
        {
            double xs = Xs;
            foreach (Item i in lstDe.CheckedItems)
            {
                foreach (HLItem hl in i.Xm.HLItems.Where(h => h.LB == ClUtils.RgClLb || h.IsJxtb()))
                {
                    Mementoes.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                    hl.SL *= xs;
                }
                i.Xm.SetCalcState(false);
            }
        }

        private class Item
        {
            public readonly XmItem Xm;
            public Item(XmItem xm) { Xm = xm; }
            public override string ToString() => Xm.BH + " " + Xm.MC;
        }
    }
}
