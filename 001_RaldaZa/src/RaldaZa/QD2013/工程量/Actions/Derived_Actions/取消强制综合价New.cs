/*
 * Reverts selected items to the HjFs pricing mode. Only selected XmItem tags passing IsDex are
 * considered; each that also passes IsYj gets ZJFS set, its calc state cleared and its HLItem
 * matching ClBmUtils.DefQtClBh removed. The catalog is then recalculated, the views refreshed and
 * the changes returned as one undo group.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.取消强制综合价")]
    public class 取消强制综合价New : NewFbfxViewAction
    {
        
        public 取消强制综合价New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            // OfType drops nodes whose Tag is not an XmItem, so other rows in the selection are
            // ignored.
            List<XmItem> xms = OperatingTreeList.Selection.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmItem>().Where(x => x.IsDex()).ToList();
            if (xms.Count > 0)
            {
                List<IMemento> subMementos = new List<IMemento>();
                foreach (XmItem xm in xms)
                {
                    if (xm.IsYj())
                    {
                        // The memento is taken before ZJFS changes, so undo restores the earlier
                        // values.
                        subMementos.Add(xm.GenerateMemento(MementoKind.ChangedPropValue));
                        xm.ZJFS = XmZjfs.HjFs;
                        xm.SetCalcState(false);
                        HLItem hl = xm.HLItems.Find(x => x.YBH == ClBmUtils.DefQtClBh);
                        if (hl != null)
                        {
                            // Recorded before RemoveThis so the memento holds the item as it was.
                            subMementos.Add(hl.GenerateMemento(MementoKind.Delete));
                            hl.RemoveThis();
                        }
                    }
                }
                // Recalculation runs once, after every item has changed.
                CalcActiveCatalog(false);
                OperatingTreeList.Refresh();
                View.RefreshActiveExpansionView(false);
                return new ElementHistoryMementoGroup("取消强制综合价", subMementos);
            }
            else
            {
                // With no qualifying selection nothing is changed and no history entry is
                // returned.
                return null;
            }
        }
    }
}
