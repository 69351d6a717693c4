using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions
{
    public abstract partial class NewFbfxViewAction
    {
        /// <summary>命令登记的快捷键</summary>
        public Keys Shortcut { get; private set; }

        protected void RegisterShortcut(Keys key)
        {
            Shortcut = key;
        }

        /// <summary>
        /// 加入（或改过）的措施清单：新加入的（尚未标为已算）记一条增加，再连同子项标为待算，展开其节点
        /// </summary>
        protected void dxJxRefreshCalc(XmItem xm, TreeListNode node, GenAndSetMementoMonitor monitor)
        {
            if (!xm.Calced)
                monitor.Add(xm.GenerateMemento(MementoKind.Add));
            xm.ForEachElements<XmItem>(e => e.SetCalcState(false), true, true, true);
            node?.ExpandAll();
        }
    }
}
