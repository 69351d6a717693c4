/*
 * Maps a column name of the 分部分项 tree grid to the value shown for one element, and returns the
 * supplied default for anything that is not an XmItem. Most columns read named fee amounts through
 * getFeeR or getFeeVal. Total columns add the _0, _1 and unsuffixed amounts of one group, and the
 * QTY columns scale an amount by R(xmitem) or baojia(). Any column name not matched by a case goes
 * to a pattern stage that builds the fee name from the column name. Depending on the cell state
 * and the parent catalog's row style, that stage may then replace the value with the result of
 * GetDzqInfo.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions
{
    /// <summary>
    /// 分部分项表字段处理
    /// </summary>
    public partial class FbfxBandHelper : ElementListBandHelper<BillQuantity.BillQuantityForm>
    {
        /// <summary>
        /// Returns defvalue unchanged when element is not an XmItem, or when a matched case does
        /// not assign; cellstate only matters in the default branch.
        /// </summary>
        public override object GetNodeValueExtand(Model.Element element, string fieldname, object defvalue, UIControl.TreeCellState cellstate)
        {
            object retValue = defvalue;
            Model.XmItem xmitem = element as Model.XmItem;
            if (xmitem == null)
                return retValue;

            switch (fieldname)
            {
                // The QTY columns multiply the amount named after the column's number ("量", "量3",
                // "量4", "量5") by R(xmitem); QTY4BJ reads the same "量4" amount but scales it by
                // baojia() instead.
                case "QTY":
                    retValue = (getFeeR(xmitem, "量") * R(xmitem));
                    break; 
                case "QTY4":
                    retValue = (getFeeR(xmitem, "量4") * R(xmitem));
                    break;
                case "QTY4BJ":
                    retValue = (getFeeR(xmitem, "量4") * baojia());
                    break;
                case "QTY3":
                    retValue = (getFeeR(xmitem, "量3") * R(xmitem));
                    break;
                case "QTY5":
                    retValue = (getFeeR(xmitem, "量5") * R(xmitem));
                    break;

                // Group 3 uses "量3" for labour, "量3_0" for material and "量3_1" for machinery, and
                // 工程造价3 is their sum; the 品牌 columns and the plain columns below follow the same
                // pattern for group 2.
                case "人工费3":
                    retValue = getFeeR(xmitem, "量3");
                    break;

                case "材料费3":
                    retValue = getFeeR(xmitem, "量3_0");
                    break;

                case "机械费3":
                    retValue = getFeeR(xmitem, "量3_1");
                    break;

                case "工程造价3":
                    retValue = (getFeeR(xmitem, "量3_0") + getFeeR(xmitem, "量3_1") + getFeeR(xmitem, "量3"));
                    break;

                // Unlike the groups around it, this total adds values from getFeeVal rather than
                // getFeeR.
                case "工程造价285":
                    retValue = (getFeeVal(xmitem, "材料费285") + getFeeVal(xmitem, "机械费285") + getFeeVal(xmitem, "人工费285"));
                    break;

                case "专业标识":
                    retValue = GetSpItemName(xmitem);
                    break;


                case "工程造价品牌":
                    retValue = (getFeeR(xmitem, "量2_0品牌") + getFeeR(xmitem, "量2_1品牌") + getFeeR(xmitem, "量2品牌"));
                    break;
                case "材料费2品牌":
                    retValue = getFeeR(xmitem, "量2_0品牌");
                    break;
                case "机械费2品牌":
                    retValue = getFeeR(xmitem, "量2_1品牌"); 
                    break; 
                case "人工费2品牌":
                    retValue = getFeeR(xmitem, "量2品牌");
                    break;

                case "工程造价":
                    retValue = (getFeeR(xmitem, "量2_0") + getFeeR(xmitem, "量2_1") + getFeeR(xmitem, "量2"));
                    break;
                case "材料费":
                    retValue = getFeeR(xmitem, "量2_0");
                    break;
                case "机械费":
                    retValue = getFeeR(xmitem, "量2_1"); 
                    break;
                case "人工费":
                    retValue = getFeeR(xmitem, "量2");
                    break;
                // Divides the group 2 total by the item's project quantity and rounds to the
                // places set in DBJBaoLiuXiaoShu2; for example, 250 over a quantity of 4 gives
                // 62.5. If the sum's text does not parse, val stays 0. A quantity of 0 gives
                // Infinity or NaN, which Math.Round returns unchanged.
                case "综合单价":
                    double val = 0;
                    object x = (getFeeR(xmitem, "量2_0") + getFeeR(xmitem, "量2_1") + getFeeR(xmitem, "量2"));
                    if (x != null)
                        double.TryParse(x.ToString(), out val);
                    retValue = Math.Round(val / xmitem.ProjectQuantity, ConfigR.ValueAs<int>("DBJBaoLiuXiaoShu2"));//综合单价
                    break;

                // Divides the group 4 total by GetQtyTarget and, when the output6 switch is on,
                // also by the target item quantity; for example, 1200 / 10 / 2 gives 60 before
                // rounding. With the switch off, mbsl stays 1.
                case "综合单价4BJ":
                    object y = (getFeeR(xmitem, "量4_0") + getFeeR(xmitem, "量4_1") + getFeeR(xmitem, "量4"));
                   
                    double mbsl = 1;
                    if (Anticollision.ValueAs<bool>("output6"))
                    {
                        mbsl = XmItemAPI.GetTargetXmItemQuantity(xmitem);
                    }
                    retValue = Math.Round(Convert.ToDouble(y) / this.GetQtyTarget(xmitem) / mbsl, ConfigR.ValueAs<int>("DBJBaoLiuXiaoShu2"));//综合单价
                    break;

                // Multiplies the item's QTY, after ConvI, by the "量4" amount.
                case "合价":
                    retValue = ConvI(xmitem.QTY) * getFeeR(xmitem, "量4");     // 合价
                    break;
                // Takes the group 3 total through its text form, so a sum that does not parse as a
                // double yields 0.
                case "合价3":
                    {
                        double val2 = 0;
                        object x2 = (getFeeR(xmitem, "量3_0") + getFeeR(xmitem, "量3_1") + getFeeR(xmitem, "量3"));
                        if (x2 != null)
                            double.TryParse(x2.ToString(), out val2);
                        retValue = val2;// 合价
                    }
                    break;

                // Falls back to an empty string rather than to defvalue when there is no
                // calculation info.
                case "组价方式":
                    retValue = xmitem.CalcedInfo != null ? xmitem.CalcedInfo.RcMode : ""; break;

                case "未记取费用":
                    // When CalcedInfo is null the supplied default is kept, much as 组价方式 above
                    // falls back to an empty string.
                    if (xmitem.CalcedInfo != null)
                        retValue = xmitem.CalcedInfo.AllRwCostValue * ConvI(xmitem.QTY);
                    break;

                // Requires XmInfo to be set on the item.
                case "单位":
                    retValue = xmitem.XmInfo.Unit;
                    break;

                case "工料机":
                    retValue = GcItemAPI.IsGljElement(xmitem);
                    break;
                // The yongliang columns return the raw amounts, without the R(xmitem) scaling that
                // the QTY columns apply.
                case "yongliang":
                    retValue = getFeeR(xmitem, "量");
                    break;

                case "yongliang2":
                    retValue = getFeeR(xmitem, "量2");
                    break;

                case "yongliang2_1":
                    retValue = getFeeR(xmitem, "量2_1");
                    break;

                case "yongliang2_0":
                    retValue = getFeeR(xmitem, "量2_0");
                    break;

                case "yongliang3":
                    retValue = getFeeR(xmitem, "量3");
                    break;

                case "yongliang3_1":
                    retValue = getFeeR(xmitem, "量3_1");
                    break;

                case "yongliang3_0":
                    retValue = getFeeR(xmitem, "量3_0");
                    break;

                // Each tax-exclusive column reads the getFeeVal entry of the same name, except
                // 不含税单价, which reads 不含税综合单价.
                case "不含税单价":
                    retValue = getFeeVal(xmitem, "不含税综合单价");
                    break;

                case "不含税材料费":
                    retValue = getFeeVal(xmitem, "不含税材料费");
                    break;

                case "不含税机械费":
                    retValue = getFeeVal(xmitem, "不含税机械费");
                    break;

                case "不含税人工费":
                    retValue = getFeeVal(xmitem, "不含税人工费");
                    break;

                case "索引":
                    retValue = xmitem.SortCode;
                    break;

                // Requires CalcedInfo to be non-null. A GcCell of type 费率 yields its expression
                // text, and no cell yields "". Any other cell is cast to XmCell to read its
                // result, so it must be one or the cast throws.
                case "人工的基价":
                    var a = xmitem.CalcedInfo.CalingCell("人工费");
                    if (a as Model.GcCell != null && ((Model.GcCell)a).Type == Model.CellType.费率)
                    {
                        retValue = ((Model.GcCell)a).ValueExpress;
                    }
                    else
                    {
                        retValue = a == null ? "" : ((Model.XmCell)a).ValueResult;
                    }
                    break;
                default:
                    // Columns starting with 量 choose a fee from the segment after the first
                    // underscore. With no underscore, or with "1", the fee is "量". Otherwise every
                    // "3" is removed from the segment, so "量_2" reads "量2", "量_3" reads "量" and
                    // "量_23" reads "量2".
                    if (fieldname.StartsWith("量"))
                    {
                        string s = "1";
                        if (-1 != fieldname.IndexOf("_", 0))
                        {
                            string[] ss = fieldname.Split('_');
                            s = ss[1];
                        }

                        if ("1" == s)
                            retValue = getFeeR(xmitem, "量");
                        else
                            retValue = getFeeR(xmitem, "量" + s.Replace("3", ""));
                    }

                    // This step runs after the 量 step rather than instead of it, so it can
                    // override that value. A column of exactly "单价" passes the value found so far
                    // to 营业税金及附加之综合单价 to get the fee name. Otherwise, removing 单价 leaves "0" for
                    // 材料费 or "1" for 机械费, and any other remainder keeps the current value.
                    if (-1 != fieldname.IndexOf("单价", 0))
                    {
                        if (fieldname.Length == 2)
                            retValue = getFeeVal(xmitem, 营业税金及附加之综合单价(retValue));
                        else
                        {
                            string s = fieldname.Replace("单价", "");
                            switch (s)
                            {
                                case "0":
                                    s = "材料费";
                                    retValue = getFeeVal(xmitem, s);
                                    break;

                                case "1":
                                    s = "机械费";
                                    retValue = getFeeVal(xmitem, s);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }

                    // With a non-default cell state, GetDzqInfo replaces the value only for a
                    // CalcItem that is also a GcSubItem and whose parent catalog from
                    // xxparentcatalog has RowStyle Charge. The element is cast to XmSubItem for
                    // that lookup, so such items must also be XmSubItem.
                    if (cellstate != default(UIControl.TreeCellState))
                    { 
                        if (element as Model.GcSubItem != null && element is Model.CalcItem)
                        {
                            Model.XmCatalog pxm = xxparentcatalog(((Model.XmSubItem)element));
                            if (pxm != null && pxm.RowStyle == Model.RowStyle.Charge)
                            {
                                retValue = GetDzqInfo(element, retValue);
                            }
                        }
                    }
                    else
                    {
                        GetDzqInfo(element, retValue);
                    }
                    break;
            }
            return retValue;
        }
    }
}
