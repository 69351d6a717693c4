/*
 * Mirrors the list-display command: it sets XmTz.UseText to true on each selected XmItem that
 * passes IsQdx and is not already in text mode, keeping one memento per changed item. The views
 * are refreshed and a group named XmTzDisplayMode is returned only when at least one item changed.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [CmdAttribute("工程量.工作特征以文本方式形式")]
    public class 工作特征以文本方式形式New : NewFbfxViewAction
    {

        public 工作特征以文本方式形式New(BillQuantityForm billQuantityForm)
            :base(billQuantityForm)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            bool isDoned = false;
            var xms = OperatingTreeList.Selection.Cast<TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmItem>().Where(e => e.IsQdx()).ToList();
            if (xms.Count > 0)
            {
                List<IMemento> mementos = new List<IMemento>();
                foreach (XmItem e in xms)
                {
                    // Only items now false are touched, so running the command twice on the same
                    // selection makes the second run return null.
                    if (!e.XmTz.UseText)
                    {
                        // Taken before the assignment so the memento keeps the old false value.
                        mementos.Add(e.XmTz.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        e.XmTz.UseText = true;
                        isDoned = true;
                    }
                }
                if (isDoned)
                {
                    OperatingTreeList.Refresh();
                    View.RefreshActiveExpansionView(false);

                    // Uses the same group name as the list-display command.
                    return new ElementHistoryMementoGroup("XmTzDisplayMode", mementos);
                }


            }
            return null;


        }

    }
}
