using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>
    /// 导入：从本工程的其它单位工程选清单（连同其定额），复制到清单界面的列表末尾；作为一步撤消
    /// </summary>
    public class CopyProjectDataForm : Form
    {
        private readonly ComboBox cboDw = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckedListBox lstQd = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private BillQuantityForm view;

        public static void InitAndShow(BillQuantityForm view)
        {
            using (var form = new CopyProjectDataForm())
            {
                form.Init(view);
                form.ShowDialog(view);
            }
        }

        public CopyProjectDataForm()
        {
            Text = "导入";
            Width = 520;
            Height = 400;
            var body = new Panel();
            body.Controls.Add(lstQd);
            body.Controls.Add(cboDw);
            工程量.Forms.DialogParts.AddOkCancel(this, body);
            cboDw.SelectedIndexChanged += (s, e) => FillItems();
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Copy(); };
        }

        /// <summary>列出本工程中视图所在单位工程以外的单位工程</summary>
        public void Init(BillQuantityForm view)
        {
            this.view = view;
            cboDw.Items.Clear();
            var catalog = view.Workspace.ActiveCatalog;
            Dwgc cur = catalog == null ? null : catalog.ReversalParent<Dwgc>(true);
            Document doc = view.Workspace.Document;
            if (doc == null)
                return;
            foreach (Dwgc dw in doc.ReversalChildren<Dwgc>().Where(d => d != cur))
                cboDw.Items.Add(new DwItem(dw));
            if (cboDw.Items.Count > 0)
                cboDw.SelectedIndex = 0;
        }

        private void FillItems()
        {
            lstQd.Items.Clear();
            var dw = cboDw.SelectedItem as DwItem;
            if (dw == null)
                return;
            foreach (XmItem qd in dw.Dw.GetXmItems(view.XmListType, true).Where(x => x.IsQdx()))
                lstQd.Items.Add(new QdItem(qd), false);
        }

        private void Copy()
        {
            var mementos = new List<IMemento>();
            foreach (QdItem i in lstQd.CheckedItems)
            {
                XmItem copy = (XmItem)i.Xm.DeepClone();
                view.XmList.Add(copy);
                mementos.Add(copy.GenerateMemento(MementoKind.Add));
                copy.SetCalcState(false);
            }
            if (mementos.Count == 0)
                return;
            view.Workspace.Runer.PerformAction(ws => new ElementHistoryMementoGroup(Text, mementos), false);
            view.RefreshDataEx();
        }

        private class DwItem
        {
            public readonly Dwgc Dw;
            public DwItem(Dwgc dw) { Dw = dw; }
            public override string ToString() => Dw.Name;
        }

        private class QdItem
        {
            public readonly XmItem Xm;
            public QdItem(XmItem xm) { Xm = xm; }
            public override string ToString() => Xm.BH + " " + Xm.MC + "  " + Xm.SL;
        }
    }
}
