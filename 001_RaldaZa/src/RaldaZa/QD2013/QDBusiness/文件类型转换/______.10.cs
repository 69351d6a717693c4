/*
 * Turns elements of an imported XML document into project model objects: engineering-type lists,
 * HL items with their Zc children, and rows of a fee table. ImportHL looks up each node's details
 * among Heads() and copies them in with write_value. AppendFyTable reads each element's attributes
 * with fallbacks and hangs each row under a parent row that its dotted number names. It recurses
 * into child elements, and for FyCs tables it then appends a 税前工程费 total row and adjusts some
 * rates according to HJVrHXBm3L9. McHelper supplies the name-based lookups that AppendFyTable uses
 * when isGetBlAndJss is set.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入重庆导则 : QgDzTranf, IFjDzTranf
    {
        /// <summary>
        /// Built on first access from ZLibrary.dll in the 重庆 subdirectory, then cached in
        /// PMdrH0GKWO5 and reused for the life of the instance.
        /// </summary>
        public McMatchHelper McHelper
        {
            get { return PMdrH0GKWO5 ?? (PMdrH0GKWO5 = new McMatchHelper(设置.取专业子目录("重庆").File("ZLibrary.dll").FullName)); }
        }

        /// <summary>
        /// Leaves autoGZ unchanged when there is no GcGzlb element. In single mode only the JSS of
        /// the first GCZL is kept; otherwise each GCZL becomes a list item unless both its
        /// ExcelMBTRNodeN and JSS are empty.
        /// </summary>
        void ImportGzList(XElement xItem, XmTz autoGZ)
        {
            var xGcGzlb = xItem.Element("GcGzlb");
            if (xGcGzlb == null)
                return;
            if (autoGZ.IsSingle)
            {
                autoGZ.JSS = (string)xGcGzlb.Element("GCZL").Attribute("JSS");
                return;
            }
            foreach (var xGczl in xGcGzlb.Elements("GCZL"))
            {
                var mc = (string)xGczl.Attribute("ExcelMBTRNodeN");
                var jss = (string)xGczl.Attribute("JSS");

                if (string.IsNullOrEmpty(mc) && string.IsNullOrEmpty(jss))
                    continue;

                var autoGZltem = autoGZ.XmTzItems.NewItem();
                autoGZltem.MC = mc;
                autoGZltem.JSS = jss;
            }
        }
        /// <summary>
        /// Each Hl node becomes an HLItem that holds its JE as a coefficient, and it is added to
        /// auto.Hls whether or not a matching head is found.
        /// </summary>
        void ImportHL(XElement xItem, XmItem auto)
        {
            var x_hls = xItem.Element("Hls");
            if (x_hls == null) return;
            foreach (var x_hl in x_hls.Elements("Hl"))
            {
                var bh = (string)x_hl.Attribute("NodeNumber");

                var hlItem = new HLItem();
                hlItem.BH = bh;
                hlItem.Value = XElementExtensions.AttribAs<double>(x_hl, "JE");
                hlItem.Is系数 = true;
                var hl = hlItem;

                // The head is matched by NodeNumber first and by BH only as a fallback, while Zc
                // heads below are matched by NodeNumber alone.
                var item = Heads().FirstOrDefault(p => (string)p.Attribute("NodeNumber") == bh);
                if (item == null)
                    item = Heads().FirstOrDefault(p => (string)p.Attribute("BH") == bh);

                if (item != null)
                {
                    write_value(hl, item);

                    foreach (var x_zc in item.Elements("Zc"))
                    {
                        var zcItem = hl.Zcs.NewItem();
                        zcItem.BH = (string)x_zc.Attribute("NodeNumber");
                        zcItem.Value = XElementExtensions.AttribAs<double>(x_zc, "GCSL");
                        zcItem.Level = 2;
                        zcItem.Is系数 = true;
                        var zc = Heads().FirstOrDefault(p => (string)p.Attribute("NodeNumber") == zcItem.BH);
                        if (zc != null)
                        {
                            write_value(zcItem, zc);
                        }
                        // hl.LX is read after write_value(hl, item) has run, so it reflects the
                        // data copied from the head; under R010000 every Zc inherits that type and
                        // gets its number from SetBcpBH.
                        if (hl.LX == "R010000")
                        {
                            zcItem.LX = "R010000";
                            SetBcpBH(zcItem);
                        }
                    }
                }
                auto.Hls.Add(hl);
            }
        }
        public void AppendFyTable(GcCatalog fxgc, IEnumerable<XElement> elements, FyList fyTable, bool isGetBlAndJss = false, bool assignKzj = false)
        {
            // The type stays FyNone unless the list's owner is a FyTable, so the numbering and the
            // closing block only run for such tables.
            var fyType = FyTableType.FyNone;
            if (fyTable.GetOwner() is FyTable)
                fyType = (((FyTable)fyTable.GetOwner()).FyType);
            // Counts the generated 设置 names; it is local to each call, so every nested level
            // starts again at 1.
            var i = 1;
            foreach (var xItem in elements)
            {
                var blSourceName = "BH";
                if (xItem.Attribute("ProjNodeNumber") != null)
                    blSourceName = "ProjNodeNumber";

                var bl = xItem.AttribAsString(blSourceName);

                // Condition takes precedence over bz, which takes precedence over value.
                string jssSourceName = "value";
                if (xItem.Attribute("Condition") != null)
                    jssSourceName = "Condition";
                else if (xItem.Attribute("bz") != null)
                    jssSourceName = "bz";

                var jss = xItem.AttribAsString(jssSourceName);

                var memoSourceName = "type";
                if (xItem.Attribute("ExcelMBTRNodeN") != null)
                    memoSourceName = "ExcelMBTRNodeN";

                var memo = xItem.AttribAsString(memoSourceName);
                // Rows with no number, name or unit are skipped, as are rows whose number and name
                // are both "--".
                if (string.IsNullOrEmpty(bl) && string.IsNullOrEmpty(jss) && string.IsNullOrEmpty(memo))
                    continue;
                if (bl == "--" && jss == "--")
                    continue;
                // Everything from the first underscore on is dropped, e.g. "3.1_2" becomes "3.1".
                if (bl.Contains('_'))
                    bl = bl.Substring(0, bl.IndexOf('_'));

                FyItem fyItem;
                // For "3.1.2" the parent key is "项目ID.3.1"; if no such row exists, the item is
                // added at the top level instead of being dropped.
                if (bl.Contains('.'))
                {
                    string parentBiao = bl.Substring(0, bl.LastIndexOf('.'));
                    var parentFyItem = fyTable.FindFyItem("项目ID." + parentBiao);
                    if (parentFyItem != null)
                    {
                        fyItem = parentFyItem.FyItems.Add();
                    }
                    else
                    {
                        fyItem = fyTable.Add();
                    }
                }
                else
                {
                    fyItem = fyTable.Add();
                }

                fyItem.BH = bl;
                fyItem.MC = jss;
                fyItem.DW = memo;
                var fyActualValue = xItem.AttribAs("value", 0d);
                fyItem.JE = fyActualValue;
                var fyActualHj = xItem.AttribAs("税前工程费", 0d);
                // HJ is only overwritten when the attribute is nonzero, so a missing or zero 税前工程费
                // leaves the existing HJ alone.
                if (Math.Abs(fyActualHj) > 0)
                {
                    fyItem.HJ = fyActualHj;
                }

                fyItem.JS = xItem.AttribAs("SL", 0d);
                fyItem.FL = xItem.AttribAs("LE", 0d);
                fyItem.Bz = xItem.AttribAsString("Country");
                fyItem.JSS = xItem.AttribAsString("ColumnName").Replace("你好?", "");
                fyItem.CExp = xItem.AttribAsString("Form");

                fyItem.LX = xItem.AttribAsString("DA");
                if (assignKzj)
                    fyItem.KZJ.HJ = fyActualValue;

                // These lookups replace the JSS that was taken from ColumnName, and
                // SetFyItemBlAndJss runs after them, so it has the last word.
                if (isGetBlAndJss)
                {
                    fyItem.JSS = McHelper.GetJssByMc(jss, "");
                    fyItem.BL = McHelper.GetBlByMc(jss, "");
                }

                SetFyItemBlAndJss(fyItem);

                if (fyType == FyTableType.FyCs || fyType == FyTableType.FyZhdj)
                {
                    ResetFyTh(fyItem);
                }
                // In a FyCs table, rows still without a BL are named in order, e.g. 设置1 and then
                // 设置2.
                if ((string.IsNullOrEmpty(fyItem.BL)) && fyType == FyTableType.FyCs)
                {
                    fyItem.BL = "设置" + i.ToString();
                    i += 1;
                }

                // Child elements are appended to this row's own list with the same flags, so the
                // recursion follows the XML nesting.
                if (xItem.HasElements)
                {
                    AppendFyTable(fxgc, xItem.Elements(), fyItem.FyItems, isGetBlAndJss, assignKzj);
                }
            }
            //在所有参数遍历完以后添加
            if (fyType == FyTableType.FyCs)
            {
                // The total row is only added when none exists. Its JSS joins the BL of every row
                // in fyTable, e.g. A, B and 设置1 give "A+B+设置1", and it is empty when the table is
                // empty.
                if (fyTable.FindFyItemByMc("税前工程费") == null)
                {
                    string strJss = string.Empty;
                    foreach (var item in fyTable)
                    {
                        strJss += item.BL + "+";
                    }
                    if (!string.IsNullOrEmpty(strJss))
                    {
                        strJss = strJss.TrimEnd('+');
                    }
                    var fyItem = fyTable.Add();
                    fyItem.BH = "SQGCF";
                    fyItem.MC = "税前工程费";
                    fyItem.JSS = strJss;
                    fyItem.BL = "0.001";
                }

                string fxgcRealRation = fxgc.GetRealRation();

                // The 燃气 branch matches on contains, while 防火 needs an exact match. In both, the
                // rate depends on fxgcRealRation, and 燃气壹 is tested before 燃气贰; when neither is
                // present, the row keeps its imported value.
                if (HJVrHXBm3L9.Contains("燃气"))
                {
                    var rq_fare = fyTable.FindFyItem("20180221111608000043");
                    if (rq_fare != null)
                    {
                        if (fxgcRealRation.Contains("燃气壹"))
                            rq_fare.JSS ="6.34%";

                        else if (fxgcRealRation.Contains("燃气贰"))
                            rq_fare.JSS ="5.9%";
                    }

                    // Clears the formula of the 静水基本费 row whenever that row exists.
                    var jsjbf = fyTable.FindFyItemByMc("静水基本费");
                    if (jsjbf != null)
                        jsjbf.JSS = "";
                }
                else if (HJVrHXBm3L9 == "防火")
                {
                    var sqgcf = fyTable.FindFyItem("20180221111608000043");
                    if (sqgcf != null)
                    {
                        if (fxgcRealRation.Contains("燃气壹"))
                            sqgcf.FL = 3.59;

                        else if (fxgcRealRation.Contains("燃气贰"))
                            sqgcf.FL = 25.1;
                    }
                }
            }
        }
    }
}
