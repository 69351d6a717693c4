/*
 * Supplies cell values for a tree-list grid of fee items, returning per-period and cumulative 验工
 * amounts where a column sits under a "提一随" band. GetAndSetVal installs DoGetNodeValue1 as the
 * tree list's value getter. DoGetNodeValue1 first asks GetNodeValueExtand for a period value and
 * falls back to the element's extension property. The period number comes from the parent band
 * caption, not from the column itself. After any cell edit the whole workspace view is refreshed.
 */
using System;
using System.Text.RegularExpressions;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013.QDCommon;

namespace 暂列金额明细表.Actions
{
    public partial class ZljDetailBandHelper : ElementListBandHelper<暂列金额明细表.暂列金额明细表窗体>
    {
        /// <summary>
        /// 单元格值改变后，刷新
        /// </summary>
        /// <param name="element"></param>
        /// <param name="fieldname"></param>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            // Runs after every edit, whatever the element or field.
            this.View.Workspace.RefreshView(true);
        }

        private object GetExtValue(Element element, string fieldname)
        {
            return element.GetExtPropValue(fieldname);
        }

        /// <summary>
        /// 取验工各期金额及累计完成金额
        /// </summary>
        /// <param name="element"></param>
        /// <param name="fieldname"></param>
        /// <param name="defvalue"></param>
        /// <param name="cellstate"></param>
        /// <param name="band"></param>
        /// <returns></returns>
        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            object retVal = null;

            if (element == null) return retVal;

            if (!string.IsNullOrEmpty(fieldname))
            {
                // A caption such as "提一随3" yields period 3 from capture group 1.
                Regex reg = new Regex(@"提一随(\d+)");
                var matched = false;
                // Stays -1 unless this is a 验工 document and the parent caption matches.
                var periodNo = -1;
                if (AppSetting.IsYanGongDoc())
                {
                    // A missing parent band counts as an empty caption, so it simply does not
                    // match.
                    matched = reg.IsMatch(band.ParentBand?.Caption ?? "");
                    if (matched)
                        periodNo = reg.Match(band.ParentBand.Caption).Groups[1].Value.ToInt();
                }

                // Only FyItem elements in a jjfy fee table get values here; anything else returns
                // null and the caller falls back.
                if (View.GetFyTableType() == SystemConst.jjfy && element is FyItem)
                {
                    FyItem fi = element as FyItem;
                    if (fieldname == SystemConst.SCBH_FYFK)
                    {
                        if (AppSetting.IsYanGongDoc() && matched) //是验工且是提一随
                        {
                            // The caption number is one-based and Periods is zero-based: period 3
                            // reads Periods[2], and nothing is returned when fewer than 3 periods
                            // exist.
                            if (fi.YG.Periods.Count >= periodNo)
                                retVal = fi.YG.Periods[periodNo - 1].SB_HJ;
                        }
                    }
                    else if (fieldname == SystemConst.SCBH_YG_SD_HJ)
                    {
                        if (AppSetting.IsYanGongDoc() && matched) //是验工且是提一随
                        {
                            if (fi.YG.Periods.Count >= periodNo)
                                retVal = fi.YG.Periods[periodNo - 1].SD_HJ;
                        }
                    }
                    else if (fieldname == SystemConst.SCBH_ZFRZB)
                    {
                        if (AppSetting.IsYanGongDoc())
                        {
                            // matched is not checked here; with periodNo at -1 this test always
                            // passes, so the summary total is returned for any band in a 验工
                            // document.
                            if (fi.YG.Periods.Count >= periodNo)
                                retVal = fi.YG.Summary.WC_HJ;
                        }
                    }
                }
            }
            return retVal;
        }

        public void GetAndSetVal(cxTreeList treeList)
        {
            treeList.OnGetNodeValue = DoGetNodeValue1;
            treeList.OnSetNodeValue = DoSetNodeValue;
        }

        public void RefreshWorkspaceActiveView2()
        {
            var activeview = View;
            if (activeview != null && activeview.GetWorkspace() != null)
                activeview.GetWorkspace().RefreshActiveExpansionView(true);
        }

        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            // Untagged nodes or a missing column leave the cell value untouched.
            if (e.Node == null || e.Node.Tag == null) return;
            if (e.Column == null) return;

            var col = (TreeListColumn)e.Column;
            var element = e.NodeTagAs<Element>();

            if (element is FyItem)
            {
                var val = GetNodeValueExtand(element, col.FieldName, null, e.CellState, col.ParentBand);
                // A null period value falls back to the element's extension property of the same
                // field name.
                e.Val = val ?? GetExtValue(element, col.FieldName);
                // Doubles within 1e-8 of zero display blank, e.g. 0.000000001 becomes null.
                if (e.Val is double && Math.Abs((double)e.Val) < 1e-08)
                    e.Val = null;
            }
        }
    }
}
