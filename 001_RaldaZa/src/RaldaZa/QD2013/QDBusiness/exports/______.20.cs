/*
 * Builds the fee and project sections of the export tree from a Dwgc's 费用表集 and its catalogs.
 * GetData appends sections to node in a fixed order: 费用表一, 费用表二, project items gathered from
 * dwgc.Catalogs, 费用表三, 费用表四 (as two sections), and the detail items of 汇总表. A table with items
 * yields one row per item and a section total summed from those rows. An empty table falls back to
 * its matching item in 汇总表, so that section carries the summary item's amount instead. Every
 * element and attribute name is looked up through StringTable.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 导则格式导出
    /// </summary>
    public partial class 重庆导则导出
    {
        #region 数据采集
        /// <summary>
        /// Writes each section only when it has source data, so a Dwgc with empty tables and an
        /// empty 汇总表 leaves node without these sections. Sibling order under node follows the order
        /// of the blocks below, so moving a block changes the output order.
        /// </summary>
        private void GetData(XElement node, Dwgc dwgc)
        {
            // Read once and shared by every fallback branch and the final detail block.
            FyTable 汇总表 = dwgc.费用表集.汇总表;

            FyTable 费用表一 = dwgc.费用表集.费用表一;
            // A table with items takes precedence; 汇总表 is consulted only when 费用表一 is empty.
            if (费用表一.Items.Count > 0)
            {
                XElement section = AddElement(node, StringTable.Get(263604));
                // The section total is recomputed from the rows' 金额 values rather than copied from
                // 汇总表, so it reflects exactly what was written; for rows of 100.5 and 200.25 the
                // section gets 300.75.
                double total = 0d;
                foreach (FyItem item in 费用表一.Items)
                {
                    XElement row = AddElement(section, StringTable.Get(294756));
                    XSetAttribute(row, StringTable.Get(248106), item.编号);
                    XSetAttribute(row, StringTable.Get(275502), item.名称);
                    XSetAttribute(row, StringTable.Get(276998), item.计算基础);
                    SetNumberAttribute(row, StringTable.Get(245986), item.金额);
                    XSetAttribute(row, StringTable.Get(256082), item.备注);
                    total += item.金额;
                }
                SetNumberAttribute(section, StringTable.Get(245986), total);
            }
            else if (汇总表.Items.Count > 0)
            {
                // List.Find returns only the first item accepted by the predicate, or null, so
                // duplicates in 汇总表 after the first are ignored.
                FyItem item = 汇总表.Items.Find(Is费用表一合计项);
                if (item != null)
                {
                    XElement section = AddElement(node, StringTable.Get(263604));
                    // In this fallback the section total is the summary item's own 金额, because
                    // there are no detail rows to sum.
                    SetNumberAttribute(section, StringTable.Get(245986), item.金额);
                    XElement row = AddElement(section, StringTable.Get(294756));
                    // The single fallback row takes its number from StringTable.Get(31918) instead
                    // of the summary item's 编号.
                    XSetAttribute(row, StringTable.Get(248106), StringTable.Get(31918));
                    XSetAttribute(row, StringTable.Get(275502), item.名称);
                    XSetAttribute(row, StringTable.Get(276998), item.计算基础);
                    SetNumberAttribute(row, StringTable.Get(245986), item.金额);
                    XSetAttribute(row, StringTable.Get(256082), item.备注);
                }
            }

            FyTable 费用表二 = dwgc.费用表集.费用表二;
            if (费用表二.Items.Count > 0)
            {
                XElement section = AddElement(node, StringTable.Get(263586));
                double total = 0d;
                foreach (FyItem item in 费用表二.Items)
                {
                    XElement row = AddElement(section, StringTable.Get(294772));
                    XSetAttribute(row, StringTable.Get(248106), item.编号);
                    // Rows for 费用表二 write the name under a different attribute key than 费用表一 rows
                    // and add one attribute with an empty value.
                    XSetAttribute(row, StringTable.Get(263988), item.名称);
                    XSetAttribute(row, StringTable.Get(277050), "");
                    SetNumberAttribute(row, StringTable.Get(245986), item.金额);
                    XSetAttribute(row, StringTable.Get(256082), item.备注);
                    total += item.金额;
                }
                SetNumberAttribute(section, StringTable.Get(245986), total);
            }
            else if (汇总表.Items.Count > 0)
            {
                // Same fallback pattern as 费用表一, using the Is费用表二合计项 predicate.
                FyItem item = 汇总表.Items.Find(Is费用表二合计项);
                if (item != null)
                {
                    XElement section = AddElement(node, StringTable.Get(263586));
                    SetNumberAttribute(section, StringTable.Get(245986), item.金额);
                    XElement row = AddElement(section, StringTable.Get(294772));
                    XSetAttribute(row, StringTable.Get(248106), StringTable.Get(31918));
                    XSetAttribute(row, StringTable.Get(263988), item.名称);
                    XSetAttribute(row, StringTable.Get(277050), "");
                    SetNumberAttribute(row, StringTable.Get(245986), item.金额);
                    XSetAttribute(row, StringTable.Get(256082), item.备注);
                }
            }

            // Collects child items across all catalogs into three lists, one per project category,
            // before anything is written, so items from different Fxgc entries end up in a single
            // group per category.
            List<XmItem> 项目一 = new List<XmItem>();
            List<XmItem> 项目二 = new List<XmItem>();
            List<XmItem> 项目三 = new List<XmItem>();
            foreach (Fxgc fxgc in dwgc.Catalogs)
            {
                // Only the first matching XmItem in each Fxgc contributes its 子项; a second item of
                // the same category in the same Fxgc is skipped.
                XmItem item1 = fxgc.Items.Find(Is项目类别一);
                if (item1 != null)
                {
                    项目一.AddRange(item1.子项);
                }
                XmItem item2 = fxgc.Items.Find(Is项目类别二);
                if (item2 != null)
                {
                    项目二.AddRange(item2.子项);
                }
                XmItem item3 = fxgc.Items.Find(Is项目类别三);
                if (item3 != null)
                {
                    项目三.AddRange(item3.子项);
                }
            }

            // One section holds up to three groups, and a group is written only when its list is
            // non-empty.
            if (项目一.Count > 0 || 项目二.Count > 0 || 项目三.Count > 0)
            {
                XElement section = AddElement(node, StringTable.Get(235434));
                // A single total accumulates across all three groups, so the section attribute is
                // the combined 金额 of every written row.
                double total = 0d;
                if (项目一.Count > 0)
                {
                    XElement group = AddElement(section, StringTable.Get(180502));
                    foreach (XmItem item in 项目一)
                    {
                        XElement row = AddElement(group, StringTable.Get(277126));
                        WriteXmItem(row, item);
                        total += item.金额;
                    }
                }
                if (项目二.Count > 0)
                {
                    XElement group = AddElement(section, StringTable.Get(180434));
                    foreach (XmItem item in 项目二)
                    {
                        XElement row = AddElement(group, StringTable.Get(277126));
                        WriteXmItem(row, item);
                        total += item.金额;
                    }
                }
                if (项目三.Count > 0)
                {
                    XElement group = AddElement(section, StringTable.Get(180510));
                    foreach (XmItem item in 项目三)
                    {
                        XElement row = AddElement(group, StringTable.Get(277126));
                        WriteXmItem(row, item);
                        total += item.金额;
                    }
                }
                SetNumberAttribute(section, StringTable.Get(245986), total);
            }
            else if (汇总表.Items.Count > 0)
            {
                // Unlike the fee-table fallbacks, this one writes only the section with its total
                // and adds no row.
                FyItem item = 汇总表.Items.Find(Is项目合计项);
                if (item != null)
                {
                    XElement section = AddElement(node, StringTable.Get(235434));
                    SetNumberAttribute(section, StringTable.Get(245986), item.金额);
                }
            }

            FyTable 费用表三 = dwgc.费用表集.费用表三;
            if (费用表三.Items.Count > 0)
            {
                XElement section = AddElement(node, StringTable.Get(231976));
                double total = 0d;
                foreach (FyItem item in 费用表三.Items)
                {
                    XElement row = AddElement(section, StringTable.Get(294792));
                    XSetAttribute(row, StringTable.Get(248106), item.编号);
                    XSetAttribute(row, StringTable.Get(263988), item.名称);
                    SetNumberAttribute(row, StringTable.Get(277102), item.计算基数);
                    XSetAttribute(row, StringTable.Get(277114), "");
                    // A 费率 of exactly 0 is exported as 100; any other value, including negatives,
                    // is written unchanged.
                    SetNumberAttribute(row, StringTable.Get(239408), item.费率 == 0d ? 100d : item.费率);
                    SetNumberAttribute(row, StringTable.Get(245986), item.金额);
                    XSetAttribute(row, StringTable.Get(256082), item.备注);
                    total += item.金额;
                }
                SetNumberAttribute(section, StringTable.Get(245986), total);
            }
            else if (汇总表.Items.Count > 0)
            {
                // Fallback mirrors 费用表一's, but also writes the summary item's 计算基数 and the same 费率
                // substitution.
                FyItem item = 汇总表.Items.Find(Is费用表三合计项);
                if (item != null)
                {
                    XElement section = AddElement(node, StringTable.Get(231976));
                    SetNumberAttribute(section, StringTable.Get(245986), item.金额);
                    XElement row = AddElement(section, StringTable.Get(294792));
                    XSetAttribute(row, StringTable.Get(248106), StringTable.Get(31918));
                    XSetAttribute(row, StringTable.Get(263988), item.名称);
                    SetNumberAttribute(row, StringTable.Get(277102), item.计算基数);
                    XSetAttribute(row, StringTable.Get(277114), "");
                    SetNumberAttribute(row, StringTable.Get(239408), item.费率 == 0d ? 100d : item.费率);
                    SetNumberAttribute(row, StringTable.Get(245986), item.金额);
                    XSetAttribute(row, StringTable.Get(256082), item.备注);
                }
            }

            FyTable 费用表四 = dwgc.费用表集.费用表四;
            if (费用表四.Items.Count > 0)
            {
                // 费用表四 is written twice: two sibling sections each receive every item through
                // AddFyItem and the same total.
                XElement section1 = AddElement(node, StringTable.Get(294814));
                XElement section2 = AddElement(node, StringTable.Get(294830));
                double total = 0d;
                foreach (FyItem item in 费用表四.Items)
                {
                    // total is summed once per item even though the item is added to both
                    // sections, so both sections show the same single sum.
                    total += item.金额;
                    AddFyItem(section1, item);
                    AddFyItem(section2, item);
                }
                SetNumberAttribute(section1, StringTable.Get(245986), total);
                SetNumberAttribute(section2, StringTable.Get(245986), total);
            }
            else if (汇总表.Items.Count > 0)
            {
                // Each of the two sections has its own summary predicate, so one may be written
                // without the other when only one item is found.
                FyItem first = 汇总表.Items.Find(Is费用表四首项);
                if (first != null)
                {
                    XElement section = AddElement(node, StringTable.Get(294814));
                    SetNumberAttribute(section, StringTable.Get(245986), first.金额);
                    XElement row = AddElement(section, StringTable.Get(295876));
                    XSetAttribute(row, StringTable.Get(248106), first.编号);
                    XSetAttribute(row, StringTable.Get(275502), first.名称);
                    XSetAttribute(row, StringTable.Get(276998), first.计算基础);
                    // These fallback rows carry 基数值, 比率 and 系数 and an empty attribute, but no
                    // per-row 金额; the amount appears only on the section.
                    SetNumberAttribute(row, StringTable.Get(142842), first.基数值);
                    SetNumberAttribute(row, StringTable.Get(142850), first.比率);
                    SetNumberAttribute(row, StringTable.Get(165042), first.系数);
                    XSetAttribute(row, StringTable.Get(295902), "");
                }
                FyItem second = 汇总表.Items.Find(Is费用表四次项);
                if (second != null)
                {
                    XElement section = AddElement(node, StringTable.Get(294830));
                    SetNumberAttribute(section, StringTable.Get(245986), second.金额);
                    XElement row = AddElement(section, StringTable.Get(295876));
                    XSetAttribute(row, StringTable.Get(248106), second.编号);
                    XSetAttribute(row, StringTable.Get(275502), second.名称);
                    XSetAttribute(row, StringTable.Get(276998), second.计算基础);
                    SetNumberAttribute(row, StringTable.Get(142842), second.基数值);
                    SetNumberAttribute(row, StringTable.Get(142850), second.比率);
                    SetNumberAttribute(row, StringTable.Get(165042), second.系数);
                    XSetAttribute(row, StringTable.Get(295902), "");
                }
            }

            // FindAll collects every matching item of 汇总表, unlike the single-item Find lookups
            // above. This block runs whatever the fee tables contain, and is skipped when nothing
            // matches.
            List<FyItem> 明细项 = 汇总表.Items.FindAll(Is汇总明细项);
            if (明细项.Count > 0)
            {
                XElement section = AddElement(node, StringTable.Get(180592));
                double total = 0d;
                foreach (FyItem item in 明细项)
                {
                    XElement row = AddElement(section, StringTable.Get(294850));
                    XSetAttribute(row, StringTable.Get(139026), item.编号);
                    XSetAttribute(row, StringTable.Get(148164), item.名称);
                    SetNumberAttribute(row, StringTable.Get(277102), item.计算基数);
                    // 费率 is written as stored here, without the 0-to-100 substitution used for
                    // 费用表三.
                    SetNumberAttribute(row, StringTable.Get(239408), item.费率);
                    SetNumberAttribute(row, StringTable.Get(245986), item.金额);
                    // Both flags are written as false on every detail row, whatever the item
                    // holds.
                    SetBoolAttribute(row, StringTable.Get(294862), false);
                    SetBoolAttribute(row, StringTable.Get(294880), false);
                    XSetAttribute(row, StringTable.Get(256082), item.备注);
                    total += item.金额;
                }
                // As with the other sections, the total is the sum of the rows just written.
                SetNumberAttribute(section, StringTable.Get(245986), total);
            }
        }
        #endregion
    }
}
