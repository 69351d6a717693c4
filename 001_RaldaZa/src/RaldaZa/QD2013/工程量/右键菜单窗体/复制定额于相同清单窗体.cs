using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// 复制定额于相同清单：把清单界面当前清单下的定额复制到本单位工程中编码相同的其它清单下；
    /// 勾选的清单各得一份，作为一步撤消记录
    /// </summary>
    public class 复制定额于相同清单窗体 : Form
    {
        private readonly CheckedListBox lstQd = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private XmItem curQd;

        public 复制定额于相同清单窗体()
        {
            Text = "复制定额于相同清单";
            StartPosition = FormStartPosition.CenterParent;
            Width = 480;
            Height = 360;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(lstQd);
            Controls.Add(pnl);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Copy(); };
        }

        public IDocumentWorkspace Workspace { get; set; }

        /// <summary>列出与当前清单编码相同的清单；bh 不空时按它找，否则取清单界面选中的清单</summary>
        public void Init(string bh)
        {
            lstQd.Items.Clear();
            curQd = Workspace.Selection == null || Workspace.Selection.XmFilter == null ? null : Workspace.Selection.XmFilter.SelectQdItem;
            if (curQd == null)
                return;
            string code = string.IsNullOrEmpty(bh) ? curQd.BH : bh;
            Dwgc dw = curQd.ReversalParent<Dwgc>(false);
            if (dw == null)
                return;
            foreach (XmItem x in dw.GetXmItems(XmListType.All, true).Where(x => x != curQd && x.IsQdx() && x.BH == code))
                lstQd.Items.Add(new Item(x), true);
        }

        private void Copy()
        {
            var mementos = new List<IMemento>();
            foreach (Item i in lstQd.CheckedItems)
            {
                foreach (XmItem de in curQd.XmItems.Where(x => x.IsDex()))
                {
                    XmItem copy = (XmItem)de.DeepClone();
                    i.Xm.XmItems.Add(copy);
                    mementos.Add(copy.GenerateMemento(MementoKind.Add));
                }
                i.Xm.SetCalcState(false);
            }
            if (mementos.Count > 0)
                Workspace.Runer.PerformAction(ws => new ElementHistoryMementoGroup(Text, mementos), false);
        }

        private class Item
        {
            public readonly XmItem Xm;
            public Item(XmItem xm) { Xm = xm; }
            public override string ToString() => Xm.BH + " " + Xm.MC + "  " + Xm.SL;
        }
    }
}
