using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// 应用组价方式于选定定额：当前定额的组价方式给单位工程中勾选的其它定额；作为一步撤消
    /// </summary>
    public class 应用组价方式于选定定额窗体 : 勾选列表窗体
    {

        public 应用组价方式于选定定额窗体()
            : base("应用组价方式于选定定额")
        {
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        public XmItem CurXmItem { get; set; }

        /// <summary>单位工程中其它的定额，不勾选</summary>
        public void Init()
        {
            CheckList.Items.Clear();
            Dwgc dw = CurXmItem == null ? null : CurXmItem.ReversalParent<Dwgc>(false);
            if (dw == null)
                return;
            foreach (XmItem de in dw.GetXmItems(XmListType.All, true).Where(x => x != CurXmItem && x.IsDex()))
                CheckList.Items.Add(new Item(de), false);
        }

        protected override void OnConfirmed() => Apply();

        private void Apply()
        {
            var mementos = new List<IMemento>();
            foreach (Item i in CheckList.CheckedItems)
            {
                if (i.Xm.ZJFS == CurXmItem.ZJFS)
                    continue;
                mementos.Add(i.Xm.GenerateMemento(MementoKind.ChangedPropValue));
                i.Xm.ZJFS = CurXmItem.ZJFS;
                i.Xm.SetCalcState(false);
            }
            if (mementos.Count > 0)
                WorkSpace.Runer.PerformAction(ws => new ElementHistoryMementoGroup(Text, mementos), false);
        }

        private class Item
        {
            public readonly XmItem Xm;
            public Item(XmItem xm) { Xm = xm; }
            public override string ToString() => Xm.BH + " " + Xm.MC + "  " + Xm.ZJFS;
        }
    }
}
