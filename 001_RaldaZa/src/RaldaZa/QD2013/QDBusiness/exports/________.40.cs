/*
 * Writes fee table totals into XML export elements. ExportFyTable adds a "BillItem" child and a
 * "fees" child under the table element, then fills each with nine numeric totals. Each total is
 * chosen by matching a fee item's base code against strings from LookupString. ExportFeeSummary
 * and ExportMergedFeeSummary run the same scan and write the same nine values; they differ only in
 * the code matched for the bxf total and in their error messages. ExportFyItem writes one item's
 * fields and passes its children on, and ExportEmptyBillItemFees writes four blank text values.
 */
using System;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {
        /// <summary>
        /// A null table returns before any child element is added, so tableE is left unchanged. Any
        /// other failure, including one from either summary call, is replaced by an exception with
        /// a fixed message, and the inner exception is lost.
        /// </summary>
        private void ExportFyTable(XElement tableE, FyTable fyTable)
        {
            try
            {
                if (fyTable == null)
                    return;
                // "BillItem" is added before "fees", so both sit under tableE in that order.
                XElement xElement = AddChildElement(tableE, "BillItem");
                ExportFeeSummary(xElement, fyTable);
                XElement xElement2 = AddChildElement(tableE, "fees");
                this.ExportMergedFeeSummary(xElement2, fyTable);
            }
            catch
            {
                throw new Exception("合并表格节点失败！(HBTGJDGJDC01)");
            }
        }

        private void ExportFeeSummary(XElement parentE, FyTable fyTable)
        {
            try
            {
                // Each total starts at zero, so a code that no item carries is still written, as
                // 0.
                double jtxs = 0;
                double aqwmf = 0;
                double qtfy = 0;
                double rlf = 0;
                double bxf = 0;
                double zj1 = 0;
                double yj = 0;
                double sfyj = 0;
                double zj2 = 0;
                // Items with a null or empty FeeBaseCode are skipped. For every total except qtfy,
                // a later matching item overwrites an earlier one: totals of 100 then 50 give 50.
                // qtfy adds instead, so items of 100 and 50 under either of its two codes give
                // 150.
                foreach (var fi in fyTable)
                {
                    if (string.IsNullOrEmpty(fi.FeeBaseCode))
                        continue;
                    // Only the uppercased code is compared, so a lowercase base code matches only
                    // when the looked-up string is uppercase. The first matching branch wins.
                    string feebasecode = fi.FeeBaseCode.ToUpper();
                    if (feebasecode == LookupString(192962))
                        jtxs = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(257046))
                        aqwmf = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(259304) || feebasecode == LookupString(298532))
                        qtfy += fi.FeeTotalSum();
                    else if (feebasecode == LookupString(192982))
                        rlf = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(231688))
                        bxf = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(231962))
                        zj1 = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(180558))
                        yj = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(232646))
                        sfyj = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(231702) || feebasecode == LookupString(231716))
                        zj2 = fi.FeeTotalSum();
                }
                // The output names differ from the matched codes. These writes come after the
                // scan, so no total is written if the scan throws.
                SetNumberValue(parentE, LookupString(298430), jtxs);
                SetNumberValue(parentE, LookupString(298444), aqwmf);
                SetNumberValue(parentE, LookupString(298464), qtfy);
                SetNumberValue(parentE, LookupString(298544), rlf);
                SetNumberValue(parentE, LookupString(298562), bxf);
                SetNumberValue(parentE, LookupString(270624), zj1);
                SetNumberValue(parentE, LookupString(298390), yj);
                SetNumberValue(parentE, LookupString(298420), sfyj);
                SetNumberValue(parentE, LookupString(298582), zj2);
            }
            catch
            {
                throw new Exception("新加工节点失败！(HBTGJDGJDC02)");

            }
        }

        private void ExportMergedFeeSummary(XElement parentE, FyTable fyTable)
        {
            try
            {
                double jtxs = 0;
                double aqwmf = 0;
                double qtfy = 0;
                double rlf = 0;
                double bxf = 0;
                double zj1 = 0;
                double yj = 0;
                double sfyj = 0;
                double zj2 = 0;
                foreach (var fi in fyTable)
                {
                    if (string.IsNullOrEmpty(fi.FeeBaseCode))
                        continue;
                    string feebasecode = fi.FeeBaseCode.ToUpper();
                    // This is the same scan as ExportFeeSummary, except that bxf is matched
                    // against LookupString(298562), which is also its output name, rather than
                    // LookupString(231688).
                    if (feebasecode == LookupString(192962))
                        jtxs = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(257046))
                        aqwmf = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(259304) || feebasecode == LookupString(298532))
                        qtfy += fi.FeeTotalSum();
                    else if (feebasecode == LookupString(192982))
                        rlf = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(298562))
                        bxf = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(231962))
                        zj1 = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(180558))
                        yj = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(232646))
                        sfyj = fi.FeeTotalSum();
                    else if (feebasecode == LookupString(231702) || feebasecode == LookupString(231716))
                        zj2 = fi.FeeTotalSum();
                }
                SetNumberValue(parentE, LookupString(298430), jtxs);
                SetNumberValue(parentE, LookupString(298444), aqwmf);
                SetNumberValue(parentE, LookupString(298464), qtfy);
                SetNumberValue(parentE, LookupString(298544), rlf);
                SetNumberValue(parentE, LookupString(298562), bxf);
                SetNumberValue(parentE, LookupString(270624), zj1);
                SetNumberValue(parentE, LookupString(298390), yj);
                SetNumberValue(parentE, LookupString(298420), sfyj);
                SetNumberValue(parentE, LookupString(298582), zj2);
            }
            catch
            {
                throw new Exception("合并表格节点失败！(HBTGJDGJDC02)");
            }
        }

        /// <summary>
        /// Unlike the summary methods, this one catches nothing, so a null fyItem or a failing
        /// write reaches the caller unchanged.
        /// </summary>
        private void ExportFyItem(XElement tableE, FyItem fyItem)
        {
            SetTextValue(tableE, LookupString(4466), fyItem.Code);
            SetNumberValue(tableE, LookupString(268772), fyItem.BaseAmount);
            SetNumberValue(tableE, LookupString(25780), fyItem.Rate);
            SetNumberValue(tableE, LookupString(25886), fyItem.Amount);
            SetTextValue(tableE, LookupString(165450), fyItem.FeeBaseCode);
            SetTextValue(tableE, LookupString(190268), fyItem.Name);
            // The children go to ExpFyItemXml only after this item's own six values are set.
            ExpFyItemXml(tableE, fyItem.Children);
        }

        /// <summary>
        /// Fills four fields with empty strings. Any failure becomes an exception whose message
        /// comes from LookupString(287670).
        /// </summary>
        private void ExportEmptyBillItemFees(XElement billitemfeesE)
        {
            try
            {
                SetTextValue(billitemfeesE, LookupString(268054), "");
                SetTextValue(billitemfeesE, LookupString(4466), "");
                SetTextValue(billitemfeesE, LookupString(268070), "");
                SetTextValue(billitemfeesE, LookupString(268096), "");
            }
            catch
            {
                throw new Exception(LookupString(287670));
            }
        }
    }
}
