/*
 * Imports fee data from an XML root into the fee tables of a GcCatalog's FyProject. Each table
 * section selects its rows by XPath, reinitialises its table, adds one FyItem per row and numbers
 * the row codes. It then recalculates the table and copies its Je into a matching summary item in
 * the Hz list. A single project-total item, looked up once, collects every section's summary, so
 * it grows as each section runs. The XmList section builds a two-level item tree, and the Spxcqz
 * table is filled through ImportRows with one row counter shared between two row sets.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness.筹划模块;
using RaldaZa.IKernel;
using RaldaZa.QD2013.Kernel.Interface;
using RaldaZa.QD2013.Kernel.Plat;
using RaldaZa.QD2013.Model.Interface;
using System.Xml.XPath;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入重庆导则 : QgDzTranf, IFjDzTranf
    {
        private void ImportFeeTables(XElement root, GcCatalog fxgc)
        {
            // A null root leaves every table untouched. No other argument is checked, so fxgc and
            // its FyProject must be non-null.
            if (root == null)
                return;
            // The cast requires Hz.ChildList to be an FyList. The total item is found once and
            // reused by each later section; if it is null, rows are still imported but no section
            // adds to a total.
            FyList fyList = (FyList)fxgc.FyProject.Hz.ChildList;
            FyItem total = fyList.Find(IsProjectTotal);

            IEnumerable<XElement> zljRows = root.XPathSelectElements(TextResource.Get(276968));
            // When the XPath matches nothing, this table is neither reinitialised nor changed.
            if (zljRows.Any())
            {
                // The table is reset before rows are appended, so rows from this import replace
                // its earlier contents.
                InitFyTable(fxgc.FyProject.Zlj, FyTableType.FyZlj);
                int zljNo = 1;
                foreach (XElement row in zljRows)
                {
                    FyItem fy = (FyItem)fxgc.FyProject.Zlj.ChildList.AddNew();
                    fy.Xh = row.AttribAs<string>(TextResource.Get(248106));
                    fy.Mc = row.AttribAs<string>(TextResource.Get(275502));
                    fy.Dw = row.AttribAs<string>(TextResource.Get(276998));
                    fy.Value = row.AttribAs<double>(TextResource.Get(245986), 0d);
                    // The text expression mirrors the parsed number, e.g. a value of 1250.5
                    // becomes "1250.5"; a missing attribute gives 0 and "0".
                    fy.Expression = Convert.ToString(fy.Value);
                    fy.Bz = row.AttribAs<string>(TextResource.Get(256082));
                    // Codes are a fixed prefix plus a running number starting at 1, so the first
                    // three rows end in 1, 2 and 3.
                    fy.DM = TextResource.Get(274644) + zljNo.ToString();
                    zljNo++;
                }
                FyItem zljTotal = fyList.Find(IsZljTotal);
                if (zljTotal != null)
                {
                    zljTotal.Startup = true;
                    // The table must be recalculated before its Je is read; otherwise the summary
                    // would copy a stale amount.
                    CalcFyTable(fxgc.FyProject.Zlj);
                    zljTotal.Value = fxgc.FyProject.Zlj.Je;
                    if (total != null)
                    {
                        total.Startup = true;
                        // Only this section also marks the total item as started; later sections
                        // add to its Value without setting Startup.
                        total.Value = total.Value + zljTotal.Value;
                    }
                }
            }

            IEnumerable<XElement> zyzgjRows = root.XPathSelectElements(TextResource.Get(277010));
            if (zyzgjRows.Any())
            {
                InitFyTable(fxgc.FyProject.Zyzgj, FyTableType.FyZyzgj);
                int zyzgjNo = 1;
                foreach (XElement row in zyzgjRows)
                {
                    FyItem fy = (FyItem)fxgc.FyProject.Zyzgj.ChildList.AddNew();
                    fy.Xh = row.AttribAs<string>(TextResource.Get(248106));
                    fy.Mc = row.AttribAs<string>(TextResource.Get(263988));
                    fy.Zy = row.AttribAs<string>(TextResource.Get(277050));
                    fy.Je = row.AttribAs<double>(TextResource.Get(245986), 0d);
                    // Rows with a zero amount keep their default Startup state.
                    if (fy.Je != 0d)
                        fy.Startup = true;
                    fy.Bz = row.AttribAs<string>(TextResource.Get(256082));
                    fy.DM = TextResource.Get(274758) + zyzgjNo.ToString();
                    zyzgjNo++;
                }
                // This summary item is located by its name rather than by a predicate.
                FyItem zyzgjTotal = fyList.FindFyItemByMc(TextResource.Get(263586));
                if (zyzgjTotal != null)
                {
                    zyzgjTotal.Startup = true;
                    CalcFyTable(fxgc.FyProject.Zyzgj);
                    zyzgjTotal.Value = fxgc.FyProject.Zyzgj.Je;
                    // The Zyzgj amount is added both to the summary's parent and to the project
                    // total, so it is counted at two levels.
                    FyItem parent = zyzgjTotal.ParentAs<FyItem>();
                    if (parent != null)
                    {
                        parent.Startup = true;
                        parent.Value = parent.Value + zyzgjTotal.Value;
                    }
                    if (total != null)
                        total.Value = total.Value + zyzgjTotal.Value;
                }
            }

            IEnumerable<XElement> zcbfwfRows = root.XPathSelectElements(TextResource.Get(277062));
            if (zcbfwfRows.Any())
            {
                InitFyTable(fxgc.FyProject.Zcbfwf, FyTableType.FyZcbfwf);
                int zcbfwfNo = 1;
                foreach (XElement row in zcbfwfRows)
                {
                    FyItem fy = (FyItem)fxgc.FyProject.Zcbfwf.ChildList.AddNew();
                    fy.Xh = row.AttribAs<string>(TextResource.Get(248106));
                    fy.Mc = row.AttribAs<string>(TextResource.Get(263988));
                    double rate = row.AttribAs<double>(TextResource.Get(239408), 0d);
                    // A rate of exactly 100 is stored as 0. For example, 100 becomes 0 and 3.5
                    // stays 3.5.
                    fy.Fl = rate == 100d ? 0d : rate;
                    fy.Jsjc = row.AttribAs<string>(TextResource.Get(277102));
                    fy.Expression = fy.Jsjc;
                    // When the stored rate is zero, including an input of 100, the expression is
                    // the bare Jsjc text; otherwise Jsjc is wrapped between two resource strings.
                    if (fy.Fl != 0d)
                        fy.Expression = TextResource.Get(26466) + fy.Jsjc + TextResource.Get(269236);
                    fy.Fylb = row.AttribAs<string>(TextResource.Get(277114));
                    fy.Je = row.AttribAs<double>(TextResource.Get(245986), 0d);
                    fy.Bz = row.AttribAs<string>(TextResource.Get(256082));
                    fy.DM = TextResource.Get(274838) + zcbfwfNo.ToString();
                    zcbfwfNo++;
                }
                FyItem zcbfwfTotal = fyList.Find(IsZcbfwfTotal);
                if (zcbfwfTotal != null)
                {
                    zcbfwfTotal.Startup = true;
                    CalcFyTable(fxgc.FyProject.Zcbfwf);
                    zcbfwfTotal.Value = fxgc.FyProject.Zcbfwf.Je;
                    if (total != null)
                        total.Value = total.Value + zcbfwfTotal.Value;
                }
            }

            // Element returns only the first child with this name, so any later siblings with the
            // same name are ignored.
            XElement xmRoot = root.Element(TextResource.Get(235434));
            if (xmRoot != null)
            {
                foreach (XElement group in xmRoot.Elements())
                {
                    XmItem xm = (XmItem)fxgc.XmList.AddNew();
                    // The group's XName becomes the item name; a namespaced element name would
                    // include its namespace in braces.
                    xm.Mc = Convert.ToString(group.Name);
                    // One specific group name is replaced by another; every other name is kept as
                    // is.
                    xm.Mc = xm.Mc == TextResource.Get(180698) ? TextResource.Get(180510) : xm.Mc;
                    // Only child elements with this one name become rows; other children of the
                    // group are skipped.
                    foreach (XElement row in group.Elements(TextResource.Get(277126)))
                    {
                        XmItem child = (XmItem)xm.ChildList.AddNew();
                        child.Xh = row.AttribAs<string>(TextResource.Get(248106));
                        child.Mc = row.AttribAs<string>(TextResource.Get(148164));
                        child.Dw = row.AttribAs<string>(TextResource.Get(181092));
                        child.Gcl = row.AttribAs<double>(TextResource.Get(142842), 0d);
                        child.Dj = row.AttribAs<double>(TextResource.Get(239830), 0d);
                        child.Hj = row.AttribAs<double>(TextResource.Get(277140), 0d);
                        child.Bz = row.AttribAs<string>(TextResource.Get(256082));
                    }
                }
            }

            // Unlike the other tables, this one is reset even when the XML holds no matching rows,
            // so its old contents are always cleared.
            InitFyTable(fxgc.FyProject.Spxcqz, FyTableType.FySpxcqz);
            int rowNo = 1;
            // rowNo is passed by reference, so numbering continues from the first row set into the
            // second instead of restarting at 1.
            ImportRows(root.XPathSelectElements(TextResource.Get(277152)), TextResource.Get(277200), fxgc, ref rowNo);
            ImportRows(root.XPathSelectElements(TextResource.Get(277212)), TextResource.Get(230482), fxgc, ref rowNo);
            FyItem spxcqzTotal = fyList.Find(IsSpxcqzTotal);
            if (spxcqzTotal != null)
            {
                spxcqzTotal.Startup = true;
                CalcFyTable(fxgc.FyProject.Spxcqz);
                spxcqzTotal.Value = fxgc.FyProject.Spxcqz.Je;
                if (total != null)
                    total.Value = total.Value + spxcqzTotal.Value;
            }

            IEnumerable<XElement> qtfyRows = root.XPathSelectElements(TextResource.Get(277256));
            if (qtfyRows.Any())
            {
                InitFyTable(fxgc.FyProject.QtFy, FyTableType.FyQtFy);
                int qtfyNo = 1;
                foreach (XElement row in qtfyRows)
                {
                    FyItem fy = (FyItem)fxgc.FyProject.QtFy.ChildList.AddNew();
                    // The sequence number is read from a different attribute than in the other
                    // sections.
                    fy.Xh = row.AttribAs<string>(TextResource.Get(139026));
                    fy.Mc = row.AttribAs<string>(TextResource.Get(148164));
                    fy.Jsjc = row.AttribAs<string>(TextResource.Get(277102));
                    fy.Je = row.AttribAs<double>(TextResource.Get(245986), 0d);
                    if (fy.Je != 0d)
                        fy.Startup = true;
                    double rate = row.AttribAs<double>(TextResource.Get(239408), 0d);
                    // The same rule as above applies here: a rate of 100 is stored as 0.
                    fy.Fl = rate == 100d ? 0d : rate;
                    fy.Bz = row.AttribAs<string>(TextResource.Get(256082));
                    fy.DM = TextResource.Get(274554) + qtfyNo.ToString();
                    qtfyNo++;
                }
                FyItem qtfyTotal = fyList.Find(IsQtFyTotal);
                if (qtfyTotal != null)
                {
                    qtfyTotal.Startup = true;
                    // This is the last section to add to the total, so the total's final Value is
                    // the sum of all sections whose summary items were found.
                    CalcFyTable(fxgc.FyProject.QtFy);
                    qtfyTotal.Value = fxgc.FyProject.QtFy.Je;
                    if (total != null)
                        total.Value = total.Value + qtfyTotal.Value;
                }
            }
        }
    }
}
