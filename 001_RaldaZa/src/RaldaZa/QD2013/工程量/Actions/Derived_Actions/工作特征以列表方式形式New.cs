/*
 * Switches the XmTz of each selected tree-list item that passes IsQdx out of text display by
 * setting UseText to false, as an undoable step. PerformAction gathers the XmItem tags of the
 * selected nodes, takes a memento of each item it is about to change, flips the flag, then
 * refreshes the tree list and the active expansion view and returns the mementos as one group.
 */
using RaldaZa.QD2013.BillQuantity;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [CmdAttribute("工程量.工作特征以列表方式形式")]
    public class 工作特征以列表方式形式New : NewFbfxViewAction
    {
        public 工作特征以列表方式形式New(BillQuantityForm billQuantityForm)
            :base(billQuantityForm)
        { }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            bool isDoned = false;
            // Nodes whose Tag is not an XmItem are dropped by OfType, so a selection of only such
            // nodes gives an empty list and the method returns null.
            var xms = OperatingTreeList.Selection.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmItem>().Where(e => e.IsQdx()).ToList();
            if (xms.Count > 0)
            {
                List<IMemento> mementos = new List<IMemento>();
                foreach (XmItem e in xms)
                {
                    if (e.XmTz.UseText)
                    {
                        // The memento is taken before UseText is changed, so it holds the old true
                        // value; items already false are skipped and add no memento.
                        mementos.Add(e.XmTz.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        e.XmTz.UseText = false;
                        isDoned = true;
                    }
                }

                if (isDoned)
                {
                    OperatingTreeList.Refresh();
                    View.RefreshActiveExpansionView(false);

                    return new ElementHistoryMementoGroup("XmTzDisplayMode", mementos);
                }
            }
            // Reached when no selected item passes IsQdx or none had UseText true, so nothing
            // changed.
            return null;
        }
    }
}
