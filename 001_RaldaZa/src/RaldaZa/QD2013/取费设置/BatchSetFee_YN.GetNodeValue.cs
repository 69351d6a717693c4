/*
 * Supplies the display text for fee-rate cells in a tree list: for each node whose tag yields a
 * GcCatalog, the column's field name picks what to show. Most rate columns go through thin
 * wrappers into FLValue, which looks under the node's element for an FlItem whose "Fl" value
 * equals the field name. FLValue then shows either that item's own FlLv or, in per-column mode,
 * the FlLv of the child item whose Desc equals the column caption. Two other columns show the
 * catalog name or a property value, and GetAdjustFieldName maps adjust-result field names to rate
 * field names.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Controls;

namespace RaldaZa.QD2013.取费设置
{
    public partial class BatchSetFee_YN : System.Windows.Forms.Form
    {
        //得到取费值
        public void OnGetNodeValue(Object sender, GetNodeValueEventArgs e)
        {
            // Both node and column are needed, because the field name and caption that drive every
            // case come from the column.
            if (e.Node == null || e.Column == null)
                return;
            var cat = e.NodeTagAs<GcCatalog>();
            // With no catalog, the display text is left as the tree list produced it.
            if (cat == null)
                return;
            // dwgc is null when the catalog is not a Dwgc; the rate cases then receive an empty
            // string from FLValue and blank the cell.
            Dwgc dwgc = cat as Dwgc;
            string fieldName = e.Column.FieldName;
            // Field names with no case leave DisplayText unchanged.
            switch (fieldName)
            {
                // Each case passes its own field name, which FLValue compares with an FlItem's
                // "Fl" value, so the column FieldName and the stored key must match exactly.
                case "givFeiLv":
                    e.DisplayText = givFeiLv(dwgc, "givFeiLv", e.Column);
                    break;
                case "jyglFeiLv":
                    e.DisplayText = jyglFeiLv(dwgc, "jyglFeiLv", e.Column);
                    break;
                case "jqFeiLv":
                    e.DisplayText = jqFeiLv(dwgc, "jqFeiLv", e.Column);
                    break;
                case "sbglFeiLv":
                    e.DisplayText = sbglFeiLv(dwgc, "sbglFeiLv", e.Column);
                    break;
                case "zxjctFeiLv":
                    e.DisplayText = zxjctFeiLv(dwgc, "zxjctFeiLv", e.Column);
                    break;
                case "blysjxFeiLv":
                    e.DisplayText = blysjxFeiLv(dwgc, "blysjxFeiLv", e.Column);
                    break;
                case "sgynsfyhjFeiLv":
                    e.DisplayText = sgynsfyhjFeiLv(dwgc, "sgynsfyhjFeiLv", e.Column);
                    break;
                case "bcglfFeiLv":
                    e.DisplayText = bcglfFeiLv(dwgc, "bcglfFeiLv", e.Column);
                    break;
                case "zcfFeiLv":
                    e.DisplayText = zcfFeiLv(dwgc, "zcfFeiLv", e.Column);
                    break;
                case "xjbzrglfzlfFeiLv":
                    e.DisplayText = xjbzrglfzlfFeiLv(dwgc, "xjbzrglfzlfFeiLv", e.Column);
                    break;
                case "SrcGlf":
                    e.DisplayText = SrcGlf(dwgc, "SrcGlf", e.Column);
                    break;
                case "zjRate":
                    e.DisplayText = zjRate(dwgc, "zjRate", e.Column);
                    break;
                case "AutoGlfRate":
                    // Only the column with this caption shows the catalog name; other AutoGlfRate
                    // columns keep their default text.
                    if (e.Column.Caption == "比率取费")
                        e.DisplayText = cat.Name;
                    break;
                case "autoZJRate":
                    // Props are scanned in order and the first one whose Fields text contains the
                    // column caption supplies the text; a caption "A" would match a Fields value
                    // "A,B". If nothing matches, the text stays unchanged.
                    if (dwgc == null)
                        break;
                    GcPropList props = (GcPropList)dwgc.Props;
                    if (props == null)
                        break;
                    string str = e.Column.Caption;
                    if (string.IsNullOrEmpty(str))
                        break;
                    foreach (GcProp gcpp in props)
                    {
                        if (string.IsNullOrEmpty(gcpp.Fields))
                            continue;
                        if (gcpp.Fields.Contains(str))
                        {
                            e.DisplayText = (string)gcpp.Value;
                            // Returning here stops at the first match, so later props with the
                            // same caption are never used.
                            return;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// These four wrappers call FLValue without the flag, so the cell shows the matched
        /// FlItem's own FlLv.
        /// </summary>
        string zjRate(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column);
        }

        string sbglFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column);
        }

        string zxjctFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column);
        }

        string sgynsfyhjFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column);
        }

        /// <summary>
        /// These wrappers pass true, so FLValue reads the child item whose Desc equals the column
        /// caption, letting several columns share one FlItem.
        /// </summary>
        string bcglfFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column, true);
        }

        string givFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column, true);
        }

        string jyglFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column, true);
        }

        string jqFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column, true);
        }

        string blysjxFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column, true);
        }

        string zcfFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column, true);
        }

        string xjbzrglfzlfFeiLv(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column, true);
        }

        string SrcGlf(Dwgc cat, string fieldName, DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            return FLValue(cat, fieldName, column, true);
        }

        /// <summary>
        /// 提取类型费率
        /// </summary>
        /// <param name="cat"></param>
        /// <param name="fl"></param>
        /// <param name="column"></param>
        /// <param name="ss"></param>
        /// <returns></returns>
        string FLValue(Dwgc cat, string fl, DevExpress.XtraTreeList.Columns.TreeListColumn column, bool ss = false)
        {
            // An empty string is returned for any missing input, for a catalog that is not an
            // Element, and for an unmatched caption, which shows as a blank cell.
            string result = "";
            FlItem fla;
            double fllv;
            if (cat == null)
            {
                return result;
            }
            if (string.IsNullOrEmpty(fl) || column == null)
            {
                return result;
            }
            Element element = cat as Element;
            if (element == null)
            {
                return result;
            }
            // The search keeps the first FlItem whose "Fl" value, turned into a string, equals fl.
            fla = element.FindElement<FlItem>(t => (t.Get("Fl").ToString() == fl), true);
            if (fla == null)
            {
                return result;
            }
            if (ss)
            {
                // The loop stops at the first child whose Desc equals the caption, so with
                // duplicate Desc values the earlier child wins; with no match, result stays "".
                foreach (FlItem item in fla.Items)
                {
                    if (item.Desc == column.Caption)
                    {
                        fllv = item.FlLv;
                        // double.ToString uses the current culture, so 0.5 shows as "0.5" or "0,5"
                        // depending on the machine.
                        result = fllv.ToString();
                        break;
                    }
                }
            }
            else
            {
                // Without the flag, child items are ignored and the parent's own rate is shown.
                fllv = fla.FlLv;
                result = fllv.ToString();
            }
            return result;
        }

        /// <summary>
        /// Maps six adjust-result field names to rate field names, for example "zjAdjustResult" to
        /// "zjRate" and "glfAdjustResult" to "glfRate"; null, empty or any other name gives "".
        /// </summary>
        string GetAdjustFieldName(string fieldName)
        {
            string result = "";
            if (string.IsNullOrEmpty(fieldName))
            {
                return result;
            }
            if ((fieldName == "glfAdjustResult"))
            {
                result = "glfRate";
            }
            else
            {
                if ((fieldName == "bcglfAdjustResult"))
                {
                    result = "bcglfFeiLv";
                }
                else
                {
                    if ((fieldName == "sgynsfyhjAdjustResult"))
                    {
                        result = "sgynsfyhjFeiLv";
                    }
                    else
                    {
                        if ((fieldName == "gcqfAdjustResult"))
                        {
                            result = "gcqfFeiLv";
                        }
                        else
                        {
                            if ((fieldName == "zjAdjustResult"))
                            {
                                result = "zjRate";
                            }
                            else if ((fieldName == "zjglfAdjustResult"))
                            {
                                result = "zjglfFeiLv";
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
