/*
 * Fills an XML element with attributes describing one project item and, for some export types, its
 * nested sub-items, and turns the item's feature description into multi-line text. ExportXmItem
 * writes every attribute whether or not the item is null, using "" or "无" as placeholders, and
 * withholds price or cost fields for certain option names and types. For three option types it
 * creates a "child" element per sub-item and hands each to RunChildNodes, so nesting continues
 * outside this method. GetGljList builds the "sxmtz" text either from semicolon-separated free
 * text or from structured entries, with numbering switched on by a configuration flag. Any
 * exception during export is replaced by one generic exception with a fixed message.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Command;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 分部分项的导出器
    /// </summary>
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// 将分部分项导出为xml数据
        /// </summary>
        private void ExportXmItem(XElement node, XmItem XmItem)
        {
            // Failures raised anywhere in the body, including from RunChildNodes on sub-items, end
            // in the catch below.
            try
            {
                // A null item still gets every attribute written, so the element has the same
                // attributes either way; text fields get "" while most value fields get "无".
                if (XmItem == null)
                {
                    XAttributeSet_S(node, "sbm", "");
                }
                else
                {
                    XAttributeSet_S(node, "sbm", XmItem.BH);
                }

                if (XmItem == null)
                {
                    XAttributeSet_S(node, "sname", "");
                }
                else
                {
                    XAttributeSet_S(node, "sname", XmItem.Label);
                }
                if (XmItem == null)
                {
                    XAttributeSet_S(node, "sunit", "");
                }
                else
                {
                    XAttributeSet_S(node, "sunit", XmItem.Unit);
                }
                if (XmItem == null)
                {
                    XAttributeSet_S(node, "snormal", "无");
                }
                else
                {
                    XAttributeSet(node, "snormal", XmItem.Normal);
                }
                // When Option.Name equals "提交清单", quantity and unit price are written as "无" even
                // for a real item.
                if (XmItem == null || this.Option.Name == "提交清单")
                {
                    XAttributeSet_S(node, "sjgsl", "无");
                }
                else
                {
                    XAttributeSet(node, "sjgsl", Round(XmItem.JgSl, 2));
                }
                if (XmItem == null || this.Option.Name == "提交清单")
                {
                    XAttributeSet_S(node, "sjgdj", "无");
                }
                else
                {
                    XAttributeSet(node, "sjgdj", Round(XmItem.JgDj, 2));
                }
                if (XmItem == null)
                {
                    XAttributeSet_S(node, "sjgje", "");
                }
                else
                {
                    // JgHj is written through the string setter without Round, unlike the quantity
                    // and unit price above.
                    XAttributeSet_S(node, "sjgje", XmItem.JgHj);
                }
                if (XmItem == null)
                {
                    XAttributeSet_S(node, "sxmtz", "");
                }
                else
                {
                    // IsExportDfCount only chooses the separator GetGljList puts between a feature
                    // name and its value.
                    XAttributeSet_S(node, "sxmtz", GetGljList(XmItem.XmTz, IsExportDfCount()));
                }
                if (XmItem == null)
                {
                    XAttributeSet_S(node, "sbz", "");
                }
                else
                {
                    XAttributeSet_S(node, "sbz", XmItem.Note);
                }
                // For the 招标清单 option type, every cost breakdown attribute from ssgdj through sqtf
                // is "无".
                if (XmItem == null || this.Option.Type == FjDzType.招标清单)
                {
                    XAttributeSet_S(node, "ssgdj", "无");
                }
                else
                {
                    // Values are read by key through GetValue; note the key differs from the
                    // attribute name for some fields, e.g. "sglj" reads "GljPercent" and "scllf"
                    // reads "Hc_Clf".
                    XAttributeSet(node, "ssgdj", Round(XmItem.GetValue("ssgdj"), 2));
                }
                if (XmItem == null || this.Option.Type == FjDzType.招标清单)
                {
                    XAttributeSet_S(node, "sglj", "无");
                }
                else
                {
                    XAttributeSet(node, "sglj", Round(XmItem.GetValue("GljPercent"), 2));
                }
                if (XmItem == null || this.Option.Type == FjDzType.招标清单)
                {
                    XAttributeSet_S(node, "sglf", "无");
                }
                else
                {
                    XAttributeSet(node, "sglf", Round(XmItem.GetValue("sglf"), 2));
                }
                if (XmItem == null || this.Option.Type == FjDzType.招标清单)
                {
                    XAttributeSet_S(node, "srgf", "无");
                }
                else
                {
                    XAttributeSet(node, "srgf", Round(XmItem.GetValue("srgf"), 2));
                }
                if (XmItem == null || this.Option.Type == FjDzType.招标清单)
                {
                    XAttributeSet_S(node, "scllf", "无");
                }
                else
                {
                    XAttributeSet(node, "scllf", Round(XmItem.GetValue("Hc_Clf"), 2));
                }
                if (XmItem == null || this.Option.Type == FjDzType.招标清单)
                {
                    XAttributeSet_S(node, "sjxf", "无");
                }
                else
                {
                    XAttributeSet(node, "sjxf", Round(XmItem.GetValue("Hc_Jxf"), 2));
                }
                if (XmItem == null || this.Option.Type == FjDzType.招标清单)
                {
                    XAttributeSet_S(node, "scaif", "无");
                }
                else
                {
                    // Both branches write "无", so scaif never carries an item value.
                    XAttributeSet_S(node, "scaif", "无");
                }
                if (XmItem == null || this.Option.Type == FjDzType.招标清单)
                {
                    XAttributeSet_S(node, "sqtf", "无");
                }
                else
                {
                    XAttributeSet(node, "sqtf", Round(XmItem.GetValue("sqtf"), 2));
                }
                if (XmItem == null)
                {
                    XAttributeSet_S(node, "sglstate", "");
                }
                else
                {
                    // Pricing mode becomes a code: unit price 0, total price 1, YjFs 2; any other
                    // value leaves sglstate unwritten for a non-null item.
                    switch (XmItem.JgZjfs)
                    {
                        case XmZjfs.DjFs://单价法
                            XAttributeSet_S(node, "sglstate", "0");
                            break;
                        case XmZjfs.HjFs://合价法

                            XAttributeSet_S(node, "sglstate", "1");
                            break;
                        case XmZjfs.YjFs:
                            XAttributeSet_S(node, "sglstate", "2");
                            break;
                        default: break;
                    }
                }
                if (XmItem == null)
                {
                    XAttributeSet_S(node, "style", "0");
                }
                else
                {
                    // The enum name of XmState goes through ToCurrentLan, while a null item gets
                    // the literal "0".
                    XAttributeSet_S(node, "style", XmItem.XmState.ToString().ToCurrentLan());
                }
                // Only these three option types recurse into sub-items; the others export the item
                // alone.
                if (this.Option.Type == FjDzType.招标控制价 || this.Option.Type == FjDzType.预算造价 || this.Option.Type == FjDzType.招标清单含定额)
                {
                    if (XmItem != null)
                    {
                        foreach (XmItem item in XmItem.XmChildren)
                        {
                            // One "child" element is added under node per entry of XmChildren, in
                            // list order, and RunChildNodes fills it.
                            XElement child = CreateElement(node, "child");
                            this.RunChildNodes(child, item);
                        }
                    }
                }
            }
            catch
            {
                // The original exception is not attached, so callers see only this message.
                throw new Exception("将数据导出XML时出错！");
            }
        }




        /// <summary>
        /// Returns the feature text with entries joined by "\r\n"; free text takes precedence over
        /// structured entries, and a null entry list gives an empty string.
        /// </summary>
        private string GetGljList(XmTz td, bool getDfCount)
        {
            string CLF = "";
            string CLFList = string.Empty;
            // Full-width colon when getDfCount is true, ASCII colon otherwise; it is used only in
            // the structured branch.
            string separator = getDfCount ? "：" : ":";

            if (td.UseText)
            {
                string text = td.Text ?? "";
                // Empty segments are skipped but i still counts them, so numbering has gaps:
                // "a;;b" with numbering on gives "1.a" and "3.b".
                string[] mainList = text.Split(new string[] { ";" }, StringSplitOptions.None);
                for (int i = 0; i < mainList.Length; i++)
                {
                    if (mainList[i] == "")
                    {
                        continue;
                    }
                    if (CLFList != string.Empty)
                    {
                        // The break is added only between entries, so this branch never produces a
                        // leading newline.
                        CLFList = CLFList + "\r\n";
                    }
                    // The configuration flag is read anew for each segment through a fresh
                    // ConfigRw.
                    if (new ConfigRw().ValueAs<bool>(ConfigRw.Key_ZGFCName))
                    {
                        CLFList = CLFList + string.Format("{0}{1}", string.Format("{0}{1}", i + 1, "."), mainList[i]);
                    }
                    else
                    {
                        CLFList = CLFList + string.Format("{0}", mainList[i]);
                    }
                }
                CLF = CLFList;
                return CLF;
            }

            if (td.XmTzItems != null)
            {
                // Each kept entry is appended with a leading "\r\n", which is stripped after the
                // loop.
                foreach (XmTzItem item in td.XmTzItems)
                {
                    string line;
                    if (item.ShowName)
                    {
                        // With ShowName, an entry is dropped only when both name and value are
                        // empty; a name without value gives e.g. "材料:" with the separator
                        // trailing.
                        if (string.IsNullOrEmpty(item.Name) && string.IsNullOrEmpty(item.Value))
                        {
                            continue;
                        }
                        line = string.Empty;
                        if (new ConfigRw().ValueAs<bool>(ConfigRw.Key_ZGFCName))
                        {
                            // Numbering uses item.Index + 1 rather than position in the output, so
                            // skipped entries leave gaps instead of renumbering.
                            line = string.Format("{0}{1}", item.Index + 1, ".");
                        }
                        if (!string.IsNullOrEmpty(item.Name))
                        {
                            line = line + string.Format("{0}{1}", item.Name, separator);
                        }
                        if (!string.IsNullOrEmpty(item.Value))
                        {
                            line = line + string.Format("{0}", item.Value);
                        }
                    }
                    else
                    {
                        // Without ShowName the name is never shown, and an entry with an empty
                        // value is dropped.
                        if (string.IsNullOrEmpty(item.Value))
                        {
                            continue;
                        }
                        line = string.Empty;
                        if (new ConfigRw().ValueAs<bool>(ConfigRw.Key_ZGFCName))
                        {
                            line = string.Format("{0}{1}", item.Index + 1, ".");
                        }
                        line = line + string.Format("{0}", item.Value);
                    }
                    CLFList = CLFList + "\r\n" + line;
                }
            }

            // Removes the single leading break from the loop, e.g. "\r\n1.材料:钢" becomes "1.材料:钢".
            if (CLFList.Length > 2 && CLFList.Substring(0, 2) == "\r\n")
            {
                CLFList = CLFList.Substring(2, CLFList.Length - 2);
            }
            CLF = CLFList;
            return CLF;
        }
    }
}
