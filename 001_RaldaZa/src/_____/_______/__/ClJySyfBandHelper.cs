/*
 * Connects a tree list of fee items to its elements in both directions. Reading a cell takes the
 * value from an extension lookup or from the element's extended property, and shows near-zero
 * numbers as blank. Writing a cell records an undo memento, updates the matching FyItem field and
 * marks the item and its catalog as changed. It then recalculates the active catalog and refreshes
 * the views. GetAndSetVal must be called on the tree list to install both handlers, and values are
 * only read from or written to FyItem nodes.
 */
using System;
using RaldaZa.UIControl;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core.Parsers;
using System.Collections.Generic;
using RaldaZa.QD2013.HistoryMementos;
namespace 其他费扩展.材料检验试验费.布局
{
    //元素列表帮助类的绑定
    public class ClJySyfBandHelper : ElementListBandHelper<材料检验试验费窗体>
    {

        public ClJySyfBandHelper(材料检验试验费窗体 form)
            : base(form)
        {
        }


        public override void DoAfterSeValue(Element element, string fieldname)
        {
            // Refreshes the whole workspace view after any value is set through the base binding.
            base.View.Workspace.RefreshView(true);
        }


        object GetVal(Element e, string fieldname)
        {
            // Fallback read, used only when GetNodeValueExtand returns null.
            return e.GetExtPropValue(fieldname);

        }


        //自定义列被绑定时要做的事情,必填
        public void GetAndSetVal(cxTreeList treeList)
        {
            // Both handlers are assigned rather than added, so they replace any handlers already
            // on the tree list.
            treeList.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(DoGetNodeValue1);
            treeList.OnSetNodeValue  = (o, e) =>
                {
                    if (e.Node == null)
                        return;
                    if (e.Column == null)
                        return;

                    var treeListColumn = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;
                    var o1 = e.NodeTagAs<Element>();
                    bool refreshWorkspace = false;
                    var workspace = (IDocumentWorkspace)base.View.Workspace;

                    if (o1 != null)
                    {
                        var mementos = new List<IMemento>();
                        var element = (o1 as FyItem);
                        if (element != null)
                        {
                            o1.ReversalParent<GcCatalog>(false);
                            // The memento is taken before any field is changed, so the undo entry
                            // holds the old values.
                            mementos.Add((IMemento)element.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                            string fieldName = (string)treeListColumn.FieldName;
                            switch (fieldName)
                            {
                                case "DW":
                                    element.DW = e.Val.ToString();
                                    break;
                                case "SLJSS":
                                    // The SLJSS text is stored as typed, and SL is set from
                                    // CalcExpression's result before GenerateJssBySlAndDj runs.
                                    element.SLJSS = e.Val.ToString();
                                    element.SL = this.CalcExpression(element.SLJSS);
                                    element.GenerateJssBySlAndDj();
                                    break;
                                case "SL":
                                    try
                                    {
                                        // If the text does not parse, for example "abc", or if
                                        // e.Val is null, the catch sets DJ to 0 and nothing is
                                        // thrown out of the handler.
                                        element.DJ = double.Parse(e.Val.ToString());
                                    }
                                    catch
                                    {
                                        element.DJ = 0;
                                    }
                                    element.GenerateJssBySlAndDj();
                                    break;
                                case "MC":
                                    element.MC = e.Val.ToString();
                                    break;
                                case "ZHDJ":
                                    element.Bz = e.Val.ToString();
                                    break;
                                // Other columns change no field, but the item is still marked, the
                                // catalog flagged and the memento recorded.
                                default:
                                    break;
                            }

                            element.SetCalced(false, true);
                            base.View.InvokeAction(CommonActionName.SetCatalogStateChanged);
                            o1.SetDocumentChanged();
                        }

                        // The list holds exactly one memento whenever the node is a FyItem, so a
                        // history entry is made only for FyItem nodes.
                        if (mementos.Count > 0)
                        {
                            ((IRuner)workspace.Runer).PerformAction(
                                new Func<IDocumentWorkspace, IHistoryMemento>(work => new ElementHistoryMementoGroup("修改费用", mementos)),
                                true);
                            refreshWorkspace = true;
                        }
                    }

                    ((ICalcer)workspace.Calcer).CalcActiveCatalog(false);
                    // Runs after the recalculation so the tree list shows the new computed values.
                    base.View.ReFrRefreshTreeList();
                    if (refreshWorkspace)
                    {
                        // The active expansion view is refreshed only when a history entry was
                        // recorded.
                        RefreshWorkspaceActiveView2();
                    }
                };
        }

        private double CalcExpression(string expression)
        {
            double result = 0;
            // Returns the value Calculate writes to result; any return value of Calculate is
            // ignored.
            CalcUtils.Calculate(expression, out result, false);
            return result;
        }

        public void RefreshWorkspaceActiveView2()
        {
            RaldaZa.QD2013.IBaseExpansionView obj = this.View;
            // Does nothing when there is no view or no workspace.
            if (obj != null && obj.GetWorkspace() != null)
            {
                obj.GetWorkspace().RefreshActiveExpansionView(true);
            }

        }


        /// <summary>
        /// treeList的自定义列赋值
        /// 返回界面值，取值时的事件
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
            var treeListColumn = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;
            Element tag = e.NodeTagAs<Element>();
            if (!(tag is FyItem))
            {
                return;
            }

            object obj1 = GetNodeValueExtand((Element)tag, (string)treeListColumn.FieldName, null, e.CellState, null);
            // The extension lookup takes priority, and the extended property is read only when it
            // yields null.
            e.Val = (obj1 == null) ? GetVal(tag, (string)treeListColumn.FieldName) : obj1;
            if (e.Val is double)
            {
                // Any double whose absolute value is below 1e-8, such as 0.000000001, is shown as
                // an empty cell instead of 0.
                if (Math.Abs((double)e.Val) < 0.00000001)
                {
                    e.Val = null;
                }
            }

            //设计综合单价
            if (treeListColumn.FieldName == "ZHDJ")
            {
                // For this column the value computed above is overwritten with Bz, the same field
                // the setter writes ZHDJ input into.
                var fyItem = tag as FyItem;
                e.Val = fyItem.Bz;
            }
        }

    }


}
