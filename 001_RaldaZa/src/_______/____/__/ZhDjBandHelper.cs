/*
 * Connects the unit-price form's tree list to FyItem elements. Cell values are read for display
 * through a node-value event, and edited cells are written back to the item's fields. An edit
 * first records a memento of the item and then changes the field. It runs that memento group
 * through the workspace runner, marks the item and catalog as changed, recalculates the active
 * catalog and refreshes the tree and the active expansion view. GetAndSetVal must be called on a
 * tree list before DoGetNodeValue1 supplies its cells.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.UnitPriceFormation.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace 总价措施费扩展.综合单价.布局
{
    public class ZhDjBandHelper : ElementListBandHelper<综合单价窗体>
    {
        public ZhDjBandHelper(综合单价窗体 form) : base(form)
        {
        }

        public override void DoAfterSeValue(string fieldname)
        {
            View.Workspace.RefreshView(true);
        }

        private object GetElementExtPropValue(Element element, string fieldname)
        {
            return element.GetExtPropValue(fieldname);
        }

        /// <summary>
        /// 设置表格取值- 用事件的方式处理
        /// </summary>
        /// <param name="treeList">ElementListTreeList</param>
        public void GetAndSetVal(cxTreeList treeList)
        {
            if (treeList == null)
            {
                return;
            }
            // The handler is assigned rather than added, so it replaces any earlier OnGetNodeValue
            // value.
            treeList.OnGetNodeValue = DoGetNodeValue1;
        }

        public override bool SetNodeValueExtand(Element element, string fieldname, object val)
        {
            if (element == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(fieldname))
            {
                return false;
            }
            // done stays false for non-FyItem elements and for field names outside the five
            // handled below, yet those calls still run the recalculation and tree refresh further
            // down.
            bool done = false;
            var calc = false;
            var mementos = new List<IMemento>();
            if (element is FyItem)
            {
                var foe = element as FyItem;
                element.ReversalParent<GcCatalog>(false);
                // The memento is taken before any field changes so the group can restore the prior
                // values. One is added for every FyItem, even when fieldname matches no branch.
                mementos.Add(foe.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                if (fieldname == "DW")
                {
                    foe.DW = val.ToString();
                    done = true;
                }
                else if (fieldname == "JSS")
                {
                    foe.JSS = val.ToString();
                    done = true;
                }
                else if (fieldname == "DJ")
                {
                    // Non-numeric text such as "abc" makes Parse throw and DJ becomes 0.0, so done
                    // is true in both cases.
                    try
                    {
                        foe.DJ = double.Parse(val.ToString());
                        done = true;
                    }
                    catch
                    {
                        foe.DJ = 0.0;
                        done = true;
                    }

                    // This runs after DJ is set, whether the value was parsed or fell back to
                    // zero.
                    foe.GenerateJssBySlAndDj();
                }
                else if (fieldname == "Bz")
                {
                    foe.MC = val.ToString();
                    done = true;
                }
                else if (fieldname == "MC")
                {
                    foe.Bz = val.ToString();
                    done = true;
                }

                // These steps run for every FyItem, whichever field was named.
                foe.SetCalced(false, true);
                View.InvokeAction(CommonActionName.SetCatalogStateChanged);
                element.SetDocumentChanged();
            }

            // The list is non-empty only when the element was a FyItem, so calc is true exactly in
            // that case.
            if (mementos.Count > 0)
            {
                View.Workspace.Runer.PerformAction(
                         work => new ElementHistoryMementoGroup("set", mementos),
                         true);
                calc = true;
            }

            // The cast yields null for other elements, and setFyDlqf then returns without doing
            // anything.
            setFyDlqf(element as FyItem);
            View.Workspace.Calcer.CalcActiveCatalog(false);
            View.ReFrRefreshTreeList();

            if (calc == true)
            {
                RefreshWorkspaceActiveView2();
            }
            return done;
        }

        /// <summary>
        /// Calls SetDlqf on the active fee item with the edited item's FyTable ancestor and clears
        /// its calc state. Nothing happens if either item is null.
        /// </summary>
        private void setFyDlqf(FyItem foe)
        {
            if (foe == null)
            {
                return;
            }
            var en = (FyItem)View.GetActiveFyItem();
            if (en == null)
            {
                return;
            }
            en.SetDlqf(true, foe.ReversalParent<FyTable>(true));
            en.SetCalcState(false);
        }

        /// <summary>
        /// Refresh
        /// </summary>
        public void RefreshWorkspaceActiveView2()
        {
            IBaseExpansionView view = null;
            view = View;
            // Both the view and its workspace must be non-null before the workspace is cast to
            // IBaseDocumentWorkspace.
            if (view != null && view.GetWorkspace() != null)
            {
                ((IBaseDocumentWorkspace)view.GetWorkspace()).RefreshActiveExpansionView(true);
            }
        }

        /// <summary>
        /// Fills e.Val only for FyItem nodes. A missing tag, a missing column or any other element
        /// type leaves e.Val untouched.
        /// </summary>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            if (e.Column == null)
            {
                return;
            }
            var column = (TreeListColumn)e.Column;

            if (!(e.NodeTagAs<Element>() is FyItem item))
            { return; }

            var val = GetNodeValueExtand(item, (string)column.FieldName, null, e.CellState);
            // A non-null result from GetNodeValueExtand wins. Only a null result falls back to the
            // extension property with the same field name.
            e.Val = val ?? GetElementExtPropValue(item, (string)column.FieldName);
            if (e.Val is double)
            {
                // Doubles within 1e-8 of zero show as blank cells. For example, 0.000000005
                // becomes null, while 0.00001 is kept.
                if (Math.Abs((double)e.Val) < 0.00000001)
                {
                    e.Val = null;
                }
            }
            // For the MC column the cell always shows Bz, which overrides the value worked out
            // above, including any blanking.
            if ((column.FieldName as string) == "MC")
            {
                var subItem = item as FyItem;
                e.Val = subItem.Bz;
            }
        }
    }
}
