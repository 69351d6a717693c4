using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// 复制定额（或项目特征）于相同清单：把当前清单下的定额复制到本单位工程中编码相同的其它清单下，
    /// 或用当前清单的项目特征换掉它们的特征；勾选的清单各得一份，作为一步撤消记录
    /// </summary>
    public class 复制定额于相同清单窗体 : 勾选列表窗体
    {
        private XmItem curQd;
        private bool copyFeatures;

        /// <summary>curQd 为空时取清单界面选中的清单</summary>
        public 复制定额于相同清单窗体(XmItem curQd) : this()
        {
            this.curQd = curQd;
        }

        public 复制定额于相同清单窗体()
            : base("复制定额于相同清单")
        {
        }

        public IDocumentWorkspace Workspace { get; set; }

        /// <summary>列出与当前清单编码相同的清单；kind 为空时复制定额，否则复制项目特征</summary>
        public void Init(string kind)
        {
            CheckList.Items.Clear();
            copyFeatures = !string.IsNullOrEmpty(kind);
            if (curQd == null)
                curQd = Workspace.Selection == null || Workspace.Selection.XmFilter == null ? null : Workspace.Selection.XmFilter.SelectQdItem;
            if (curQd == null)
                return;
            Dwgc dw = curQd.ReversalParent<Dwgc>(false);
            if (dw == null)
                return;
            foreach (XmItem x in dw.GetXmItems(XmListType.All, true).Where(x => x != curQd && x.IsQdx() && x.BH == curQd.BH))
                CheckList.Items.Add(new Item(x), true);
        }

        protected override void OnConfirmed() => Copy();

        private void Copy()
        {
            var mementos = new List<IMemento>();
            foreach (Item i in CheckList.CheckedItems)
            {
                if (copyFeatures)
                {
                    foreach (XmTzItem tz in i.Xm.XmTz.XmTzItems.ToList())
                    {
                        mementos.Add(tz.GenerateMemento(MementoKind.Delete));
                        tz.RemoveThis();
                    }
                    foreach (XmTzItem tz in curQd.XmTz.XmTzItems)
                    {
                        XmTzItem copy = (XmTzItem)tz.DeepClone();
                        i.Xm.XmTz.XmTzItems.Add(copy);
                        mementos.Add(copy.GenerateMemento(MementoKind.Add));
                    }
                    continue;
                }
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
