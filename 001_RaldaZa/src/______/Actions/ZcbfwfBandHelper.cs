/*
 * Supplies cell values for a tree list of FyItem rows and refreshes the workspace view after
 * input. GetAndSetVal attaches DoGetNodeValue1 as the control's value reader. That reader asks
 * GetNodeValueExtand for period and completion figures and falls back to the element's extended
 * property when the answer is null. GetNodeValueExtand answers only for the ZCBFWF_ZFYHJ table
 * type and only when AppSetting.IsYanGongDoc() is true. Period columns also need a parent band
 * caption containing 月份 with a positive number. Doubles near zero are shown as blank cells.
 */
using System;
using System.Text.RegularExpressions;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
namespace 总承包服务费.Actions
{
    public partial class ZcbfwfBandHelper : ElementListBandHelper<总承包服务费窗体>
    {
        /// <summary>
        /// 输入后更新界面
        /// </summary>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            View.Workspace.RefreshView(true);
        }

        private object GetElementValue(Element element, string fieldname)
        {
            return element.GetExtPropValue(fieldname);
        }

        public void GetAndSetVal(cxTreeList treeList)
        {
            // Assigning replaces any handlers set before, so cell reads then go through
            // DoGetNodeValue1.
            treeList.OnGetNodeValue = DoGetNodeValue1;
            treeList.OnSetNodeValue = DoSetNodeValue;
        }

        /// <summary>
        /// 获取验工列
        /// </summary>
        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            object result = null;
            if (element == null)
                return result;
            if (string.IsNullOrEmpty(fieldname))
                return result;

            Regex regex = new Regex("月份");
            bool regexSucess = false;
            int period = -1;
            if (AppSetting.IsYanGongDoc())
            {
                // A missing parent band yields an empty caption, which cannot match, so period
                // columns stay null.
                regexSucess = regex.IsMatch(band.ParentBand?.Caption ?? "");
                if (regexSucess)
                {
                    // The first run of digits is the period number, so a caption of 3月份 gives 3; a
                    // result that is not positive is treated as no match.
                    period = Regex.Match(band.ParentBand.Caption, "\\d+").Value.ToInt();
                    regexSucess = period > 0;
                }
            }

            string str = this.View.GetFyTableType();
            // Every other table type returns null, leaving the caller to fall back to the extended
            // property.
            if (str != RaldaZa.ZCBFWF.FormsMgr.TableName.ZCBFWF_ZFYHJ)
                return result;
            if (!(element is FyItem))
                return result;

            FyItem item = element as FyItem;
            if (fieldname == ColumName_ObjIdentity.PERIOD_SB_HJ)
            {
                if (AppSetting.IsYanGongDoc() && regexSucess)
                {
                    // Periods are one-based: with period 3 the list must hold at least 3 entries
                    // and index 2 is read, otherwise null is returned.
                    if (item.YG.Periods.Count >= period)
                    {
                        result = item.YG.Periods[period - 1].SB_HJ;
                    }
                }
            }
            else if (fieldname == ColumName_ObjIdentity.PERIOD_SD_HJ)
            {
                if (AppSetting.IsYanGongDoc() && regexSucess)
                {
                    if (item.YG.Periods.Count >= period)
                    {
                        result = item.YG.Periods[period - 1].SD_HJ;
                    }
                }
            }
            else if (fieldname == ColumName_ObjIdentity.WC_BL)
            {
                if (AppSetting.IsYanGongDoc())
                {
                    // Completion figures come from the summary and do not depend on the band
                    // caption, only on the document mode.
                    result = item.YG.Summary.WC_BL;
                }
            }
            else if (fieldname == ColumName_ObjIdentity.WC_HJ)
            {
                if (AppSetting.IsYanGongDoc())
                {
                    result = item.YG.Summary.WC_HJ;
                }
            }
            return result;
        }

        /// <summary>
        /// 刷新当前文档
        /// </summary>
        public void RefreshWorkspaceActiveView2()
        {
            IBaseExpansionView expv = View;
            // The break makes the loop run at most once, acting as a null-guarded single refresh.
            while (expv != null && expv.GetWorkspace() != null)
            {
                expv.GetWorkspace().RefreshActiveExpansionView(true);
                break;
            }
        }

        /// <summary>
        /// 获取在树编辑控件显示所需的数据
        /// </summary>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Node.Tag == null) return;
            if (e.Column == null) return;
            TreeListColumn col = (TreeListColumn)e.Column;

            Element ele = e.NodeTagAs<Element>();
            if (!(ele is FyItem))
            {
                return;
            }

            // The column's parent band is passed so its parent caption can select the period.
            object valTemp = this.GetNodeValueExtand(ele, (string)col.FieldName, null, e.CellState, col.ParentBand);
            // A null from the extended lookup, including every non-period column, falls back to
            // the property with the same field name.
            e.Val = valTemp ?? this.GetElementValue(ele, (string)col.FieldName);
            if (e.Val is double)
            {
                // Magnitudes below 1e-8, such as 0.0 or 3e-9, display as empty cells instead of
                // zero.
                if (Math.Abs((double)e.Val) < 0.00000001)
                {
                    e.Val = null;
                }
            }
        }
    }
}
