/*
 * Recalculates prices on consumption rows after the user edits a rate. SetHjFs switches an
 * editable row item's Zjfs from ZjFs to HjFs. ParseXsText turns cell text into a value and an
 * XsTzFs mode, which are the two inputs CalcItemHj takes. CalcItemHj and SetItemFl write Fl or Xs,
 * rebuild Hsj or Bhsj depending on the pay tax mode, and set Dj. Both then recompute the total,
 * refresh the item and copy ClDj from the document's matching GcClItem. Rounding in both uses the
 * digit count taken from GCWsCalcRule, or from WsLdHlH when UseCustomWs is true.
 */
using System;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Consumption.Forms;

namespace RaldaZa.QD2013.消耗量.Actions
{
    /// <summary>
    /// 消耗量表格处理帮助类
    /// </summary>
    public partial class XhlBandHelper : ElementListBandHelper<ConsumeCompositionsFrm>
    {
        /// <summary>
        /// The row's item is read through GetRowItem; null or non-editable items are left alone,
        /// and only a Zjfs of ZjFs is changed, so any other value stays as it is.
        /// </summary>
        private static void SetHjFs(object row)
        {
            XmItem xmItem = (XmItem)GetRowItem(row);
            if (xmItem == null)
                return;
            if (!xmItem.IsEditable)
                return;
            if (xmItem.Zjfs == XmZjfs.ZjFs)
                xmItem.Zjfs = XmZjfs.HjFs;
        }

