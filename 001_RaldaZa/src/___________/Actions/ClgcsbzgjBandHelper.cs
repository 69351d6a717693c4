/*
 * Connects a cxTreeList to element data for the 材料_工程设备_暂估价窗体 view, in both directions.
 * GetAndSetVal must be called on a tree list to attach the handlers. After that, DoGetNodeValue1
 * fills each cell from the FyItem behind its node. The setter lambda writes edited cells back into
 * FyItem properties and records the change as one history group. It then recalculates the active
 * catalog and refreshes the tree and the workspace views.
 */
using RaldaZa.Framework;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using System;
using 材料_工程设备_暂估价;

namespace 材料_工程设备_暂估价.Actions
{
    public class ClgcsbzgjBandHelper : ElementListBandHelper<材料_工程设备_暂估价窗体>
    {
        /// <summary>
        /// Ignores both the element and the field name and refreshes the whole document workspace
        /// view.
        /// </summary>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            (View.Workspace as IDocumentWorkspace).RefreshView(true);
        }

        /// <summary>
        /// Reads the extension property named by the column field. DoGetNodeValue1 uses it only
        /// when the five-argument overload returns null.
        /// </summary>
        private Object GetNodeValueExtand(Element a, string b)
        {
            return a.GetExtPropValue(b);
        }

        #region TreeList

        /// <summary>
        /// 程序设置TreeList的值和响应用户修改TreeList的事件
        /// </summary>
        /// <param name="treeList"></param>
        public void GetAndSetVal(cxTreeList treeList)
        {
            // Cells get their values through DoGetNodeValue1.
            treeList.OnGetNodeValue = DoGetNodeValue1;

            treeList.OnSetNodeValue = (s, e) =>
            {
                if (e.Node == null)
                    return;

                DevExpress.XtraTreeList.Columns.TreeListColumn tlc = e.Column as DevExpress.XtraTreeList.Columns.TreeListColumn;

                if (e.Val == null || tlc == null)
                    return;

                Element ele = e.NodeTagAs<Element>();

                bool isChanged = false;
                // Only FyItem elements are changed and get a memento. For any other element the
                // monitor stays empty, so no history group is recorded and isChanged stays false.
                if (ele != null)
                {
                    using (var mt = new GenAndSetMementoMonitor())
                    {
                        if (ele is FyItem)
                        {
                            FyItem gcl = ele as FyItem;
                            // The memento is taken before the switch assigns any property, so it
                            // holds the element's state from before this edit.
                            mt.Add(gcl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                            double sl;
                            double dj;
                            // A field name with no matching case changes no property. The item is
                            // still marked uncalculated and the document is still marked changed.
                            switch (tlc.FieldName)
                            {
                                case "BH":
                                    {
                                        gcl.BH = e.Val.ToString(); break;
                                    }
                                case "MC":
                                    {
                                        gcl.MC = e.Val.ToString();
                                        break;
                                    }
                                case "DW":
                                    {
                                        gcl.DW = e.Val.ToString();
                                        break;
                                    }
                                case "JSSL":
                                    {
                                        // If parsing fails, TryParse sets sl to 0, so typing "abc"
                                        // sets SL to 0. JSS is then rebuilt from SL and DJ; with
                                        // SL 2 and DJ 3.5 it becomes "2Q3.5".
                                        double.TryParse(e.Val.ToString(), out sl);
                                        gcl.SL = sl;
                                        gcl.JSS = gcl.SL + "Q" + gcl.DJ;
                                        break;
                                    }
                                case "DJ":
                                    {
                                        // A failed parse stores 0 in DJ, and JSS is rebuilt in the
                                        // same way as in the JSSL case.
                                        double.TryParse(e.Val.ToString(), out dj);
                                        gcl.DJ = dj;
                                        gcl.JSS = gcl.SL + "Q" + gcl.DJ;
                                        break;
                                    }
                                case "SCCJ":
                                    {
                                        gcl.SCCJ = e.Val.ToString();
                                        break;
                                    }

                                case "XMBZ":
                                    {
                                        gcl.CD = e.Val.ToString();
                                        break;
                                    }
                                case "GCNR":
                                    {
                                        gcl.Bz = e.Val.ToString();
                                        break;
                                    }
                            }
                            gcl.SetCalced(false, true);
                            View.InvokeAction(CommonActionName.SetCatalogStateChanged);
                            ele.SetDocumentChanged();
                        }

                        // The history group is pushed only if the monitor collected a memento and
                        // a workspace exists. Only then does isChanged trigger the extra
                        // expansion-view refresh.
                        if (mt.Count > 0 && View.Workspace != null)
                        {
                            (View.Workspace as IDocumentWorkspace).Runer.PerformAction((wok) =>
                            {
                                return new ElementHistoryMementoGroup("工程量设置", mt);
                            }, true);
                            isChanged = true;
                        }
                    }
                }

                (View.Workspace as IDocumentWorkspace).Calcer.CalcActiveCatalog(false);
                // This refresh, like the catalog recalculation before it, runs for every edit that
                // gets past the early returns, even when no element changed.
                View.ReFrRefreshTreeList();
                if (isChanged)
                    RefreshWorkspaceActiveView2();
            };
        }

        /// <summary>
        /// Does nothing when there is no view or no workspace.
        /// </summary>
        public void RefreshWorkspaceActiveView2()
        {
            IBaseExpansionView back = View;
            if (back != null && back.GetWorkspace() != null)
            {
                (back.GetWorkspace() as IBaseDocumentWorkspace).RefreshActiveExpansionView(true);
            }
        }

        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
                return;

            DevExpress.XtraTreeList.Columns.TreeListColumn tlc = e.Column as DevExpress.XtraTreeList.Columns.TreeListColumn;
            if (tlc == null)
                return;

            Element ele = e.NodeTagAs<Element>();
            if (ele is FyItem)
            {
                // The cell value comes from the five-argument overload, which is given the cell
                // state. When that returns null, the extension property of the same name is used
                // instead.
                var val = GetNodeValueExtand(ele, tlc.FieldName, null, e.CellState, null);
                e.Val = val ?? GetNodeValueExtand(ele, tlc.FieldName);
                // Doubles whose magnitude is below 1e-8, such as 0.0, are shown as empty cells
                // instead of as zero.
                if (e.Val is double && Math.Abs((double)e.Val) < 1e-8)
                    e.Val = null;
            }
            return;
        }

        #endregion
    }
}
