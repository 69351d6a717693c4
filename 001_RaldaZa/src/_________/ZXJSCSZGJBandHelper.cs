/*
 * Connects a custom tree list to fee items so that its cells read from and write to FyItem
 * elements. GetAndSetVal must be called first to attach the read and write handlers. An edit first
 * snapshots the item as a memento and then sets one field. It marks the item and catalog for
 * recalculation and pushes the snapshot to the workspace runner as a history group. Finally it
 * recalculates the active catalog and refreshes the tree. Reads try the base extended lookup, fall
 * back to the element's extension property, and blank out near-zero numbers.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HistoryMementos;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;

namespace 专项技术措施暂估价
{
    public class ZXJSCSZGJBandHelper : ElementListBandHelper<专项技术措施暂估价窗体>
    {
        public ZXJSCSZGJBandHelper(专项技术措施暂估价窗体 form) : base(form)
        {
        }
        /// <summary>
        /// Any value set through the base helper's path triggers a full workspace view refresh.
        /// </summary>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            View.Workspace.RefreshView(true);
        }
        /// <summary>
        /// Fallback read used by DoGetNodeValue1 when the base lookup returns null, keyed by the
        /// column's field name.
        /// </summary>
        object BuleNodeGetValue(Element element, string fieldname)
        {
            return element.GetExtPropValue(fieldname);
        }

        /// <summary>
        ///  绑定获得和设置值的事件
        /// </summary>
        public void GetAndSetVal(cxTreeList treeList)
        {
            // Plain assignment replaces any handlers already set on the tree list rather than
            // adding to them.
            treeList.OnGetNodeValue = DoGetNodeValue1;
            treeList.OnSetNodeValue = DoSetVal1;
        }

        /// <summary>
        /// 设置值得事件
        /// </summary>
        private void DoSetVal1(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Column == null) return;

            TreeListColumn column = e.Column as TreeListColumn;
            // A column with no field name ends the edit before any snapshot, recalculation or
            // refresh.
            if (string.IsNullOrEmpty(column.FieldName)) return;
            Element element = e.NodeTagAs<Element>();
            bool b = false;
            if (element != null)
            {
                List<IMemento> mt = new List<IMemento>();
                if (element is FyItem)
                {
                    FyItem fyItem = element as FyItem;
                    // The snapshot is taken before any property changes so the history group holds
                    // the pre-edit state.
                    mt.Add(fyItem.GenerateMemento(MementoKind.ChangedPropValue, new string[] { }));
                    string strFieldName = column.FieldName as string;
                    if (strFieldName == 专项技术措施暂估价量化表CX.S_KeyField_FyItem_HJ)
                    {
                        // The item is flagged as custom even when parsing fails. Null or empty
                        // input sets HJ to 0, "12.5" sets 12.5, and "abc" leaves HJ at its old
                        // value.
                        fyItem.IsCustomHj = true;
                        if (e.Val == null || e.Val.ToString() == "")
                        {
                            fyItem.HJ = 0.0;
                        }
                        else
                        {
                            double val = 0.0;
                            if (double.TryParse(e.Val.ToString(), out val))
                            {
                                fyItem.HJ = val;
                            }
                        }
                        // In this mode an edited total also resets the item's Sh calculation state
                        // and clears ShDel and IsShItem.
                        if (JjCommon.IsShModel)
                        {
                            fyItem.SetShTypeCalced(false, true);
                            fyItem.ShDel = false;
                            fyItem.IsShItem = false;
                        }
                    }
                    else if (strFieldName == 专项技术措施暂估价量化表CX.S_KeyField_FyItem_MC)
                    {
                        // MC, GCNR, Bz and ZBBM take the text of e.Val, with a null value stored
                        // as an empty string.
                        fyItem.MC = Convert.ToString(e.Val);
                    }
                    else if (strFieldName == 专项技术措施暂估价量化表CX.S_KeyField_FyItem_GCNR)
                    {
                        fyItem.GCNR = Convert.ToString(e.Val);
                    }
                    else if (strFieldName == 专项技术措施暂估价量化表CX.S_KeyField_FyItem_BZ)
                    {
                        fyItem.Bz = Convert.ToString(e.Val);
                    }
                    else if (strFieldName == 专项技术措施暂估价量化表CX.S_KeyField_FyItem_ZBBM)
                    {
                        fyItem.ZBBM = Convert.ToString(e.Val);
                    }
                    // This also runs for FyItem columns not matched above, so those still produce
                    // a snapshot and a recalculation.
                    fyItem.SetCalced(false, true);
                    View.InvokeAction(CommonActionName.SetCatalogStateChanged);
                    element.SetDocumentChanged();
                }
                // Only FyItem edits add a snapshot, so other elements skip history and the final
                // expansion-view refresh.
                if (mt.Count > 0 && View.Workspace != null)
                {
                    View.Workspace.Runer.PerformAction((work) =>
                    {
                        return new ElementHistoryMementoGroup("", mt);
                    }, true);
                    b = true;
                }
            }
            // Recalculation and tree refresh happen even when the node holds no element.
            if (View.Workspace != null)
            {
                View.Workspace.Calcer.CalcActiveCatalog(false);
            }
            View.ReFrRefreshTreeList();
            if (b)
            {
                RefreshWorkspaceActiveView2();
            }
        }

        /// <summary>
        /// 刷新当前活动视图
        /// </summary>
        public void RefreshWorkspaceActiveView2()
        {
            if (View == null) return;
            if (View.Workspace == null) return;
            View.Workspace.RefreshActiveExpansionView(true);
        }

        /// <summary>
        /// 获得值得事件
        /// </summary>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {

            if (e.Node == null || e.Node.Tag == null) return;
            if (e.Column == null) return;
            TreeListColumn column = e.Column as TreeListColumn;
            Element element = e.NodeTagAs<Element>();
            if (!(element is FyItem)) return;
            // The base helper's extended lookup takes precedence, and only a null result falls
            // back to the extension property.
            object val = GetNodeValueExtand(element, column.FieldName, null, e.CellState, null);
            if (val == null)
                val = BuleNodeGetValue(element, column.FieldName as string);
            e.Val = val;
            if (e.Val is double)
            {
                // Doubles with a magnitude below 1e-8 show as empty cells, so 0.0 or 5e-9 appear
                // blank while -0.5 is shown.
                if (Math.Abs((double)e.Val) < 0.00000001)
                {
                    e.Val = null;
                }
            }
        }
    }
}
