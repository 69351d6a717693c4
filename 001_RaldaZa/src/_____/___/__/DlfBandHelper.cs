/*
 * Connects a tree list's cell display and cell editing to FyItem elements. GetAndSetVal must be
 * called on the tree list to install both handlers. On an edit, the handler takes a memento from
 * the item, writes the value to the field chosen by column, and rebuilds JSS from SL and DJ. It
 * then marks state as changed, records the memento as an undoable action, recalculates the active
 * catalog and refreshes the tree. On display, the value comes from the extension lookup or the
 * element's extended property, with near-zero doubles shown blank.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;


using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;

namespace 其他费扩展.独立费.布局
{
    public class DlfBandHelper : ElementListBandHelper<其他费扩展.独立费.视图.独立费窗体>
    {
        #region 构造函数

        public DlfBandHelper(其他费扩展.独立费.视图.独立费窗体 form)
            : base(form)
        {
        }

        #endregion

        #region 方法重写
        /// <summary>
        /// 改变赋值之后，需要刷新所有视图
        /// </summary>
        /// <param name="element"></param>
        /// <param name="fieldname"></param>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            View.Workspace.RefreshView(true);
        }



        #endregion

        #region 私有方法

        /// <summary>
        /// Fallback used by DoGetNodeValue1 when GetNodeValueExtand returns null; the column's
        /// field name is the key of the extended property.
        /// </summary>
        private object GetPropValue(Element a, string b)
        {
            return a.GetExtPropValue(b);
        }




        #endregion

        #region 设置和得到节点值---GetAndSetVal(cxTreeList treeList)




        public void GetAndSetVal(RaldaZa.UIControl.cxTreeList treeList)
        {
            // Both handlers are assigned with "=", so they replace any handler already set on this
            // tree list rather than adding to it.
            treeList.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValue1);
            //具体的属性赋值方法
            treeList.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(treeList_OnSetNodeValue);
        }

        private void treeList_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Column == null) return;

            TreeListColumn column = (TreeListColumn)e.Column;
            // If the tag is not an Element, the assignment and undo steps are skipped, but
            // recalculation and tree refresh below still run.
            Element element = e.NodeTagAs<Element>();
            bool refreshAll = false;

            if (element != null)
            {
                List<IMemento> mementos = new List<IMemento>();

                if (element is FyItem)
                {
                    FyItem fyItem = element as FyItem;

                    element.ReversalParent<GcCatalog>(false);
                    // Taken before the new value is assigned below, so it comes from the item as
                    // it was before this edit.
                    mementos.Add(fyItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                    string fieldname = column.FieldName;

                    #region 编辑和调整具体指定
                    if (fieldname == GrpWork.GrpWorkFieldName.UnitColumnFieldName)
                    {
                        fyItem.DW = e.Val.ToString();
                    }
                    else if (fieldname == GrpWork.GrpWorkFieldName.SlColumnFieldName)
                    {
                        // Any failure sets SL to 0. This includes text that does not parse as a
                        // double, and a null cell value, whose ToString call throws inside the
                        // try.
                        try
                        {
                            fyItem.SL = double.Parse(e.Val.ToString());
                        }
                        catch
                        {
                            fyItem.SL = 0d;
                        }
                        // JSS is stored as text, not computed; e.g. SL 2.5 and DJ 4 give "2.5*4".
                        fyItem.JSS = fyItem.SL.ToString() + "*" + fyItem.DJ.ToString();
                    }
                    else if (fieldname == GrpWork.GrpWorkFieldName.DjColumnFieldName)
                    {
                        try
                        {
                            fyItem.DJ = double.Parse(e.Val.ToString());
                        }
                        catch
                        {
                            fyItem.DJ = 0d;
                        }
                        fyItem.JSS = fyItem.SL.ToString() + "*" + fyItem.DJ.ToString();
                    }
                    else if (fieldname == GrpWork.GrpWorkFieldName.DemoColumnFieldName)
                    {
                        fyItem.MC = e.Val.ToString();
                    }
                    else if (fieldname == GrpWork.GrpWorkFieldName.AbbrColumnFieldName)
                    {
                        fyItem.Bz = e.Val.ToString();
                    }
                    #endregion

                    // Runs for every edited FyItem, even when the field name matched none of the
                    // branches above.
                    fyItem.SetCalced(false, true);
                    View.InvokeAction(CommonActionName.SetCatalogStateChanged);
                    element.SetDocumentChanged();
                }

                // Only an edit to a FyItem adds a memento, so only such edits are recorded for
                // undo and trigger the full view refresh.
                if (mementos.Count > 0)
                {
                    // The group is labelled "独立费修改" and wraps the single memento taken before the
                    // edit.
                    View.Workspace.Runer.PerformAction(work =>
                    {
                        return new ElementHistoryMementoGroup("独立费修改", mementos);
                    }
                    , true);
                    refreshAll = true;
                }
            }

            // Runs after every edit that passed the null checks, including edits on rows that are
            // not FyItems.
            View.Workspace.Calcer.CalcActiveCatalog(false);

            View.ReFrRefreshTreeList();

            if (refreshAll)
            {
                RefreshWorkspaceActiveView2();
            }
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        public void RefreshWorkspaceActiveView2()
        {

            // View is used through its IBaseExpansionView interface; the refresh is skipped if
            // either the view or its workspace is null.
            IBaseExpansionView activeView = View;
            if (activeView != null && activeView.GetWorkspace() != null)
            {
                activeView.GetWorkspace().RefreshActiveExpansionView(true);
            }
        }

        /// <summary>
        /// 呈现数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            // Rows with no tag and cells with no column keep whatever value the event already
            // carried.
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }

            if (e.Column == null)
            {
                return;
            }

            TreeListColumn column = (TreeListColumn)e.Column;

            Element element = e.NodeTagAs<Element>();

            if (!(element is FyItem))
            {
                return;
            }

            // A non-null result from the extension lookup takes precedence over the extended
            // property.
            object value = this.GetNodeValueExtand(element, column.FieldName, null, e.CellState, null);

            //设置值
            e.Val = value ?? this.GetPropValue(element, column.FieldName);

            // Doubles with magnitude below 1E-8 are shown blank, e.g. 0 or 3E-9 become null, while
            // -0.5 is shown.
            if (e.Val is double && Math.Abs((double)e.Val) < 1E-8)
            {
                e.Val = null;
            }

            // For this column, Bz is always shown, overriding both lookups and the zero blanking
            // above.
            if (column.FieldName == GrpWork.GrpWorkFieldName.AbbrColumnFieldName)
            {
                FyItem fyItem = element as FyItem;

                e.Val = fyItem.Bz;
            }

        }
        #endregion
    }
}
