using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// 清单合并：列出本单位工程中与当前清单编码相同的其它清单，勾选的并入当前清单
    /// （工程量相加，其下的定额移到当前清单下，被并的清单删除），作为一步撤消记录
    /// </summary>
    public class 清单合并窗体 : 勾选列表窗体
    {

        public 清单合并窗体()
            : base("清单合并")
        {
        }

        public XmItem CurXmItem { get; set; }

        public IDocumentWorkspace Workspace { get; set; }

        public void Init()
        {
            CheckList.Items.Clear();
            Dwgc dw = CurXmItem.ReversalParent<Dwgc>(false);
            if (dw == null)
                return;
            foreach (XmItem x in dw.GetXmItems(XmListType.All, true).Where(x => x != CurXmItem && x.IsQdx() && x.BH == CurXmItem.BH))
                CheckList.Items.Add(new Item(x), true);
        }

        protected override void OnConfirmed() => Merge();

        private void Merge()
        {
            var mementos = new List<IMemento>();
            mementos.Add(CurXmItem.GenerateMemento(MementoKind.ChangedPropValue));
            foreach (Item i in CheckList.CheckedItems)
            {
                foreach (XmItem de in i.Xm.XmItems.ToList())
                {
                    mementos.Add(de.GenerateMemento(MementoKind.Delete));
                    de.RemoveThis();
                    CurXmItem.XmItems.Add(de);
                    mementos.Add(de.GenerateMemento(MementoKind.Add));
                }
                CurXmItem.SL += i.Xm.SL;
                mementos.Add(i.Xm.GenerateMemento(MementoKind.Delete));
                i.Xm.RemoveThis();
            }
            if (mementos.Count == 1)
                return;
            CurXmItem.SetCalcState(false);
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
