/*
 * Switches the feature lists of the selected bill entries from text mode to list mode as one
 * undoable step. Only selected nodes whose tag is an XmItem passing IsQdx are considered, and
 * entries already in list mode are skipped.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using System.Collections.Generic;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.基础单价.右键菜单窗体;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.工作特征以列表方式形式")]
    public class 工作特征以列表方式形式 : FbfxViewAction
    {
        public 工作特征以列表方式形式(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            bool flag = false;
            // OfType drops tags that are null or not XmItem, so a mixed selection keeps only the
            // qualifying entries.
            List<XmItem> xmItems = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<XmItem>(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>(OperatingTreeList.Selection), selectedNode => selectedNode.Tag)), e => e.IsQdx()));
            if (xmItems.Count <= 0)
            {
                return null;
            }
            List<IMemento> list = new List<IMemento>();
            foreach (XmItem xmItem in xmItems)
            {
                if (!xmItem.XmTz.UseText)
                {
                    continue;
                }
                list.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue));
                xmItem.XmTz.UseText = false;
                flag = true;
            }
            // If every entry was already in list mode, null is returned and no history entry is
            // added.
            if (!flag)
            {
                return null;
            }
            OperatingTreeList.Refresh();
            View.RefreshActiveExpansionView(false);
            return new ElementHistoryMementoGroup(ActionName.工作特征以列表方式形式, list);
        }

    }
}
