using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// 定额合并：当前目录的项目中，同一清单下编码相同的定额并成一条（工程量相加，其余删除）；
    /// 列出可合并的各组，勾选的合并，作为一步撤消记录
    /// </summary>
    public class 定额合并窗体 : Form
    {
        private readonly CheckedListBox lstGroup = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public 定额合并窗体()
        {
            Text = "定额合并";
            StartPosition = FormStartPosition.CenterParent;
            Width = 480;
            Height = 360;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(lstGroup);
            Controls.Add(pnl);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Merge(); };
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        public XmListType XmListType { get; set; }

        public void Init()
        {
            lstGroup.Items.Clear();
            GcCatalog catalog = WorkSpace == null ? null : WorkSpace.ActiveCatalog;
            if (catalog == null)
                return;
            foreach (XmItem qd in catalog.GetXmItems(XmListType, true).Where(x => !x.IsDex()))
                foreach (var g in qd.XmItems.Where(x => x.IsDex() && !string.IsNullOrEmpty(x.BH)).GroupBy(x => x.BH).Where(g => g.Count() > 1))
                    lstGroup.Items.Add(new Group(qd, g.ToList()), true);
        }

        private void Merge()
        {
            var mementos = new List<IMemento>();
            foreach (Group g in lstGroup.CheckedItems)
            {
                XmItem first = g.Items[0];
                mementos.Add(first.GenerateMemento(MementoKind.ChangedPropValue));
                foreach (XmItem de in g.Items.Skip(1))
                {
                    first.SL += de.SL;
                    mementos.Add(de.GenerateMemento(MementoKind.Delete));
                    de.RemoveThis();
                }
                first.SetCalcState(false);
            }
            if (mementos.Count > 0)
                WorkSpace.Runer.PerformAction(ws => new ElementHistoryMementoGroup(Text, mementos), false);
        }

        private class Group
        {
            public readonly XmItem Qd;
            public readonly List<XmItem> Items;
            public Group(XmItem qd, List<XmItem> items) { Qd = qd; Items = items; }
            public override string ToString() => Qd.BH + " " + Qd.MC + "：" + Items[0].BH + " " + Items[0].MC + " ×" + Items.Count;
        }
    }
}
