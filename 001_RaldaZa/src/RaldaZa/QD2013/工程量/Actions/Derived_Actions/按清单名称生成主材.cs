/*
 * Adds one new HLItem to the focused Dex item, copying MC and DW from that item's parent XmItem
 * and choosing a JcSlExp from the two items' DW values. The addition is recorded in a
 * GenAndSetMementoMonitor, and PerformAction returns it as one undoable history group.
 * PerformAction returns null with nothing changed unless a node is focused and its Tag is an
 * XmItem for which IsDex() holds.
 */
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Controls;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 按清单名称生成主材
    /// </summary>
    [Cmd("工程量.按清单名称生成主材")]
    public class 按清单名称生成主材 : NewFbfxViewAction
    {
        public 按清单名称生成主材(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();

            if (OperatingTreeList.FocusedNode == null)
            {
                return null;
            }

            var treeListNode = OperatingTreeList.FocusedNode.Tag as RaldaZa.QD2013.Model.XmItem;
            XmItem tmpClItem;
            HLItem item;
            double slExp;

            // A Tag that is null or not an XmItem also ends here.
            if (treeListNode == null || !treeListNode.IsDex())
            {
                return null;
            }
            GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor();

            // 生成主材
            try
            {
                tmpClItem = treeListNode.ParentAs<XmItem>();

                item = treeListNode.HLItems.Add();
                item.BH = "1-80";
                item.MC = tmpClItem.MC;
                item.DW = tmpClItem.DW;
                item.LB = "材料";
                item.IsJj = true;

                // The factor is "1" when the DW values match; otherwise the conversion lookup
                // decides, and a zero lookup result falls back to "1", so JcSlExp is always set.
                if (treeListNode.DW == tmpClItem.DW)
                {
                    item.JcSlExp = "1";
                }
                else
                {
                    // The parent's DW is passed first and the focused item's DW second.
                    slExp = UnitConversionConfig.GetValue(tmpClItem.DW, treeListNode.DW);
                    if (slExp.IsNotEqZero())
                    {
                        item.JcSlExp = slExp.ToString();
                    }
                    else
                    {
                        item.JcSlExp = "1";
                    }
                }

                // The added item's memento is what lets the history group undo the addition.
                monitor.Add(item.GenerateMemento(MementoKind.Add, new string[0]));

                View.RefreshActiveExpansionView(false);

                // With no recorded memento, null is returned and no history entry is made.
                if (monitor.Count > 0)
                {
                    return new ElementHistoryMementoGroup("法律法规名称", monitor);
                }
            }
            finally
            {
                if (monitor != null)
                {
                    monitor.Dispose();
                }
            }

            return null;
        }
    }
}
