/*
 * Fills an XML export tree for one project entry: its name, type, area, dates, cost totals, source
 * codes, material lines and fee lines. Option.DzType decides which fields carry data and which are
 * written as empty strings, and a null item writes a blank skeleton with the same tags. Material
 * lines are written recursively, so nested children become nested ITEM elements. The two small
 * property copiers at the end have no null handling of their own.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Ado;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Business;
using RaldaZa.QD2013.Gfxmqd2013;
using RaldaZa.QD2013.Model;
using Newtonsoft.Json;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// Writes every tag for one project node from gc. A null gc writes blank values throughout.
        /// In 招标清单含定额 mode the name, time and cost fields are also blanked, but PRJUNITPROP, GCPROP
        /// and AREAINFO still carry data.
        /// </summary>
        private void GC_AddRowIn(XElement gcNode, XmItem gc)
        {
            try
            {
                // Most fields below follow this pattern: blank when gc is null or the mode is
                // 招标清单含定额, otherwise filled from gc.
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "GCNAME", "");
                }
                else
                {
                    SetNodeValue(gcNode, "GCNAME", gc.XmName);
                }

                // These three fields depend only on gc being null, so they are filled even in
                // 招标清单含定额 mode.
                if (gc == null)
                {
                    SetNodeValue(gcNode, "PRJUNITPROP", "");
                }
                else
                {
                    SetNodeValue(gcNode, "PRJUNITPROP", gc.GcType);
                }
                if (gc == null)
                {
                    SetNodeValue(gcNode, "GCPROP", "");
                }
                else
                {
                    SetNodeValue(gcNode, "GCPROP", gc.TempProps);
                }
                if (gc == null)
                {
                    SetNodeValue(gcNode, "AREAINFO", "");
                }
                else
                {
                    SetNodeNumber(gcNode, "AREAINFO", gc.Area);
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "BEGINTIME", "");
                }
                else
                {
                    // Times are numeric values rounded to two places before writing.
                    SetNodeNumber(gcNode, "BEGINTIME", RoundNum(gc.BeginTime, 2));
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "FINISHTIME", "");
                }
                else
                {
                    SetNodeNumber(gcNode, "FINISHTIME", RoundNum(gc.EndTime, 2));
                }
                // TBYBJZRQ ends up empty in both branches.
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "TBYBJZRQ", "");
                }
                else
                {
                    SetNodeValue(gcNode, "TBYBJZRQ", "");
                }

                // Source codes are joined with "||" with no leading separator, so codes A, B and C
                // give "A||B||C".
                string es0codes = "";

                // Matches the FjDzType member whose value is zero, whatever its name, as well as
                // 预算造价. In any other mode ES0CODES stays empty.
                if (((int)Option.DzType == 0) || Option.DzType == FjDzType.预算造价)
                {
                    if (gc != null)
                    {
                        // A direct cast, so a DeHs value of another type throws here. The outer
                        // catch then turns that into the generic failure.
                        foreach (var file in ((DeHs)gc.DeHs).DePubHsLogs)
                        {
                            if (es0codes.IsNotEmpty())
                            {
                                es0codes += "||";
                            }
                            es0codes += file.Es0Code;
                        }
                    }
                }
                // ES0CODES is written in every case, as an empty string when no codes were
                // collected.
                SetNodeValue(gcNode, "ES0CODES", es0codes);
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "HTFY", "");
                }
                else
                {
                    SetNodeNumber(gcNode, "HTFY", RoundNum(gc.GetPropValueD("HTFY"), 2));
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "ZXJ", "");
                }
                else
                {
                    // ZXJ is HTFY minus RGF, rounded after subtracting. For example, 1000.456 -
                    // 200.123 = 800.333, which becomes 800.33.
                    SetNodeNumber(gcNode, "ZXJ", RoundNum(gc.GetPropValueD("HTFY") - gc.GetPropValueD("RGF"), 2));
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "RGF", "");
                }
                else
                {
                    SetNodeNumber(gcNode, "RGF", RoundNum(gc.GetPropValueD("RGF"), 2));
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "CLF", "");
                }
                else
                {
                    SetNodeNumber(gcNode, "CLF", RoundNum(gc.GetPropValueD("CLF"), 2));
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "JXF", "");
                }
                else
                {
                    SetNodeNumber(gcNode, "JXF", RoundNum(gc.GetPropValueD("JXF"), 2));
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "GLF", "");
                }
                else
                {
                    // GLF and LR read properties whose keys differ from the XML tag names.
                    SetNodeNumber(gcNode, "GLF", RoundNum(gc.GetPropValueD("管理费"), 2));
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "LR", "");
                }
                else
                {
                    SetNodeNumber(gcNode, "LR", RoundNum(gc.GetPropValueD("利润"), 2));
                }
                // QTF5 is empty in both branches.
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "QTF5", "");
                }
                else
                {
                    SetNodeValue(gcNode, "QTF5", "");
                }
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    SetNodeValue(gcNode, "HTZJ", "");
                }
                else
                {
                    SetNodeNumber(gcNode, "HTZJ", RoundNum(gc.GetPropValueD("HTZJ"), 2));
                }
                XElement addXml = GetNode(gcNode, "ADDITIONAL_DATA");
                // When gc is null, has no HlItems, or the mode is 招标清单含定额, one blank ITEM keeps
                // the ADDITIONAL_DATA structure present. Otherwise there is one ITEM per HlItem.
                if (gc == null || gc.HlItems.Count() == 0 || Option.DzType == FjDzType.招标清单含定额)
                {
                    XElement ad = GetNode(addXml, "ITEM");
                    item_lab(ad, null, false);
                }
                else
                {
                    foreach (var hl in gc.HlItems)
                    {
                        XElement ad = GetNode(addXml, "ITEM");
                        item_lab(ad, hl, false);
                    }
                }
                XElement dji = GetNode(gcNode, "DJBZ");
                // ISNODEFILE is "1" only when gc.IsOnlyPrice is true, and this holds regardless of
                // DzType.
                if (gc == null)
                {
                    SetNodeValue(dji, "ISNODEFILE", "");
                }
                else
                {
                    if (gc.IsOnlyPrice)
                    {
                        SetNodeValue(dji, "ISNODEFILE", "1");
                    }
                    else
                    {
                        SetNodeValue(dji, "ISNODEFILE", "");
                    }

                }
                // Fee lines come from the project's report, looked up through GetFile(). If
                // GetFile() returns null outside 招标清单含定额 mode, no ITEM is written under DJBZ.
                if (gc == null || Option.DzType == FjDzType.招标清单含定额)
                {
                    XElement xitem = GetNode(dji, "ITEM");
                    fyitem_lab(xitem, null);
                }
                else if (GetFile() != null)
                {
                    // The "as" cast yields null when the report is not an FyTable, and that case
                    // falls into the single blank ITEM branch.
                    FyTable tb = GetFile().XmReports.GetXmRepot(gc) as FyTable;
                    if (tb == null || tb.Items.Count == 0)
                    {
                        XElement xitem = GetNode(dji, "ITEM");
                        fyitem_lab(xitem, null);
                    }
                    else
                    {
                        foreach (var fy in tb.Items)
                        {
                            XElement xitem = GetNode(dji, "ITEM");
                            fyitem_lab(xitem, fy);
                        }
                    }
                }
            }
            catch
            {
                // Any failure above is replaced by a new Exception with a fixed message. The
                // original exception is not passed on as the inner exception.
                throw new Exception("XElement注册失败1");
            }
        }

        
        /// <summary>
        /// Writes one material line into xi, or blanks when hl is null. It then recurses into
        /// hl.Children, passing isChild as true so that child lines are told apart in BASECODE.
        /// </summary>
        private void item_lab(XElement xi, HLItem hl, bool isChild = false)
        {
            XElement fy_sj = null;
            try
            {
                if (hl == null)
                {
                    SetNodeValue(xi, "CLMC", "");
                }
                else
                {
                    // Name is trimmed before writing. A null Name here would throw and surface as
                    // the method's generic failure.
                    SetNodeValue(xi, "CLMC", hl.Name.Trim());
                }
                if (hl == null)
                {
                    SetNodeValue(xi, "CLDW", "");
                }
                else
                {
                    // CLDW is the material's unit of measure.
                    SetNodeValue(xi, "CLDW", hl.Unit);
                }
                if (hl == null)
                {
                    SetNodeValue(xi, "BASEPRICE", "");
                }
                else
                {
                    SetNodeValue(xi, "BASEPRICE", hl.Jczj);
                }
                if (hl == null)
                {
                    SetNodeValue(xi, "GCPROP", "");
                }
                else
                {
                    SetNodeValue(xi, "GCPROP", hl.TempProps);
                }
                if (hl == null)
                {
                    SetNodeValue(xi, "NUM", "");
                }
                else
                {
                    SetNodeValue(xi, "NUM", hl.GclNum);
                }
                if (hl == null)
                {
                    SetNodeValue(xi, "HTQDSL", "");
                }
                else
                {
                    SetNodeValue(xi, "HTQDSL", hl.HtqdNum);
                }
                if (hl == null)
                {
                    SetNodeValue(xi, "JSQDSL", "");
                }
                else
                {
                    // The settlement quantity is rounded to five places, converted to double and
                    // formatted with double.ToString(). The text therefore follows default double
                    // formatting under the current culture instead of SetNodeNumber.
                    SetNodeValue(xi, "JSQDSL", Convert.ToDouble(RoundNum(hl.JsqdNum, 5)).ToString());
                }

                // The decimals depend on the name. Names containing 子目 keep four places, others
                // three, so a price of 12.34567 becomes 12.3457 or 12.346.
                if (hl == null)
                {
                    SetNodeValue(xi, "DJLXBH", "");
                }
                else if (hl.Name.Contains("子目"))
                {
                    SetNodeNumber(xi, "DJLXBH", RoundNum(hl.Price, 4));
                }
                else
                {
                    SetNodeNumber(xi, "DJLXBH", RoundNum(hl.Price, 3));
                }
                if (hl == null)
                {
                    SetNodeValue(xi, "ISMANUFAC", "");
                }
                else
                {
                    SetNodeValue(xi, "ISMANUFAC", hl.IfZcGlc);
                }
                if (hl == null)
                {
                    SetNodeValue(xi, "ISMANUFAC1", "");
                }
                else
                {
                    SetNodeValue(xi, "ISMANUFAC1", hl.IsZlResMat);
                }
                // For a child line (isChild true) BASECODE is not written at all, while top-level
                // and null lines get an empty value.
                if (hl == null)
                {
                    SetNodeValue(xi, "BASECODE", "");
                }
                else if (!isChild)
                {
                    SetNodeValue(xi, "BASECODE", "");
                }
                // Children sit under one extra ITEM wrapper inside xi, and each child gets its own
                // ITEM under that wrapper. Grandchildren nest the same way through recursion.
                if (hl != null && hl.Children.Count() > 0)
                {
                    XElement xe = GetNode(xi, "ITEM");
                    foreach (var child in hl.Children)
                    {
                        fy_sj = GetNode(xe, "ITEM");
                        item_lab(fy_sj, child, true);
                    }
                }
            }
            catch (Exception e)
            {
                // As in GC_AddRowIn, the caught exception is dropped and a fixed-message Exception
                // is thrown instead.
                throw new Exception("XElement注册失败2");
            }
        }

        /// <summary>
        /// Copies the two property strings from temp onto gc. A null temp throws a
        /// NullReferenceException, since nothing here catches it.
        /// </summary>
        private void AddGCPro(XElement gc, GcProp temp)
        {
            SetNodeValue(gc, "GCPROP", temp.TempProps);
            SetNodeValue(gc, "GCPOLPRO", temp.TempPolProps);
        }

        /// <summary>
        /// Writes the property string, Field3 as the numeric SCALE, and INVOLUME as trimmed text. A
        /// null INVOLUME or temp throws.
        /// </summary>
        private void AddGCJSCL(XElement eleUp, FlItem temp)
        {
            SetNodeValue(eleUp, "GCPROP", temp.TempProps);
            SetNodeNumber(eleUp, "SCALE", temp.Field3);
            SetNodeValue(eleUp, "INVOLUME", temp.INVOLUME.ToString().Trim());
        }
    }
}
