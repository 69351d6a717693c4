/*
 * Appends XML child elements under a project element for an export. Fee table nodes are written
 * through a self-referencing handler, and summary and unit placeholder nodes carry empty text and
 * zero numbers. Project items are gathered from ProjectDoc before they are written. Material
 * summary rows come from a disposable ClHzHelper. Element and field names are looked up with
 * EncodedStrings.Get by numeric key. Every method appends to the element it is given, so the order
 * of calls sets the order of elements in the output.
 */
#pragma warning disable IDE1006 // 命名样式
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        public 重庆导则导出_新点修改版()
        {
            // Starts the GcgkItem dictionary empty, so later lookups by string key find nothing
            // until entries are added.
            fT0rRyGA316 = new Dictionary<string, GcgkItem>();
        }

        /// <summary>
        /// 遍历费用表，并在缺少时补齐汇总节点
        /// </summary>
        /// <param name="xmgc"></param>
        /// <param name="fyTable"></param>
        /// <param name="flTable"></param>
        private void WriteFyTableNodes(XElement xmgc, FyTable fyTable, FlTable flTable)
        {
            // The delegate is declared as null first so that the lambda on the next line can refer
            // to itself.
            Action<FyList> handler = null;
            // The handler passes itself to ExportFyList, so ExportFyList can invoke the same
            // handler again for further FyList values.
            handler = fyList => ExportFyList(fyList, xmgc, fyTable, flTable, handler);
            try
            {
                handler(GetFyList(fyTable));
                // The summary element is added only when the fee export did not already write one,
                // so it never appears twice.
                if (xmgc.Element(EncodedStrings.Get(276004)) == null)
                {
                    var summaryNode = AddChildElement(xmgc, EncodedStrings.Get(276004));
                    // The placeholder text fields are empty strings with a 255-character cap, and
                    // the numeric field is 0.
                    SetLimitedTextValue(summaryNode, EncodedStrings.Get(139026), "", 255);
                    SetLimitedTextValue(summaryNode, EncodedStrings.Get(276618), "", 255);
                    SetLimitedTextValue(summaryNode, EncodedStrings.Get(275502), "", 255);
                    SetLimitedTextValue(summaryNode, EncodedStrings.Get(276628), "", 255);
                    SetNumberValue(summaryNode, EncodedStrings.Get(278284), 0d);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message, formatted into an encoded template.
                throw new Exception(string.Format(EncodedStrings.Get(295276), ex.Message));
            }
        }

        /// <summary>
        /// 单位工程空节点
        /// </summary>
        /// <param name="xmgc"></param>
        /// <param name="dwgc"></param>
        private void AppendEmptyDwgcNode(XElement xmgc, Dwgc dwgc)
        {
            // Writes one summary node with a single detail child. All its text fields are empty
            // and all its numbers are zero.
            var summaryNode = AddChildElement(xmgc, EncodedStrings.Get(295324));
            SetTextValue(summaryNode, EncodedStrings.Get(275502), "");
            SetTextValue(summaryNode, EncodedStrings.Get(278284), "");
            SetNumberValue(summaryNode, EncodedStrings.Get(245986), 0d);

            var detailNode = AddChildElement(summaryNode, EncodedStrings.Get(295334));
            SetTextValue(detailNode, EncodedStrings.Get(139026), "");
            SetTextValue(detailNode, EncodedStrings.Get(276618), "");
            SetTextValue(detailNode, EncodedStrings.Get(275502), "");
            SetTextValue(detailNode, EncodedStrings.Get(276628), "");
            SetTextValue(detailNode, EncodedStrings.Get(278268), "");
            SetNumberValue(detailNode, EncodedStrings.Get(295350), 0d);
            SetNumberValue(detailNode, EncodedStrings.Get(245986), 0d);
            SetNumberValue(detailNode, EncodedStrings.Get(278284), 0d);
            SetTextValue(detailNode, EncodedStrings.Get(256082), "");
        }

        /// <summary>
        /// 项目节点
        /// </summary>
        /// <param name="xmgc"></param>
        private void WriteXmItemNodes(XElement xmgc)
        {
            var zyXms = new List<XmItem>();
            // XmItemHandler fills zyXms during the traversal, so all elements are written only
            // after the walk over ProjectDoc has finished.
            ProjectDoc.ForEachXmItems(xmItem => XmItemHandler(zyXms, xmItem), true, true);

            foreach (var xmItem in zyXms)
            {
                var xmNode = AddChildElement(xmgc, EncodedStrings.Get(295358));
                // Text caps differ per field: 20 characters for code and unit, 500 for name, and
                // 255 for remark.
                SetLimitedTextValue(xmNode, EncodedStrings.Get(293912), GetXmItemCode(xmItem), 20);
                SetLimitedTextValue(xmNode, EncodedStrings.Get(275502), GetXmItemName(xmItem), 500);
                SetLimitedTextValue(xmNode, EncodedStrings.Get(181092), GetXmItemUnit(xmItem), 20);
                SetNumberValue(xmNode, EncodedStrings.Get(246864), GetXmItemQuantity(xmItem));
                SetNumberValue(xmNode, EncodedStrings.Get(239830), GetXmItemPrice(xmItem));
                // The amount is converted to decimal and rounded to two decimal places. Quantity
                // and price are written without rounding.
                SetRoundedValue(xmNode, EncodedStrings.Get(277140), ToDecimal(GetXmItemAmount(xmItem)), 2);
                SetNumberValue(xmNode, EncodedStrings.Get(293886), GetXmItemValue(xmItem, EncodedStrings.Get(238610)));
                SetLimitedTextValue(xmNode, EncodedStrings.Get(256082), GetXmItemRemark(xmItem), 255);
            }
        }

        /// <summary>
        /// 材料汇总节点
        /// </summary>
        /// <param name="xmgc"></param>
        private void WriteClHzNodes(XElement xmgc)
        {
            // The helper is disposed when the block ends, so every item has to be read inside this
            // block.
            using (var helper = new ClHzHelper())
            {
                // Materials are collected from the three sources combined with a bitwise OR of the
                // ClHzXmLy flags.
                CollectClHzItems(helper, ProjectDoc, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                foreach (ClHzItem clHzItem in GetClHzItems(helper))
                {
                    // Items rejected by IsClHzItemExported produce no element at all.
                    if (!IsClHzItemExported(clHzItem))
                    {
                        continue;
                    }

                    var clNode = AddChildElement(xmgc, EncodedStrings.Get(295374));
                    SetLimitedTextValue(clNode, EncodedStrings.Get(295074), GetClHzItemCode(clHzItem), 20);
                    SetLimitedTextValue(clNode, EncodedStrings.Get(148164), GetClHzItemName(clHzItem), 255);
                    SetLimitedTextValue(clNode, EncodedStrings.Get(246526), GetClHzItemSpec(clHzItem), 255);
                    SetLimitedTextValue(clNode, EncodedStrings.Get(181092), GetClHzItemUnit(clHzItem), 20);
                    SetNumberValue(clNode, EncodedStrings.Get(278886), GetClHzItemQuantity(clHzItem));
                }
            }
        }

        /// <summary>
        /// 汇总空节点
        /// </summary>
        /// <param name="xmgc"></param>
        private void AppendEmptySummaryNode(XElement xmgc)
        {
            // Builds the same summary node as AppendEmptyDwgcNode, but without the detail child.
            var summaryNode = AddChildElement(xmgc, EncodedStrings.Get(295324));
            SetTextValue(summaryNode, EncodedStrings.Get(275502), "");
            SetTextValue(summaryNode, EncodedStrings.Get(278284), "");
            SetNumberValue(summaryNode, EncodedStrings.Get(245986), 0d);
        }

        /// <summary>
        /// Writes the two given strings, in this order, as text values under two fixed encoded keys
        /// on the node.
        /// </summary>
        private void SetTextPair(XElement node, string first, string second)
        {
            SetTextValue(node, EncodedStrings.Get(278186), first);
            SetTextValue(node, EncodedStrings.Get(278174), second);
        }
    }
}
#pragma warning restore IDE1006
