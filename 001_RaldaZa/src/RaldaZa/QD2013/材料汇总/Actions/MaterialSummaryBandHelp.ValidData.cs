/*
 * Reads a number and an adjustment mode from text, taking both from a number followed by a
 * five-digit code when one is present, otherwise parsing the whole text as a number.
 */
using RaldaZa.QD2013.Core;
using RaldaZa.QD2013.Model;
using System;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.材料汇总.Actions
{
    public partial class MaterialSummaryBandHelp : ElementListBandHelper<MaterialSummaryYgForm>
    {
        private void GetValidData(string str, ref double d, ref XsTzFs xs)
        {
            // Blank input leaves d and xs unchanged.
            if (string.IsNullOrWhiteSpace(str)) { return; }
            // For example "3.5/50435" yields d 3.5 and code 50435, so xs becomes Xs.
            var r = new Regex(@"(?<num>\d+(?:\.\d+)?)\D*(?<code>\d{5})");
            if (r.IsMatch(str))
            {
                var m = r.Match(str);
                d = Convert.ToDouble(m.Groups["num"].Value);
                var code = m.Groups["code"].Value;
                // A code other than these two leaves xs as passed in.
                if (code == "50458") { xs = XsTzFs.Fl; }
                else if (code == "50435") { xs = XsTzFs.Xs; }
                return;
            }
            // If parsing fails, d is set to 0.
            double.TryParse(str, out d);
            // Only Xs is reset from the current pay-tax mode; other modes are kept.
            if (xs != XsTzFs.Xs) { return; }
            var payMode = GcPayTypeBase.Item.PayTaxMode;
            if (payMode == GcPayTaxMode.bhs) { xs = XsTzFs.Fl; }
            else if (payMode == GcPayTaxMode.jy) { xs = XsTzFs.Xs; }
        }
    }
}
