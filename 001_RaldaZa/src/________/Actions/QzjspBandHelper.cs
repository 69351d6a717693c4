/*
 * Wires a tree list's cell read and write callbacks to handlers for fee items. When a cell is
 * written, the handler snapshots the item, maps the column's field name to one item property,
 * marks the item for recalculation, and records the snapshot as one history group. It then
 * recalculates the active catalog and refreshes the views. When a cell is read, the value comes
 * from the base class's extended getter, falls back to the element's extension property, and
 * near-zero numbers are shown blank.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace 签证及索赔计价表.Actions
{
    ///<summary>
    ///<para>用户费用文件BandHelper。自动生成。</para>
    ///</summary>
    public class QzjspBandHelper : ElementListBandHelper<签证及索赔计价表窗体>
    {
        public QzjspBandHelper(签证及索赔计价表窗体 form) : base(form)
        {
        }

        /// <summary>
        /// 获取或设置节点值后执行的可重写方法
        /// </summary>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            // Runs after any value set, whatever the element or field, and refreshes the whole
            // workspace view.
            View.Workspace.RefreshView(true);
        }
        /// <summary>
        /// 单元格值需要特殊处理
        /// </summary>
        private object SpCelVal(Element e, string FieldName)
        {
            // Fallback used by DoGetNodeValue1 only when GetNodeValueExtand returns null.
            return e.GetExtPropValue(FieldName);
        }
        /// <summary>
        /// 获取特殊处理过的单元格值
        /// </summary>
        public void GetAndSetVal(cxTreeList treeList)
        {
            // Neither handler runs until this is called; assigning replaces whatever handlers the
            // tree list held before.
            treeList.OnGetNodeValue = DoGetNodeValue1;

            treeList.OnSetNodeValue = DoSetNodeValue1;
        }

        private void DoSetNodeValue1(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Column == null)
                return;

            var column = (TreeListColumn)e.Column;
            Element element = e.NodeTagAs<Element>();
            // Set only once a history group has been pushed, and it gates the expansion-view
            // refresh at the end.
            bool recorded = false;

            if (element != null)
            {
                var mt = new List<IMemento>();

                if (element is FyItem)
                {
                    FyItem fyItem = element as FyItem;

                    // Called before the memento is generated, so it always precedes the snapshot.
                    element.ReversalParent<GcCatalog>(false);
                    // Generated before the switch assigns anything, so the snapshot is taken from
                    // the item as it stood before this edit.
                    mt.Add(fyItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                    var f = (string)column.FieldName;
                    switch (f)
                    {
                        case "SLCalc":
                            {
                                // Any parse failure falls back to 0: text such as "abc" throws
                                // FormatException, and a null Val throws inside ToString; both are
                                // caught.
                                try
                                {
                                    fyItem.SL = double.Parse(e.Val.ToString());
                                }
                                catch
                                {
                                    fyItem.SL = 0;
                                }
                                // Concatenates the text of SL and DJ with no separator; for
                                // example, SL 2 and DJ 3.5 give "23.5".
                                fyItem.JSS = fyItem.SL.ToString() + "" + fyItem.DJ.ToString();

                                // These flags are cleared only when SL is edited in this mode; the
                                // GLCalc case leaves them alone.
                                if (RaldaZa.QD2013.QDCommon.JjCommon.IsShModel)
                                {
                                    fyItem.SetShTypeCalced(false, true);
                                    fyItem.ShDel = false;
                                    fyItem.IsShItem = false;
                                }
                                break;
                            }
                        case "GLCalc":
                            {
                                try
                                {
                                    fyItem.DJ = double.Parse(e.Val.ToString());
                                }
                                catch
                                {
                                    fyItem.DJ = 0;
                                }
                                fyItem.JSS = fyItem.SL.ToString() + "" + fyItem.DJ.ToString();
                                break;
                            }
                        case "FYMCCalc":
                            {
                                // The text cases call ToString outside any try, so a null Val
                                // throws here instead of defaulting.
                                fyItem.LB = e.Val.ToString();
                                break;
                            }
                        case "GCCLCalc":
                            {
                                fyItem.Bz = e.Val.ToString();
                                break;
                            }
                        case "SBQDCalc":
                            {
                                fyItem.DW = e.Val.ToString();
                                break;
                            }
                        case "DWMCCalc":
                            {
                                fyItem.MC = e.Val.ToString();
                                break;
                            }
                        // Unknown columns change no property, but the memento, recalculation mark
                        // and state notifications below still run.
                        default:
                            break;
                    }

                    fyItem.SetCalced(false, true);
                    View.InvokeAction(CommonActionName.SetCatalogStateChanged);
                    element.SetDocumentChanged();
                }

                // mt is non-empty only when the tag was a FyItem, so other edits add no history
                // entry.
                if (mt.Count > 0)
                {
                    var work = View.Workspace;
                    work.Runer.PerformAction(work1 => new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("签证编辑", mt), true);
                    recorded = true;
                }
            }

            // Recalculation and the tree refresh run even when the node has no Element tag.
            View.Workspace.Calcer.CalcActiveCatalog(false);
            View.ReFrRefreshTreeList();

            if (recorded)
                RefreshWorkspaceActiveView2();
        }

        public void RefreshWorkspaceActiveView2()
        {
            // Does nothing if the view is not an IBaseExpansionView or has no workspace.
            var baseView = View as IBaseExpansionView;
            if (baseView != null)
                if (baseView.GetWorkspace() != null)
                    baseView.GetWorkspace().RefreshActiveExpansionView(true);

        }

        /// <summary>
        /// 处理单元格显示值。
        /// </summary>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            // Nodes without a tag are skipped, so their cells keep the default value.
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
                return;

            var column = (TreeListColumn)e.Column;
            var ele = e.NodeTagAs<Element>();

            if (!(ele is FyItem))
                return;

            // Values from the extended getter take priority; the extension property is read only
            // when this returns null.
            object resultValue = GetNodeValueExtand(ele, (string)column.FieldName, null, e.CellState, null);

            e.Val = resultValue ?? SpCelVal(ele, (string)column.FieldName);

            // Doubles with magnitude below 1e-08 show as an empty cell; for example, 5e-09 is
            // blanked and 0.001 is kept.
            if (e.Val is double && Math.Abs((double)e.Val) < 1e-08)
                e.Val = null;
        }

    }
}
