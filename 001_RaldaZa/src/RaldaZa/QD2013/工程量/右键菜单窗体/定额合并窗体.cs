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
    public class 定额合并窗体 : 勾选列表窗体
    {

        public 定额合并窗体()
            : base("定额合并")
        {
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        public XmListType XmListType { get; set; }

        public void Init()
        {
            CheckList.Items.Clear();
            GcCatalog catalog = WorkSpace == null ? null : WorkSpace.ActiveCatalog;
            if (catalog == null)
                return;
            foreach (XmItem qd in catalog.GetXmItems(XmListType, true).Where(x => !x.IsDex()))
                foreach (var g in qd.XmItems.Where(x => x.IsDex() && !string.IsNullOrEmpty(x.BH)).GroupBy(x => x.BH).Where(g => g.Count() > 1))
                    CheckList.Items.Add(new Group(qd, g.ToList()), true);
        }

        protected override void OnConfirmed() => Merge();

        private void Merge()
        {
            var mementos = new List<IMemento>();
            foreach (Group g in CheckList.CheckedItems)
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
