/*
 * Connects a cxTreeList's cell read and write callbacks to FyItem elements, so GetAndSetVal must
 * run before the tree list shows or edits these cells. Reads try GetNodeValueExtand first and fall
 * back to the element's custom field value, then blank doubles that are near zero. Writes capture
 * a memento before changing the FyItem and pass the mementos to the workspace runner as one group.
 * After each write, the active catalog is recalculated and the tree refreshed, and the active
 * expansion view is also refreshed if a memento was recorded.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;
using System;

namespace 其他项目.Actions
{
    public class QtxmBandHelper : ElementListBandHelper<其他项目窗体>
    {
        /// <summary>
        /// Any value set through this helper ends in a full workspace view refresh.
        /// </summary>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            View.Workspace.RefreshView(true);
        }

        private object GetValExt(Element element, string FieldName)
        {
            return element.GetExtPropValue(FieldName);//获取自定义字段的值
        }
        public void GetAndSetVal(cxTreeList treeList)
        {
            treeList.OnGetNodeValue = this.DoGetNodeValue1;
            treeList.OnSetNodeValue = this.DoSetNodeValuexm1;

        }
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)//节点未绑定子项
                return;
            if (e.Column == null)
                return;
            TreeListColumn col = (TreeListColumn)e.Column;//列
            Element ele = e.NodeTagAs<Element>();//获取节点绑定的子项
            if (!(ele is FyItem))
                return;

            // The ?? fallback means a null from GetNodeValueExtand sends the lookup to the
            // element's custom field of the same column name.
            object val = GetNodeValueExtand(ele, col.FieldName, null, e.CellState, null)
                ?? GetValExt(ele, col.FieldName);//否则取自定义字段的值
            e.Val = val;
            if (e.Val is double)
            {
                // Doubles whose magnitude is under 1e-8 count as zero and are shown empty, e.g.
                // 0.000000005 becomes null while 0.0001 is kept.
                if (Math.Abs((double)e.Val) < 0.00000001)//只显示非zero值
                {
                    e.Val = null;
                }
            }
        }

        /// <summary>
        /// When the node has no Element tag nothing is recorded, but the catalog is still
        /// recalculated and the tree refreshed.
        /// </summary>
        private void DoSetNodeValuexm1(object sender, SetNodeValueEventArgs e)//对自定义列赋值
        {
            if (e.Node == null || e.Column == null)
                return;
            TreeListColumn col = (TreeListColumn)e.Column;//列
            Element el = e.NodeTagAs<Element>();
            bool changed = false;
            if (el != null)
            {
                using (GenAndSetMementoMonitor mt = new GenAndSetMementoMonitor())
                {
                    if (el is FyItem fyItem)//分项
                    {
                        el.ReversalParent<GcCatalog>(false);
                        // The memento is taken before any field is assigned, so it holds the state
                        // from before the edit.
                        mt.Add(fyItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        string colfiledname = col.FieldName;
                        switch (colfiledname)
                        {
                            case LanHelper.sfxmdw:
                                fyItem.DW = e.Val.ToString();
                                break;
                            case LanHelper.sfxmsl:
                                fyItem.IsCustomHj = true;
                                fyItem.HJ = Convert.ToDouble(e.Val);
                                break;
                            case LanHelper.sfxmmc://子目名称
                                fyItem.MC = e.Val.ToString();
                                break;
                            case LanHelper.sfxmbz:
                                fyItem.Bz = e.Val.ToString();
                                break;
                        }
                        // This runs after every column case, including column names that match no
                        // case, so the element and the document are still marked.
                        el.SetCalced(false, true);//重新计算
                        View.InvokeAction(CommonActionName.SetCatalogStateChanged);
                        el.SetDocumentChanged();
                    }
                    // Each FyItem edit adds one memento, so Count is above zero exactly when the
                    // branch above ran; the edit is then handed to the runner as one
                    // ElementHistoryMementoGroup.
                    if (mt.Count > 0)
                    {
                        View.Workspace.Runer.PerformAction(new Func<IDocumentWorkspace, IHistoryMemento>(work =>
                        {
                            return new ElementHistoryMementoGroup(LanHelper.SetVal, mt);
                        }), true);
                        changed = true;
                    }
                }
            }
            // Recalculation and tree refresh happen on every call, even when nothing changed.
            View.Workspace.Calcer.CalcActiveCatalog(false);
            View.ReFrRefreshTreeList();
            if (changed)
                RefreshWorkspaceActiveView2();
        }

        public void RefreshWorkspaceActiveView2()
        {
            var av = View;
            // The active expansion view is refreshed only when the view and its workspace are both
            // non-null.
            if (av != null && av.GetWorkspace() != null)
                av.GetWorkspace().RefreshActiveExpansionView(false);
        }
    }
}
