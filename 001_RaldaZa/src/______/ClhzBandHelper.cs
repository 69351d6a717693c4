/*
 * Connects a tree list's cell read and write callbacks to the document's elements. GetAndSetVal
 * routes reads to DoGetNodeValue1 and writes to DoSetNodeValue1. Reads serve only FyItem nodes:
 * GetNodeValueExtand is tried first, then the element's extended property, and near-zero doubles
 * are shown blank. Writes to an FyItem record a memento and set one of four properties chosen by
 * column. They then mark the item for recalculation and the document as changed, and push the
 * change as one undoable history group. Every write ends with the active catalog recalculated and
 * the tree refreshed.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.HistoryMementos;

namespace 材料汇总扩展
{
    public class ClhzBandHelper : ElementListBandHelper<ClHzFrm>
    {
        /// <summary>
        /// Any field change triggers a full workspace view refresh, whatever the field name.
        /// </summary>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            base.View.Workspace.RefreshView(true);
        }

        /// <summary>
        /// Fallback used by DoGetNodeValue1 when GetNodeValueExtand returns null.
        /// </summary>
        private object GetElementValue(Element element, string fieldname)
        {
            return element.GetExtPropValue(fieldname);
        }

        /// <summary>
        /// Assigning these properties replaces any handlers set earlier rather than adding to them.
        /// </summary>
        public void GetAndSetVal(cxTreeList treeList)
        {
            treeList.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(DoGetNodeValue1);
            treeList.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(DoSetNodeValue1);
        }

        public void RefreshWorkspaceActiveView2()
        {
            IBaseExpansionView view = this.View;
            if (view != null)
            {
                IBaseDocumentWorkspace workspace = view.GetWorkspace();
                if (workspace != null)
                {
                    workspace.RefreshActiveExpansionView(false);
                }
            }
        }

        /// <summary>
        /// For elements that are not FyItem, no memento is added and no history entry is made, yet
        /// the catalog is still recalculated and the tree refreshed.
        /// </summary>
        private void DoSetNodeValue1(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Column == null) return;
            TreeListColumn column = (TreeListColumn)e.Column;
            string fieldname = (string)column.FieldName;
            Element element = e.NodeTagAs<Element>();
            bool flag = false;
            if (element != null)
            {
                // The monitor is disposed in the finally block even if a setter or conversion
                // throws.
                var mt = new GenAndSetMementoMonitor();
                try
                {
                    FyItem item = element as FyItem;
                    if (item != null)
                    {
                        element.ReversalParent<GcCatalog>(false);
                        // The memento is taken before any property changes, so undo restores the
                        // prior values.
                        mt.Add((IMemento)item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183704))
                        {
                            item.DW = e.Val.ToString();
                        }
                        else if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248198))
                        {
                            item.IsCustomHj = true;
                            item.HJ = Convert.ToDouble(e.Val);
                        }
                        else if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502))
                        {
                            item.MC = e.Val.ToString();
                        }
                        else if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165490))
                        {
                            item.Bz = e.Val.ToString();
                        }
                        item.SetCalced(false, true);
                        View.InvokeAction(CommonActionName.SetCatalogStateChanged);
                        element.SetDocumentChanged();
                    }
                    // Count is above zero only when an FyItem memento was added, and flag then
                    // triggers the active view refresh at the end.
                    if (mt.Count > 0)
                    {
                        ((IRuner)View.Workspace.Runer).PerformAction((work) =>
                                            new ElementHistoryMementoGroup("节点值修改", mt), true);
                        flag = true;
                    }
                }
                finally { if (mt  !=null) mt.Dispose(); }
            }
            // This runs for every write that reaches this point, whether or not anything was
            // recorded.
            View.Workspace.Calcer.CalcActiveCatalog(false);
            View.ReFrRefreshTreeList();
            if (flag)
            {
                RefreshWorkspaceActiveView2();
            }
        }

        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            object val = null;
            if (e.Node == null) return;
            if (e.Node.Tag == null)
                return;
            if (e.Column == null) return;
            TreeListColumn column = (TreeListColumn)e.Column;
            Element element = e.NodeTagAs<Element>();
            if ((element is FyItem)==false)
                return;
            val = GetNodeValueExtand(element, (string)column.FieldName, null, e.CellState, null);
            e.Val = val ?? GetElementValue(element, (string)column.FieldName);
            // A value within 1e-8 of zero, for example 0.000000005, becomes null, so the cell
            // shows empty instead of a tiny number.
            if (e.Val is double && Math.Abs((double)e.Val) < 0.00000001)
            {
                e.Val = null;
            }
        }
    }
}
