using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.基础单价.右键菜单窗体
{
    /// <summary>把当前定额的工料机组成（换算结果）复制到本单位工程中编码相同的定额</summary>
    public class 复制换算应用于相同定额窗体 : Form
    {
        private readonly CheckedListBox lstDe = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public 复制换算应用于相同定额窗体()
        {
            StartPosition = FormStartPosition.CenterParent;
            Width = 480;
            Height = 400;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(lstDe);
            Controls.Add(pnl);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Apply(); };
        }

        public IDocumentWorkspace WorkSpace { get; set; }
        public XmItem CurDeItem { get; set; }

        public void Init()
        {
            Text = CurDeItem.BH + " " + CurDeItem.MC;
            lstDe.Items.Clear();
            Dwgc dw = WorkSpace?.CurrentDwgc;
            if (dw == null) return;
            foreach (XmItem x in dw.GetXmItems(XmListType.All, true).Where(x => x != CurDeItem && x.IsDex() && x.BH == CurDeItem.BH))
                lstDe.Items.Add(new Item(x), true);
        }

        private void Apply()
        {
            foreach (Item i in lstDe.CheckedItems)
            {
                i.Xm.HLItems.Clear();
                foreach (HLItem h in CurDeItem.HLItems)
                    i.Xm.HLItems.AddItem((HLItem)h.Clone());
                i.Xm.SetCalcState(false);
                i.Xm.SetDocumentChanged();
            }
        }

        private class Item
        {
            public readonly XmItem Xm;
            public Item(XmItem xm) { Xm = xm; }
            public override string ToString() => (Xm.ParentItem?.BH ?? "") + "  " + Xm.BH + " " + Xm.MC + "  " + Xm.SL;
        }
    }
}
