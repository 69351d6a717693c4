/*
 * Builds the value shown in a tree cell of a consumption-quota band by matching the lower-cased
 * field name against fixed groups of fields. Detail rows read from the element cast to HLItem.
 * Total cells (CellTotal) are mostly computed from the element's HLItem children, and the jg and
 * hlqd totals are also scaled by XzSampleHelper.CalcJpTimes over those children. In Fl mode the
 * cost-component fields are read through ReversalAttrObjValue instead of being summed. Unknown
 * field names return the supplied default.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.消耗量.Actions
{
    /// <summary>
    /// 消耗量定额帮助类
    /// </summary>
    public partial class XhlBandHelper : ElementListBandHelper<ConsumeCompositionsFrm>
    {
        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            object result = null;
            try
            {
                // hl is null when the element is not an HLItem, so detail cells show 0 for sl and
                // tzsl, 0 for the jg and hlqd groups, and null for the cost-component groups.
                var hl = element as HLItem;
                // A null fieldname throws here; the catch below handles it and the method returns
                // null.
                switch (fieldname.ToLower())
                {
                    case "name": result = element.Name; break;
                    case "sl": result = hl != null ? hl.Sl : 0; break;
                    case "tzsl": result = hl != null ? hl.Tzsl : 0; break;
                    // jg, jgqd and rgqd all resolve to the same value.
                    case "jg":
                    case "jgqd":
                    case "rgqd":
                        double jg = 0;
                        if (cellstate == TreeCellState.CellTotal)
                        {
                            // Total is the sum of Jg × Gclh over the children, then scaled. For
                            // example, children with Jg 10, Gclh 2 and Jg 5, Gclh 4 give 40 before
                            // scaling.
                            jg = element.ReversalChildren<HLItem>().Sum(s => s.Jg * s.Gclh) * XzSampleHelper<ConsumeCompositionsFrm>.Instance.CalcJpTimes(element.ReversalChildren<HLItem>());
                        }
                        else if (hl != null)
                        {
                            jg = AsDouble(hl.Jg);
                        }

                        result = jg;
                        break;
                    case "jgrgf":
                    case "jgjsf":
                    case "jgzcbf":
                    case "jgjxf":
                    case "jgqtf":
                        // tzz is the one-character key passed to GetValue; each of the five field
                        // names maps to its own key.
                        string tzz = "";
                        switch (fieldname.ToLower())
                        {
                            case "jgrgf": tzz = "人"; break;
                            case "jgjsf": tzz = "技"; break;
                            case "jgzcbf": tzz = "主"; break;
                            case "jgjxf": tzz = "机"; break;
                            case "jgqtf": tzz = "其"; break;
                            default:
                                result = "";
                                break;
                        }

                        XsTzFs zfs = XsTzFs.Xs;
                        if (hl != null)
                            zfs = hl.ReversalParent<Element>() is HLItem HL_p1 ? HL_p1.Xszf : hl.Xszf;

                        if (cellstate == TreeCellState.CellTotal)
                        {
                            // In Fl mode, the field name with "jgq" rewritten as "Jgq" names the
                            // attribute to read; totals pass the element's full type name instead
                            // of an instance.
                            result = zfs == XsTzFs.Fl ? AsDouble(fieldname.ReplaceString("jgq", "Jgq").ReversalAttrObjValue(element.GetType().FullName)) : element.ReversalChildren<HLItem>().Sum(s => s.GetValue(tzz));
                        }
                        else if (hl != null)
                        {
                            result = zfs == XsTzFs.Fl ? AsDouble(fieldname.ReplaceString("jgq", "Jgq").ReversalAttrObjValue(hl)) : AsDouble(hl.GetValue(tzz));
                        }
                        break;
                    case "hlqd":
                        double hlqd = 0;
                        if (cellstate == TreeCellState.CellTotal)
                        {
                            // Works like the jg total, but each child's Hlqd is weighted by
                            // TzslToGclh instead of Gclh.
                            hlqd = element.ReversalChildren<HLItem>().Sum(d => d.Hlqd * d.TzslToGclh) * XzSampleHelper<ConsumeCompositionsFrm>.Instance.CalcJpTimes(element.ReversalChildren<HLItem>());
                        }
                        else if (hl != null)
                        {
                            hlqd = AsDouble(hl.Hlqd);
                        }
                        result = hlqd;
                        break;
                    case "hlqdrgf":
                    case "hlqdjsf":
                    case "hlqdzcbf":
                    case "hlqdjxf":
                    case "hlqdqtf":
                        string tzzDj = "";
                        switch (fieldname.ToLower())
                        {
                            case "hlqdrgf": tzzDj = "人"; break;
                            case "hlqdjsf": tzzDj = "技"; break;
                            case "hlqdzcbf": tzzDj = "主"; break;
                            case "hlqdjxf": tzzDj = "机"; break;
                            case "hlqdqtf": tzzDj = "其"; break;
                            default:
                                result = "";
                                break;
                        }

                        if (cellstate == TreeCellState.CellTotal)
                        {
                            // Unlike the jg group, this checks the element's own Xszf and needs hl
                            // to be non-null, so a non-HLItem total always sums GetSlValue.
                            result = hl != null && hl.Xszf == XsTzFs.Fl ? AsDouble(fieldname.ReplaceString("hlq", "Hlq").ReversalAttrObjValue(element.GetType().FullName)) : element.ReversalChildren<HLItem>().Sum(s => s.GetSlValue(tzzDj));
                        }
                        else if (hl != null)
                        {
                            result = hl.Xszf == XsTzFs.Fl ? AsDouble(fieldname.ReplaceString("hlq", "Hlq").ReversalAttrObjValue(hl)) : hl.GetSlValue(tzzDj);
                        }
                        break;
                    default:
                        result = defvalue;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported here instead of being rethrown; result is returned as it
                // stood, which is null if no branch had assigned it yet.
                MyEmbedded.Instance.SetInfo($"补充信息".FormatString("{0}", ex.Message));
            }
            return result;
        }
    }
}
