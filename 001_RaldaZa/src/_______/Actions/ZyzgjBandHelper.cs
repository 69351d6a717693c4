/*
 * Supplies cell values to, and takes edits from, a tree list of fee items, some of whose columns
 * are grouped under bands that stand for payment periods. When the document is an acceptance
 * document, the reader parses a period number from the parent band's caption and takes per-period
 * amounts from that item's period list; other fields fall back to the element's extended
 * properties. The writer first snapshots the item for undo, then applies the edit, marks the item
 * for recalculation, records the history group, recalculates the active catalog and refreshes the
 * tree and views, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.Common;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using RaldaZa.Framework.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
namespace 专业工程暂估价.Actions
{
    /// <summary>
    /// Band helper bound to the form type; the View it uses is set up by the base class from the
    /// form passed in.
    /// </summary>
    public class ZyzgjBandHelper : ElementListBandHelper<专业工程暂估价窗体>
    {
        public ZyzgjBandHelper(专业工程暂估价窗体 form) : base(form)
        {
        }

        /// <summary>
        /// After a value is set, the whole workspace view is redrawn, not just the edited cell.
        /// </summary>
        public override void DoAfterSeValue(Element element, String fieldname)
        {
            var work = (View.Workspace as IBaseDocumentWorkspace);
            work.RefreshView(true);

        }

        //要在dogetVal调用
        private object GetAttrValue(Element element, String fieldname)
        {
            // Fallback lookup used by DoGetNodeValue1 when GetNodeValueExtand yields null.
            return ((QObject)element).GetExtPropValue(fieldname);
        }

        /// <summary>
        /// Assignment replaces whatever get/set handlers the tree list already had, so this must be
        /// called again after any other code rewires them.
        /// </summary>
        public void GetAndSetVal(cxTreeList treeList)
        {
            treeList.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(this.DoGetNodeValue1);
            treeList.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(this.DoSetNodeValue1);
        }

        /// <summary>
        /// Returns null, meaning "no special value", for anything that is not a fee item in a
        /// settlement-type table or not one of the three handled fields; the caller then falls back
        /// to the extended property.
        /// </summary>
        public override object GetNodeValueExtand(Element element, String fieldname, object defvalue, TreeCellState cellstate, DevExpress.XtraTreeList.Columns.TreeListBand band)
        {
            object result = null;

            if (element == null) return result;

            if (String.IsNullOrEmpty(fieldname)) return result;

            if (band == null) return result;

            // The lazy match takes the first run of digits after the prefix, so a caption with
            // that prefix ending in 3 gives period 3.
            Regex regex = new Regex(@"本次应付.*?(([1-9]\d*)|(\d+))");

            bool rstudoc = false;
            int period = -1;
            // Period parsing happens before the table-type check, so the regex runs even when the
            // method later returns null.
            if (AppSetting.IsYanGongDoc())
            {
                string curname = (band.ParentBand != null ? band.ParentBand.Caption : null) ?? "";
                rstudoc = regex.IsMatch(curname);
                if (rstudoc)
                {
                    period = regex.Match(band.ParentBand.Caption).Groups[1].Value.ToInt();
                }
            }

            // Only the settlement table type gets the per-period values below.
            if (View.GetFyTableType() != "结算") return result;

            if (!(element is FyItem)) return result;

            var fyitem = element as FyItem;

            if (fieldname == "SB_HJ")
            {
                //验工
                if (!(AppSetting.IsYanGongDoc() & rstudoc)) return result;

                // Period is 1-based and the list 0-based: period 3 reads Periods[2], and a list
                // shorter than 3 returns null instead of throwing.
                if (fyitem.YG.Periods.Count < period) return result;

                var ygPeriod = fyitem.YG.Periods[period - 1];
                result = ygPeriod.SB_HJ;
            }
            else if (fieldname == "SD_HJ")
            {
                //验工
                if (!(AppSetting.IsYanGongDoc() & rstudoc)) return result;

                if (fyitem.YG.Periods.Count < period) return result;

                var ygPeriod = fyitem.YG.Periods[period - 1];
                result = ygPeriod.SD_HJ;
            }// 完成金额
            else if (fieldname == "WC_HJ")
            {
                //验工
                if (!AppSetting.IsYanGongDoc()) return result;

                if (fyitem.YG.Periods.Count < period) return result;

                // The completed amount comes from the summary, not from a period, so it shows the
                // same under every band.
                result = fyitem.YG.Summary.WC_HJ;
            }

            return result;
        }

        /// <summary>
        /// Only fee items are filled here; other node tags are left to whatever default the grid
        /// uses.
        /// </summary>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Node.Tag == null) return;
            if (e.Column == null) return;

            var column = e.Column;

            var element = e.NodeTagAs<Element>();

            if (!(element is FyItem)) return;

            object value = GetNodeValueExtand(element, column.FieldName, null, e.CellState, column.ParentBand);
            e.Val = value ?? GetAttrValue(element, column.FieldName);

            // Values within 1e-08 of zero are shown as empty cells rather than 0.
            if (e.Val is double && Math.Abs((double)e.Val) < 1e-08)
            {
                e.Val = null;
            }
        }

        /// <summary>
        /// Writes an edited cell back to the fee item, recording an undo step before the change.
        /// </summary>
        private void DoSetNodeValue1(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Column == null) return;

            var cc = e.Column;

            if (String.IsNullOrEmpty(cc.FieldName)) return;

            var element = e.NodeTagAs<Element>();

            bool result = false;

            int period = -1;

            // Same caption parsing as the reader, so the period written matches the period
            // displayed.
            Regex regex = new Regex(@"本次应付.*?(([1-9]\d*)|(\d+))");
            if (AppSetting.IsYanGongDoc())
            {
                string curname = (cc.ParentBand != null ? cc.ParentBand.Caption : null) ?? "";
                if (regex.IsMatch(curname))
                {
                    period = regex.Match(cc.ParentBand.Caption).Groups[1].Value.ToInt();
                }
            }

            if (element != null)
            {
                List<IMemento> mementoList = new List<IMemento>();

                if (element is FyItem)
                {
                    var fyitem = element as FyItem;

                    // The snapshot is taken before any field changes so undo restores the old
                    // values; early returns below leave it unrecorded.
                    mementoList.Add(fyitem.GenerateMemento(MementoKind.ChangedPropValue, new String[0]));

                    String fieldname = cc.FieldName;

                    var v = e.Val;

                    switch (fieldname)
                    {
                        case "DESCRIPTION":
                            fyitem.MC = Convert.ToString(v);
                            break;
                        case "ZBBM":
                            fyitem.ZBBM = Convert.ToString(v);
                            break;
                        case "BZ":
                            fyitem.Bz = Convert.ToString(v);
                            break;
                        case "GCNR":
                            fyitem.GCNR = Convert.ToString(v);
                            break;
                        case "HJ":
                            {
                                fyitem.IsCustomHj = true;
                                // An empty entry resets the total to 0; text that fails to parse
                                // leaves the old total but still marks it as custom.
                                if (v == null || v.ToString() == "")
                                {
                                    fyitem.HJ = 0d;
                                }
                                else
                                {
                                    double hj = 0d;
                                    if (double.TryParse(v.ToString(), out hj))
                                    {
                                        fyitem.HJ = hj;
                                    }
                                }

                                // In this model a manually set total also clears the item's flags
                                // tied to that model.
                                if (JjCommon.IsShModel)
                                {
                                    fyitem.SetShTypeCalced(false, true);
                                    fyitem.ShDel = false;
                                    fyitem.IsShItem = false;
                                }
                            }
                            break;
                        case "SB_HJ":
                            {
                                if (!AppSetting.IsYanGongDoc()) break;

                                // Only the band for the period after the current one is editable:
                                // with CurPeriodNo 2, only period 3 is accepted, and it lives at
                                // Periods[2].
                                if (period != AppSetting.CurPeriodNo + 1)
                                {
                                    SysUtils.CxMsgWarning("只能修改当前期的下一期数据", "提示");
                                    return;
                                }

                                // Parent items are not edited directly; returning here also skips
                                // recalculation and history.
                                if (fyitem.HasChild()) return;

                                // A list shorter than the current period still falls through to
                                // recalculation, while one exactly CurPeriodNo long returns
                                // without it.
                                if (fyitem.YG.Periods.Count < AppSetting.CurPeriodNo) break;

                                if (fyitem.YG.Periods.Count < AppSetting.CurPeriodNo + 1) return;

                                var ygPeriod = fyitem.YG.Periods[AppSetting.CurPeriodNo];
                                if (ygPeriod == null) break;

                                ygPeriod.SB_HJ = v.ToStr().ToParseDouble();
                                ygPeriod.JLFS = FyYgJlFs.fyjfSDSRHJ;

                                // Reported and approved amounts stay in step until the approved
                                // amount has been set by hand.
                                if (!ygPeriod.IsSdSetValue)
                                {
                                    ygPeriod.SD_HJ = v.ToStr().ToParseDouble();
                                    ygPeriod.SetPropertyValue(cc.FieldName, v);
                                }
                            }
                            break;
                        case "SD_HJ":
                            {
                                if (!AppSetting.IsYanGongDoc()) break;

                                if (period != AppSetting.CurPeriodNo + 1)
                                {
                                    SysUtils.CxMsgWarning("只能修改当前期的下一期数据", "提示");
                                    return;
                                }

                                if (fyitem.HasChild()) return;

                                // Unlike the reported amount, a missing slot here breaks and so
                                // still recalculates.
                                if (fyitem.YG.Periods.Count <= AppSetting.CurPeriodNo) break;

                                var ygPeriod = fyitem.YG.Periods[AppSetting.CurPeriodNo];
                                ygPeriod.JLFS = FyYgJlFs.fyjfSDSRHJ;
                                ygPeriod.SD_HJ = v.ToStr().ToParseDouble();
                                // Setting this flag stops later reported-amount edits from
                                // overwriting the approved amount.
                                ygPeriod.IsSdSetValue = true;
                                ygPeriod.SetPropertyValue(cc.FieldName, v);
                            }
                            break;
                        default:
                            break;
                    }

                    // Marks the item as needing recalculation; the catalog calculation below picks
                    // it up.
                    fyitem.SetCalced(false, true);

                    View.InvokeAction(CommonActionName.SetCatalogStateChanged);

                    element.SetDocumentChanged();
                }

                if (mementoList.Count > 0 && View.Workspace != null)
                {
                    var work = View.Workspace as IDocumentWorkspace;
                    // Groups the snapshot into one named history entry; result becomes true only
                    // when this is recorded.
                    work.Runer.PerformAction(cux => new ElementHistoryMementoGroup("某个属性值的修改", mementoList), true);
                    result = true;
                }
            }

            // Recalculation and tree refresh run even when the node had no element, so totals are
            // redrawn after every edit.
            if (View.Workspace != null)
            {
                (View.Workspace as IDocumentWorkspace).Calcer.CalcActiveCatalog(false);
            }

            View.ReFrRefreshTreeList();

            if (result)
            {
                RefreshWorkspaceActiveView2();
            }
        }
        #region self

        /// <summary>
        /// Refreshes the active expanded view; a missing view or workspace of another type is
        /// silently skipped.
        /// </summary>
        public void RefreshWorkspaceActiveView2()
        {
            if (View != null)
            {
                var work = View.Workspace as IBaseDocumentWorkspace;
                if (work != null)
                    work.RefreshActiveExpansionView(true);

            }
        }
        #endregion
    }

}
