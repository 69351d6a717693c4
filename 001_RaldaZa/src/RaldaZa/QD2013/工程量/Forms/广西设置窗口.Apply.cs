/*
 * Handles this settings dialog's buttons and applies one kind of adjustment to project items. Dedj
 * takes a typed value and matches it to one of the adjustment options. It converts one ration
 * fetched through workspaceCalls into an item, rewrites the item's Tzms text through SetRate, then
 * calls DjHs with strings built from G3rdU. SetFzXx and btnOK_Click1 build the FzXx text for every
 * tlMain node and mark the workspace modified. replaceItemP copies the type chosen in tlPlus onto
 * tlMain items.
 */
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.HsUI;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using RaldaZa.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class 广西设置窗口 : Form
    {
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false without changing curXmItem when the value does not parse, equals the
        /// current Val, or matches no nonzero option. Otherwise it returns whatever DjHs returns.
        /// </summary>
        public bool Dedj(string value, XmItem curXmItem, CrHsItem crHsItem)
        {
            double num;
            if (!double.TryParse(value.Trim(), out num) || num.Equals(crHsItem.Val)) return false;
            // The option is matched by exact double equality, so only a value present in Items is
            // accepted.
            var hsItem = crHsItem.Items.FirstOrDefault(a => a.Val.Equals(num));
            if (hsItem == null) return false;
            if (hsItem.Val == 0) return false;
            var sTypeChr = hsItem.SType;
            // Only the first ration is used; a null or empty result ends the method with false.
            var rations = workspaceCalls.GetFullRation(sTypeChr, true);
            if (rations == null || rations.Count == 0) return false;
            var itemA = ToItem(rations[0]);
            // hsItem was chosen because its Val equals num, so the divisor is num itself. For
            // example, num 5 and current Val 3 give (5 - 3) / 5 = 0.4. The zero check above keeps
            // this from dividing by zero.
            var val = (decimal)((num - crHsItem.Val) / hsItem.Val);
            var hsText = string.Format(HtmlHelper.G3rdU(330020), num, crHsItem.Val, hsItem.Val);
            // ItemHsType and HsValue are set before DjHs runs, even though its result may still be
            // false.
            curXmItem.ItemHsType = HsType.DeDj;
            SetRate(crHsItem, curXmItem, (double)val, hsItem, num);
            curXmItem.HsValue = num.ToString();
            var hsName = string.Format(HtmlHelper.G3rdU(330070), curXmItem.Code, 1, itemA.Code, hsText);
            // The calculator evaluates hsText, and the result is rounded to two places with halves
            // away from zero.
            var djVal = string.Format(HtmlHelper.G3rdU(330112), itemA.Code, Math.Round(workspaceCalls.Calculator.Calc(hsText), 2, MidpointRounding.AwayFromZero));
            return curXmItem.DjHs(hsName, djVal, itemA.HLItems, HtmlHelper.G3rdU(31918), hsText, HtmlHelper.G3rdU(27988), HtmlHelper.G3rdU(27988), '+');
        }
        /// <summary>
        /// Rewrites item.Tzms by replacing each comma-separated part of cr.SType with the matching
        /// part of hs.SType. The placeholder inside that part is filled with djVal, or with rateVal
        /// for the second part. Any exception, such as a bad number or a shorter list, is
        /// swallowed, and Tzms keeps its old value.
        /// </summary>
        private void SetRate(CrHsItem cr, XmItem item, double val, CrHsItem hs, double djVal, double rateVal = 0)
        {
            if (string.IsNullOrWhiteSpace(cr.SType)) return;
            if (string.IsNullOrWhiteSpace(cr.HSType)) return;
            if (string.IsNullOrWhiteSpace(hs.SType) || string.IsNullOrWhiteSpace(hs.HSType)) return;
            var crTypes = cr.SType.Split(',');
            var hsTypes = hs.SType.Split(',');
            var crHsTypes = cr.HSType.Split(',');
            var hsHsTypes = hs.HSType.Split(',');
            var typesCount = crTypes.Count();
            var text = item.Tzms;
            try
            {
                if (rateVal == 0)
                {
                    for (int i = 0; i < typesCount; i++)
                    {
                        if (string.IsNullOrWhiteSpace(crTypes[i])) continue;
                        if (string.IsNullOrWhiteSpace(hsTypes[i])) continue;
                        // val2 is used only for the whole-number test. For example, 2 + 1 × 0.4 =
                        // 2.4 is not whole, so an IsInt item keeps its old text.
                        double val2 = (double.Parse(crHsTypes[i]) + double.Parse(hsHsTypes[i]) * val);
                        if (Math.Abs((int)val2 - val2) > 1e-10 && cr.IsInt) return;
                        // With IsInt, the cast truncates djVal, so 5.7 is written as 5.
                        text = text.Replace(crTypes[i], hsTypes[i].Replace(HtmlHelper.G3rdU(47704), cr.IsInt ? Convert.ToString((int)djVal) : djVal.ToString()));
                    }
                }
                else if (crTypes.Length >= 2 && hsTypes.Length >= 2)
                {
                    text = text.Replace(crTypes[0], hsTypes[0].Replace(HtmlHelper.G3rdU(47704), cr.IsInt ? Convert.ToString((int)djVal) : djVal.ToString()));
                    text = text.Replace(crTypes[1], hsTypes[1].Replace(HtmlHelper.G3rdU(47704), cr.IsInt ? Convert.ToString((int)rateVal) : rateVal.ToString()));
                }
                if (!string.IsNullOrWhiteSpace(hs.AddText))
                {
                    text = string.Concat(text, hs.AddText);
                }
                // OldTzms is overwritten only when the text really changed.
                if (item.Tzms != text)
                {
                    item.OldTzms = item.Tzms;
                    item.Tzms = text;
                }
            }
            catch { }
        }

        private XmItem ToItem(RationData data)
        {
            XmItem result = new XmItem();
            Copy(data, result);
            return result;
        }
        /// <summary>
        /// Copies every public property whose name appears on both objects, without checking types.
        /// A null source leaves the target at its defaults.
        /// </summary>
        private void Copy(object source, object target)
        {
            if (source == null) return;
            var sProps = source.GetType().GetProperties();
            var tProps = target.GetType().GetProperties();
            foreach (var tProp in tProps)
            {
                var sProp = (from p in sProps
                             where p.Name == tProp.Name
                             select p).FirstOrDefault();
                if (sProp != null)
                {
                    var value = sProp.GetValue(source, null);
                    tProp.SetValue(target, value, null);

                }
            }
        }

        public void SetFzXx(XmItem xmItem)
        {
            // When Code is null or empty, CodeText becomes Code wrapped between two G3rdU strings.
            if (string.IsNullOrEmpty(xmItem.Code))
            {
                if (xmItem.Code != HtmlHelper.G3rdU(554658))
                {
                    xmItem.CodeText = string.Concat(HtmlHelper.G3rdU(554658), xmItem.Code, HtmlHelper.G3rdU(554666));
                }
            }
            // Name, Code and Dw are joined with the same separator. The checks below each remove
            // only one character from an end that shows the separator.
            xmItem.FzXx = string.Concat(new string[] { xmItem.Name, HtmlHelper.G3rdU(18836), xmItem.Code, HtmlHelper.G3rdU(18836), xmItem.Dw });
            if (xmItem.FzXx != null && xmItem.FzXx.EndsWith(HtmlHelper.G3rdU(18836)))
            {
                xmItem.FzXx = xmItem.FzXx.Remove(xmItem.FzXx.Length - 1);
            }
            if (xmItem.FzXx != null && xmItem.FzXx.StartsWith(HtmlHelper.G3rdU(18836)))
            {
                xmItem.FzXx = xmItem.FzXx.Remove(0, 1);
            }
        }

        /// <summary>
        /// Rebuilds FzXx on every node, refreshes the tree so the new text shows, and marks the
        /// workspace modified.
        /// </summary>
        private void btnOK_Click1(object sender, EventArgs e)
        {
            tlMain.ForEachNode(a =>
            {
                SetFzXx(a.DataAs<XmItem>());
            }, true);
            tlMain.RefreshDataSource();
            workspaceCalls.SetModified();
        }

        private void replaceItemP()
        {
            var itemP = tlPlus.GetSelectedNode().DataAs<XmItem>();
            if (itemP == null) return;
            // With rbOption1 every node is changed. Otherwise only the selected node is changed,
            // and only if it is a De item.
            if (rbOption1.Checked)
            {
                tlMain.ForEachNode(a =>
                {
                    a.DataAs<XmItem>().ItemHsType = itemP.GetHsTypeResult();
                }, true);
            }
            else
            {
                var n = tlMain.GetSelectedNode();
                if (n == null) return;
                var xm = n.DataAs<XmItem>();
                if (!xm.IsDe) return;
                // When the form caption contains this G3rdU string, the default type is set
                // instead of the item's own type.
                if (Text.Contains(HtmlHelper.G3rdU(554602)))
                {
                    xm.DefaultHsType = itemP.GetHsTypeResult();
                }
                else
                {
                    xm.ItemHsType = itemP.GetHsTypeResult();
                }
            }
            tlMain.RefreshDataSource();
        }

        private void btnReplaceItemP_Click(object sender, EventArgs e)
        {
            replaceItemP();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
