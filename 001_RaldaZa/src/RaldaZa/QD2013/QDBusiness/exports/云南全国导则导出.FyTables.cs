/*
 * Builds the fee part of the export XML from a FyTable. AddFyTable adds two child elements through
 * CreateElement, filling the first with AddFySummary and the second with AddFyDetail. Both fillers
 * walk the table once, pick items by their ID string, keep each item's V2 in one of nine totals,
 * and write those totals with SetXmlValue under the keys A05 to A13, so an item's ID and its
 * output key usually differ. The two fillers differ only in which IDs feed A06 and A07.
 * AddProposal writes empty values for four JY keys.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// Adds the summary element and then the detail element, in that order. Any exception
        /// inside, including those thrown by the two fillers, is replaced here by one fixed
        /// message, so the fillers' own messages do not reach callers on this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFyTable(XElement xml, FyTable dj)
        {
            try
            {
                // A null table adds nothing at all, not even empty elements.
                if (dj == null)
                {
                    return;
                }

                XElement item = CreateElement(xml, ("签署价费分项汇总"));

                AddFySummary(item, dj);
                if (dj != null)
                {
                    XElement item2 = CreateElement(xml, ("价费分项"));

                    AddFyDetail(item2, dj);
                }
            }
            catch
            {
                // The original exception is not attached as an inner exception, so its type and
                // stack are lost.
                throw new Exception(("造价文件生成整体价费异常"));
            }
        }

        /// <summary>
        /// Totals that no item supplies are still written, with the value 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFySummary(XElement xml, FyTable dj)
        {
            try
            {
                double a05 = 0;
                double a06 = 0;
                double a07 = 0;
                double a08 = 0;
                double a09 = 0;
                double a10 = 0;
                double a11 = 0;
                double a12 = 0;
                double a13 = 0;
                foreach (FyItem item in dj)
                {
                    // Items whose ID casts to a null or empty string are skipped.
                    string text = ((string)item.ID);
                    if (string.IsNullOrEmpty(text))
                    {
                        continue;
                    }

                    // IDs that match no case are ignored. Cases that assign keep only the last
                    // matching item's V2 when an ID repeats, while the cases feeding a07 add up.
                    switch (text)
                    {
                        case "总计":
                            a05 = item.V2;
                            break;

                        case "A04":
                            a06 = item.V2;
                            break;

                        case "A05":
                            a07 += item.V2;
                            break;

                        // Shares a07 with "A05", so both IDs add into the A07 output. For example,
                        // V2 values of 100 and 20 give A07 = 120.
                        case "放量机动费":
                            a07 += item.V2;
                            break;

                        case "A02":
                            a08 = item.V2;
                            break;

                        case "A analysis":
                            a09 = item.V2;
                            break;

                        case "A06":
                            a10 = item.V2;
                            break;

                        case "总定额缩减费分摊金额":
                            a11 = item.V2;
                            break;

                        case "A03":
                            a12 = item.V2;
                            break;

                        // Both "A07-1" and "A01" assign a13, so whichever of them comes later in
                        // the table sets A13.
                        case "A07-1":
                            a13 = item.V2;
                            break;

                        case "A01":
                            a13 = item.V2;
                            break;
                    }
                }
                // Writes every one of the nine keys on each call, in the order A05 to A13,
                // whatever the table held.
                SetXmlValue(xml, ("A05"), a05);
                SetXmlValue(xml, ("A06"), a06);
                SetXmlValue(xml, ("A07"), a07);
                SetXmlValue(xml, ("A08"), a08);
                SetXmlValue(xml, ("A09"), a09);
                SetXmlValue(xml, ("A10"), a10);
                SetXmlValue(xml, ("A11"), a11);
                SetXmlValue(xml, ("A12"), a12);
                SetXmlValue(xml, ("A13"), a13);
            }
            catch
            {
                throw new Exception("[XYQD2013] 造价文件生成子表价费异常");
            }
        }

        /// <summary>
        /// Uses the same ID-to-key mapping as AddFySummary, except for two inputs. "A04" and
        /// "放量机动费" are not read here. Instead, A06 and A07 are each the sum of two IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFyDetail(XElement xml, FyTable dj)
        {
            try
            {
                double a05 = 0;
                double a06 = 0;
                double a07 = 0;
                double a08 = 0;
                double a09 = 0;
                double a10 = 0;
                double a11 = 0;
                double a12 = 0;
                double a13 = 0;
                foreach (FyItem item in dj)
                {
                    string text = ((string)item.ID);
                    if (string.IsNullOrEmpty(text))
                    {
                        continue;
                    }

                    switch (text)
                    {
                        case "总计":
                            a05 = item.V2;
                            break;

                        // "价费费率" and "直接工程费合计" both add into a06. For example, V2 values of 3 and
                        // 500 give A06 = 503.
                        case "价费费率":
                            a06 += item.V2;
                            break;

                        case "直接工程费合计":
                            a06 += item.V2;
                            break;

                        case "A05":
                            a07 += item.V2;
                            break;

                        // "定额直接费" adds to "A05" in a07, so A07 is the sum of both items' V2.
                        case "定额直接费":
                            a07 += item.V2;
                            break;

                        case "A02":
                            a08 = item.V2;
                            break;

                        case "A analysis":
                            a09 = item.V2;
                            break;

                        case "A06":
                            a10 = item.V2;
                            break;

                        case "总定额缩减费分摊金额":
                            a11 = item.V2;
                            break;

                        case "A03":
                            a12 = item.V2;
                            break;

                        case "A07-1":
                            a13 = item.V2;
                            break;

                        // As in the summary, A13 comes from whichever of "A07-1" or "A01" appears
                        // last.
                        case "A01":
                            a13 = item.V2;
                            break;
                    }
                }

                SetXmlValue(xml, ("A05"), a05);
                SetXmlValue(xml, ("A06"), a06);
                SetXmlValue(xml, ("A07"), a07);
                SetXmlValue(xml, ("A08"), a08);
                SetXmlValue(xml, ("A09"), a09);
                SetXmlValue(xml, ("A10"), a10);
                SetXmlValue(xml, ("A11"), a11);
                SetXmlValue(xml, ("A12"), a12);
                SetXmlValue(xml, ("A13"), a13);
            }
            catch
            {
                throw new Exception(("[XYQD2013] 造价文件生成子表价费异常"));
            }
        }

        /// <summary>
        /// Writes fixed empty values under JY1, JY2, JY3 and JY5 only, and reads nothing from the
        /// table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddProposal(XElement xml)
        {
            try
            {
                SetXmlValue(xml, ("JY1"), (""));
                SetXmlValue(xml, ("JY2"), (""));
                SetXmlValue(xml, ("JY3"), (""));
                SetXmlValue(xml, ("JY5"), (""));
            }
            catch
            {
                throw new Exception(("[XYQD2013] 造价文件生成建议书异常"));
            }
        }
    }
}
