/*
 * For selected tree rows whose items pass IsDex and IsYj, sets ZJFS to XmZjfs.HjFs, calls
 * SetCalcState(false) and removes the HLItems entry whose YBH equals ClBmUtils.DefQtClBh,
 * generating a memento before each change. It then calls CalcActiveCatalog, refreshes both views
 * and returns the mementos as one history group.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.取消强制综合价")]
    public class 取消强制综合价 : FbfxViewAction
    {
        public 取消强制综合价(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            var list = OperatingTreeList.Selection.Cast<TreeListNode>().Select(n => n.Tag).OfType<XmItem>().Where(x => x.IsDex()).ToList();
            // Returns null, with no history entry, when no selected row holds an IsDex item.
            if (list.Count <= 0) return null;
            var mementos = new List<IMemento>();

            foreach (var xm in list)
            {
                if (!xm.IsYj()) continue;
                // Generated before ZJFS and the calc state are changed.
                mementos.Add(xm.GenerateMemento(MementoKind.ChangedPropValue));
                xm.ZJFS = XmZjfs.HjFs;
                xm.SetCalcState(false);
                var hl = xm.HLItems.Find(x => x.YBH == ClBmUtils.DefQtClBh);
                if (hl == null) continue;
                // The Delete memento is generated before RemoveThis, while hl is still in HLItems.
                mementos.Add(hl.GenerateMemento(MementoKind.Delete));
                hl.RemoveThis();
            }
            CalcActiveCatalog(false);
            OperatingTreeList.Refresh();
            View.RefreshActiveExpansionView(false);
            // Example: two selected IsDex rows, one also IsYj with a matching HL entry, give two
            // mementos; if none pass IsYj, an empty group is still returned.
            return new ElementHistoryMementoGroup("取消分部分项明细操作", mementos);
        }

    }
}
