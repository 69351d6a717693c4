/*
 * Cancels or records conversion adjustments on an item. ReSetConvertAdjust finds a log whose name
 * matches the pattern on the item's conversion, cancels it by its Ident and then calls SDbao95S3v5
 * on JAHaoqcZy5Y; both ConvertAdjust overloads build text with a helper, push it onto the item as
 * a JbHs entry and notify the memento monitor.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.换算;
using RaldaZa.QD2013.QDBusiness;

namespace 标准换算.Actions
{
    /// <summary>
    /// StandardConversionBandHelper
    /// </summary>
    public partial class StandardConversionBandHelper: ElementListBandHelper<StandardConversionFrm>
    {
        private void ReSetConvertAdjust(XmItem item, System.Text.RegularExpressions.Regex reg)
        {
            // A null item, conversion or log list, or no matching name, returns early without
            // cancelling anything.
            if (item == null) return;
            var hs = item.DeHs;
            if (hs == null) return;
            var logs = hs.DePubHsLogs;
            if (logs == null) return;
            var log = logs.Find (m => reg.IsMatch (m.Name));
            if (log == null) return;
            item.CalcelHs (log.Ident);
            SDbao95S3v5 (this.JAHaoqcZy5Y);
        }

        private void ConvertAdjust (HlHsLb hl, string pare, string beforeXs, string xsIdent = "")
        {
            // The item comes from the current selection's filter; the overload below takes it as
            // an argument and otherwise does the same steps.
            var item = this.JAHaoqcZy5Y.Selection.XmFilter.SelectDeItem;
            if (item == null) return;
            HsOprHelper helper = null;
            try {
                helper = new HsOprHelper ();
                helper.AppendHs (hl, null, beforeXs);
                helper.SetMsg (pare + beforeXs);
                // The entry name is pare followed by beforeXs, so "A" and "2" give "A2", the same
                // text passed to SetMsg.
                var hslog = item.PushHsMm (HsType.JbHs, pare + beforeXs, helper.ToString (), xsIdent);
                MementoMonitorVistor.Notify (() => { return hslog; });
            } finally {
                // The finally block disposes the helper even when PushHsMm or Notify throws; the
                // null check covers a constructor that throws.
                if (helper != null) {
                    helper.Dispose ();
                }
            }
        }

        private void ConvertAdjust (XmItem item, HlHsLb hl, string pare, string beforeXs, string xsIdent = "")
        {
            if (item == null) return;
            HsOprHelper helper = null;
            try {
                helper = new HsOprHelper ();
                helper.AppendHs (hl, null, beforeXs);
                helper.SetMsg (pare + beforeXs);
                var hslog = item.PushHsMm (HsType.JbHs, pare + beforeXs, helper.ToString (), xsIdent);
                MementoMonitorVistor.Notify (() => { return hslog; });
            } finally {
                if (helper != null) {
                    helper.Dispose ();
                }
            }
        }
    }
}
