/*
 * Fills XML elements with attributes for three kinds of export record: ordinary fee items,
 * safety-measure fee items and sub-projects (Fxgc). Each method writes its values through shared
 * attribute helpers. Each also replaces any failure with a plain Exception that carries only the
 * original message. WriteFxgc also adds one "SysAnzhProject" child element per contained item and
 * passes each child to WriteXmItem.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.SysConst;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using MECMD.Excels;
using System.Data.SQLite;
using NPOI.Util;
using DevExpress.XtraSpreadsheet.Model;
using NPOI.OpenXmlFormats.Dml.Chart;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Import.Xml;
using MECMD.Common;
using MECMD.Common.CADClass;
using DevExpress.XtraSplashScreen;
using DevExpress.Data.Utils.ServiceGenerator;
using MECMD.Compatible99;
using DevExpress.CodeParser;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using RaldaZa.Framework.Core;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraRichEdit.Model;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        #region 导出报审实施计划时候的方法
        /// <summary>
        /// Writes one fee item's attributes onto the given element, in the order shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteFeeItem(XElement element, FyItem item)
        {
            string fymc = null;
            string markup = null;
            try
            {
                SetAttribute(element, "InSysAnzhName", item.ItemName);

                // The item's own Code is preferred, and SysCode is used when Code is null or
                // empty.
                SetTextAttribute(element, "InSysAnzhCode", string.IsNullOrEmpty(item.Code) ? item.SysCode : item.Code);
                SetTextAttribute(element, "InAnzhName", item.MemberName);
                SetTextAttribute(element, "InGclindex", item.GclIndex);
                SetTextAttribute(element, "InBannerType", item.BannerType);

                // The fee name is written only for a non-zero rate, so a rate of 0 yields an empty
                // name whatever FmName holds.
                fymc = IsZero(item.Rate) ? "" : Convert.ToString(item.FmName);
                // When IsZb is set, items without a fixed rate lose their fee name even when their
                // rate is non-zero.
                if (IsZb && !item.IsFixedRate)
                {
                    fymc = "";
                }
                SetTextAttribute(element, "InAnzhFmName", fymc);

                // A zero XwFactor is exported as 100, so 0 becomes 100 and 95 stays 95.
                SetAttribute(element, "InXwFyFact", IsZero(item.XwFactor) ? 100d : item.XwFactor);
                markup = Convert.ToString(FormatRate(item.Rate));
                // The same IsZb and fixed-rate rule that cleared the fee name also clears the
                // markup.
                if (IsZb && !item.IsFixedRate)
                {
                    markup = "";
                }
                SetTextAttribute(element, "InRgMarkup", markup);

                // The member-name test behind the daddmceattpics flag differs between the new and
                // the older standard. A null MemberName always gives false.
                if (IsNewStandard())
                {
                    SetFlagAttribute(element, "daddmceattpics", item.MemberName != null && (item.MemberName.Contains("封筑栏防护") || item.MemberName.Contains("人行道栏防护1") || item.MemberName.Contains("人行道栏防护2") || item.MemberName.Contains("外脚手架安全费") || item.MemberName.Contains("")));
                }
                else
                {
                    SetFlagAttribute(element, "daddmceattpics", item.MemberName != null && (item.MemberName.Contains("") && item.MemberName.Contains("") || item.MemberName.Contains("")));
                }

                SetTextAttribute(element, "panonext", item.PanoNext);
                SetAmountAttribute(element, "InUnitCode", item.UnitCode);

                // The extra type-code attribute is written only when the export is not simplified.
                if (!IsSimplifiedExport())
                {
                    SetTextAttribute(element, "", (string)csDzTypeHelper.GetTypeCode("", item.BannerType));
                }
            }
            catch (System.Exception ex)
            {
                // The new exception keeps only the message text, and the original exception is not
                // attached as its inner exception.
                throw new Exception("" + ex.Message);
            }
        }

        /// <summary>
        /// 导出安措费用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteSafetyFeeItem(XElement element, FyItem item)
        {
            // Writes a safety-measure fee item. It differs from WriteFeeItem in using IsZbType()
            // and in leaving fee name and markup out of simplified exports.
            string fymc = null;
            string markup = null;
            try
            {
                SetAttribute(element, "InSysAnzhName", item.ItemName);

                SetTextAttribute(element, "InSysAnzhCode", string.IsNullOrEmpty(item.Code) ? item.SysCode : item.Code);
                SetTextAttribute(element, "InAnzhName", item.MemberName);
                SetTextAttribute(element, "panonext", item.PanoNext);
                SetAmountAttribute(element, "InUnitCode", item.UnitCode);

                // The fee name is computed before the simplified-export check, but it is only
                // written inside that branch.
                fymc = IsZero(item.Rate) ? "" : Convert.ToString(item.FmName);
                if (IsZbType() && !item.IsFixedRate)
                {
                    fymc = "";
                }

                // In a simplified export neither InAnzhFmName nor InRgMarkup is written at all,
                // rather than being written empty.
                if (!IsSimplifiedExport())
                {
                    SetTextAttribute(element, "InAnzhFmName", fymc);

                    markup = Convert.ToString(FormatRate(item.Rate));
                    if (IsZbType() && !item.IsFixedRate)
                    {
                        markup = "";
                    }
                    SetTextAttribute(element, "InRgMarkup", markup);
                }
            }
            catch (System.Exception ex)
            {
                throw new Exception("" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the sub-project header attributes, then one child element per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteFxgc(XElement element, Fxgc fxgc)
        {
            try
            {
                SetAttribute(element, "InSysAnzhName", fxgc.ItemName);
                SetTextAttribute(element, "InAnzhName", fxgc.Name);
                SetTextAttribute(element, "panonext", fxgc.Memo);
                SetAmountAttribute(element, "InUnitCode", fxgc.UnitCode);
                SetTextAttribute(element, "InSysAnzhCode", fxgc.Code);

                // Children are appended in iteration order, and an empty item list leaves the
                // element without SysAnzhProject children.
                foreach (XmItem xmItem in (GList<XmItem>)fxgc.Items)
                {
                    XElement projectElement = AddChildElement(element, "SysAnzhProject");
                    WriteXmItem(projectElement, xmItem);
                }
            }
            catch (System.Exception ex)
            {
                // Because the wrap happens here, a failure inside WriteXmItem reaches the caller
                // with only its message.
                throw new Exception("" + ex.Message);
            }
        }
        #endregion

    }
}
