using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 批量更新综合价组成：列出当前目录的清单，勾选的清单按其费用重算综合单价组成；更新过即 IsRefresh
    /// </summary>
    public class 批量更新综合价组成窗体 : Form
    {
        private readonly CheckedListBox lstQd = new CheckedListBox { CheckOnClick = true };

        public 批量更新综合价组成窗体()
        {
            Text = "批量更新综合价组成";
            Width = 480;
            Height = 360;
            DialogParts.AddOkCancel(this, lstQd);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) Apply(); };
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        public bool IsRefresh { get; private set; }

        /// <summary>当前目录的清单，全部勾选</summary>
        public void Init()
        {
            lstQd.Items.Clear();
            var catalog = WorkSpace == null ? null : WorkSpace.ActiveCatalog;
            if (catalog == null)
                return;
            foreach (XmItem qd in catalog.GetXmItems(XmListType.All, true).Where(x => x.IsQdx()))
                lstQd.Items.Add(new Item(qd), true);
        }

        private void Apply()
        {
            foreach (Item i in lstQd.CheckedItems)
            {
                i.Xm.SetCalcState(false);
                WorkSpace.Calcer.CalcZhdjByXmItem(i.Xm);
                IsRefresh = true;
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
