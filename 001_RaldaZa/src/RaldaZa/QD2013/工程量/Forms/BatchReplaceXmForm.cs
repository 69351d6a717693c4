using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 批量替换：单位工程中编号与所选定额相同的定额，勾选的换成给出编号的定额（数量不变）；作为一步撤消
    /// </summary>
    public class BatchReplaceXmForm : Form
    {
        private readonly TextBox txtNewBh = new TextBox { Dock = DockStyle.Top };
        private readonly CheckedListBox lstDe = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public BatchReplaceXmForm()
        {
            Text = "批量替换";
            Width = 480;
            Height = 360;
            var body = new Panel();
            body.Controls.Add(lstDe);
            body.Controls.Add(txtNewBh);
            body.Controls.Add(new Label { Text = "替换为定额编号", Dock = DockStyle.Top, AutoSize = true });
            DialogParts.AddOkCancel(this, body);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Replace(); };
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        public XmItem OldDeItem { get; set; }

        public string NewDeBh { get => txtNewBh.Text.Trim(); set => txtNewBh.Text = value; }

        /// <summary>列出单位工程中与所选定额编号相同的定额，全部勾选</summary>
        public void Init()
        {
            lstDe.Items.Clear();
            Dwgc dw = OldDeItem == null ? null : OldDeItem.ReversalParent<Dwgc>(false);
            if (dw == null)
                return;
            foreach (XmItem de in dw.GetXmItems(XmListType.All, true).Where(x => x.IsDex() && x.BH == OldDeItem.BH))
                lstDe.Items.Add(new Item(de), true);
        }

        private void Replace()
        {
            string bh = NewDeBh;
            if (bh.Length == 0)
                return;
            var mementos = new List<IMemento>();
            foreach (Item i in lstDe.CheckedItems)
            {
                XmList list = (XmList)i.Xm.Owner;
                int index = i.Xm.IndexInList();
                XmItem de = DialogParts.NewDe(bh, i.Xm.SL, i.Xm.ReversalParent<GcCatalog>(false));
                de.SLBDS = i.Xm.SLBDS;
                mementos.Add(i.Xm.GenerateMemento(MementoKind.Delete));
                i.Xm.RemoveThis();
                list.InsertItem(index, de);
                mementos.Add(de.GenerateMemento(MementoKind.Add));
            }
            if (mementos.Count > 0)
                WorkSpace.Runer.PerformAction(ws => new ElementHistoryMementoGroup(Text, mementos), true);
        }

        private class Item
        {
            public readonly XmItem Xm;
            public Item(XmItem xm) { Xm = xm; }
            public override string ToString()
            {
                XmItem qd = Xm.ParentXm;
                return (qd == null ? "" : qd.BH + " " + qd.MC + " / ") + Xm.BH + " " + Xm.MC + "  " + Xm.SL;
            }
        }
    }
}
