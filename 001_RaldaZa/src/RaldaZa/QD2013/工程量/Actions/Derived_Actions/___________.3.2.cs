/*
 * Switches the feature description (XmTz) to text mode for every selected tree node holding an
 * XmItem that passes IsQdx. An undo memento is recorded for each item that actually changes.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.工作特征以文本方式形式")]
    public class 工作特征以文本方式形式 : FbfxViewAction
    {
        public 工作特征以文本方式形式(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            bool mdSaved = false;
            // Nodes whose Tag is not an XmItem are dropped by OfType before the IsQdx filter is
            // applied.
            List<XmItem> elements = (from e in (from DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode in OperatingTreeList.Selection select selectedNode.Tag).OfType<XmItem>() where e.IsQdx() select e).ToList();
            if(elements.Count <= 0)
            {
                return null;
            }

            List<IMemento> mtlist = new List<IMemento>();
            foreach (XmItem element in elements)
            {
                // Items already in text mode are left alone and get no memento; for example, with
                // three items selected and one already in text mode, two mementos are recorded.
                if (!element.XmTz.UseText)
                {
                    mtlist.Add(element.GenerateMemento(MementoKind.ChangedPropValue));
                    element.XmTz.UseText = true;
                    mdSaved = true;
                }
            }
            // If no item changed, nothing is refreshed and null is returned, so nothing is added
            // to the undo history.
            if (mdSaved)
            {
                this.OperatingTreeList.Refresh();
                View.RefreshActiveExpansionView(isOnlyRepaint: false);
                return new ElementHistoryMementoGroup(ResourceStrings.ResourceStrings.GetString(530126), mtlist);
            }
            return null;
        }
    }
}