        /// <summary>
        /// Value and mode are ref, so the caller's current values survive when the text is null or
        /// empty.
        /// </summary>
        private void ParseXsText(string text, ref double value, ref XsTzFs mode)
        {
            if (string.IsNullOrEmpty(text))
                return;
            Regex re = new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(489870));
            if (re.IsMatch(text))
            {
                Match m = re.Match(text);
                value = Convert.ToDouble(m.Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180968)].Value);
                string flag = m.Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(54096)].Value;
                if (flag == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(489938))
                    mode = XsTzFs.Fl;
                else if (flag == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(450288))
                    mode = XsTzFs.Xs;
                return;
            }
            // For text the pattern does not match, TryParse sets value to 0 when the text is not a
            // number.
            double.TryParse(text, out value);
            // A mode the caller already set wins. Only a default mode is derived: default pay tax
            // mode gives Fl, jy gives Xs, and any other mode keeps the default.
            if (mode != default(XsTzFs))
                return;
            GcPayTaxMode gcPayTaxMode = GetGcPayTaxMode();
            if (gcPayTaxMode == default(GcPayTaxMode))
                mode = XsTzFs.Fl;
            else if (gcPayTaxMode == GcPayTaxMode.jy)
                mode = XsTzFs.Xs;
        }

        /// <summary>
        /// 计算合价
        /// </summary>
        /// <param name="item">项</param>
        /// <param name="value">综合X</param>
        /// <param name="mode">计取方式</param>
        private void CalcItemHj(HLItem item, double value, XsTzFs mode)
        {
            if (item == null)
                return;
            // The mode is stored first, so the Tzfs read back from the item decides whether Fl or
            // Xs receives the value.
            item.Tzfs = mode;
            XsTzFs tzfs = item.Tzfs;
            if (tzfs == XsTzFs.Fl)
                item.Fl = value;
            else if (tzfs == XsTzFs.Xs)
                item.Xs = value;

            // The digit count is WsHldj, unless UseCustomWs is true; then WsLdHlH supplies it,
            // with WsHldj passed as its last argument.
            int ws;
            if (UseCustomWs())
                ws = WsLdHlH(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230700), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), "", ((GcCalcWsRule)GCWsCalcRule).WsHldj);
            else
                ws = ((GcCalcWsRule)GCWsCalcRule).WsHldj;

            GcPayTaxMode gcPayTaxMode = GetGcPayTaxMode();
            // Under the default pay tax mode, Bhsj is derived from Hsj. Fl divides: Hsj 113 with
            // Fl 13 gives 100. Xs scales as a percentage: Hsj 200 with Xs 50 gives 100. A zero
            // rate copies Hsj unchanged.
            if (gcPayTaxMode == default(GcPayTaxMode))
            {
                tzfs = item.Tzfs;
                if (tzfs == XsTzFs.Fl)
                {
                    if (item.Fl != 0d)
                        item.Bhsj = Math.Round(item.Hsj / (1d + item.Fl / 100d), ws);
                    else
                        item.Bhsj = item.Hsj;
                    item.Dj = item.Bhsj;
                }
                else if (tzfs == XsTzFs.Xs)
                {
                    if (item.Xs != 0d)
                        item.Bhsj = Math.Round(item.Hsj * (item.Xs / 100d), ws);
                    else
                        item.Bhsj = item.Hsj;
                    item.Dj = item.Bhsj;
                }
            }
            else if (gcPayTaxMode == GcPayTaxMode.jy)
            {
                if (item.Tzfs == XsTzFs.Xs)
                {
                    if (item.Xs != 0d)
                        item.Hsj = Math.Round(item.Bhsj * (item.Xs / 100d), ws);
                    else
                        item.Hsj = item.Bhsj;
                    item.Dj = item.Hsj;
                }
            }

            // The total is recomputed only after the prices are set. ClDj is copied only when the
            // item belongs to a document.
            item.CalcHj();
            item.Refresh(false);
            Document doc = (Document)GetNodeDocument(item);
            if (doc == null)
                return;
            GcClItem itemInGmAndWslByCwbm = (GcClItem)DocService.GetCLItem(DocService.GetGMFromDoc(doc), item, false, false);
            item.ClDj = itemInGmAndWslByCwbm.Dj;
        }

        /// <summary>
        /// The guards run in order, and each blocking case shows a message and returns before any
        /// field changes; summary items are skipped without a message.
        /// </summary>
        private void SetItemFl(HLItem item, double fl)
        {
            if (item.IsLocked)
            {
                MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(325242), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            if (item.IsSummary)
                return;
            if (item.Bm == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(164820))
            {
                if ((IsBidMode() || IsTenderMode() || IsSettleMode()) && item.IsJgcl)
                {
                    MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(577666), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                    return;
                }
                if (GetAreaCode() == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173044) || IsSettleMode())
                {
                    MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(325216), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                    return;
                }
            }
            if ((IsBidMode() || IsTenderMode() || IsSettleMode()) && item.IsZgj
                && item.Bm == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510) && item.IsJgcl)
            {
                MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(577698), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            // An unchanged Fl returns early, so no recalculation or refresh happens.
            if (item.Fl.Equals(fl))
                return;

            int ws;
            if (UseCustomWs())
                ws = WsLdHlH(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230700), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), "", ((GcCalcWsRule)GCWsCalcRule).WsHldj);
            else
                ws = ((GcCalcWsRule)GCWsCalcRule).WsHldj;
            double dj = 0d;

            // Cell text matching any of the six strings marks a fee item; for fee items HsScj is
            // left untouched below.
            bool isFeeItem = false;
            string cellText = (string)GetCellText(item);
            if (cellText == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233522)
                || cellText == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233530)
                || cellText == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233542)
                || cellText == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502)
                || cellText == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233550)
                || cellText == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233560))
            {
                isFeeItem = true;
            }

            item.Fl = fl;
            // IsInputBhsj sets the direction. If true, Hsj = Bhsj × (1 + Fl/100), so 100 with Fl 9
            // gives 109. Otherwise Bhsj = Hsj / (1 + Fl/100). For non-fee items, HsScj always
            // follows BhsScj.
            if (item.Fl != 0d)
            {
                if (IsInputBhsj())
                    item.Hsj = Math.Round(item.Bhsj * (1d + item.Fl / 100d), ws);
                else
                    item.Bhsj = Math.Round(item.Hsj / (1d + item.Fl / 100d), ws);
                if (!isFeeItem)
                    item.HsScj = Math.Round(item.BhsScj * (1d + item.Fl / 100d), ws);
            }
            else
            {
                // At rate 0 the price that was not entered is copied from the entered one.
                if (IsInputBhsj())
                    item.Hsj = item.Bhsj;
                else
                    item.Bhsj = item.Hsj;
                if (!isFeeItem)
                    item.HsScj = item.BhsScj;
            }

            // The default mode takes Bhsj and BhsScj into Dj and Scj, jy takes Hsj and HsScj, and
            // any other mode leaves Dj and Scj as they were.
            GcPayTaxMode gcPayTaxMode = GetGcPayTaxMode();
            if (gcPayTaxMode == default(GcPayTaxMode))
            {
                dj = item.Bhsj;
                item.Dj = dj;
                item.Scj = item.BhsScj;
            }
            else if (gcPayTaxMode == GcPayTaxMode.jy)
            {
                dj = item.Hsj;
                item.Dj = dj;
                item.Scj = item.HsScj;
            }

            // UpdatePrice runs before CalcHj, so the total uses the new price. Totals further up
            // are refreshed only when IsAutoRefresh is true.
            item.UpdatePrice(false, true);
            item.CalcHj();
            item.Refresh(false);
            Document doc = (Document)GetNodeDocument(item);
            if (doc != null)
            {
                GcClItem itemInGmAndWslByCwbm = (GcClItem)DocService.GetCLItem(DocService.GetGMFromDoc(doc), item, false, false);
                item.ClDj = itemInGmAndWslByCwbm.Dj;
            }
            if (IsAutoRefresh())
                RefreshTotals(item);
        }
    }
}
