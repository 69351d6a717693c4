/*
 * Maps cost items and project items onto named XML child values for one part of an export.
 * GetLevel sorts a FyItem into one of eight categories by its 描述 or 名称 text, and the Zb* writers
 * each fill one element from one item through the shared SetText, SetDouble and SetValue helpers.
 * Several writers read the IsZb flag: when it is set, price and tax fields are blanked or zeroed.
 * Every writer wraps any exception in a new Exception whose message names the writer and appends
 * the original exception text.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness.ServiceReference1;
using DevExpress.XtraRichEdit;
using RaldaZa.QD2013.QDBusiness.Print;
using RaldaZa.QD2013.QDBusiness.exports;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Plugs;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Wszx.CoreClass.HTML;
using DevExpress.XtraTreeList.Bars;
using RaldaZa.QD2013.QDBusiness.cxControl;
using RaldaZa.QD2013.QDBusiness.cxControl.TApi;
using RaldaZa.QD2013.QDBusiness.exports.Excel;
using DevExpress.XtraPrinting;
using System.Xml.Linq;
using System.Xml.Xsl;
using static RaldaZa.Framework.Core.JsonServer.RaldaZaJson;
using RaldaZa.QD2013.Model.工具类.ClHz;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraNavBar;
using RaldaZa.QD2013.QDBusiness.Comparator;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// Xml导出对象
    /// </summary>
    public partial class 云南导则导出202007
    {

        /// <summary>
        /// 1 劳务群分类汇总Xsl 2 工料机
        /// 3 单位分类 4 专业划分
        /// 5 类型划分 6分部分项费 7安全文明施工措施费 8 无
        /// </summary>
        /// <param name="fy"></param>
        /// <returns></returns>
        int GetLevel(FyItem fy)
        {
            // The checks run in a fixed order and the first match wins, so an item matching two
            // categories gets the lower number. Each test uses exact ordinal string equality, so a
            // null 描述 or 名称 simply fails to match. A null fy throws.
            if ("劳务群分类汇总".Equals(fy.描述) || "劳务群分类汇总".Equals(fy.名称))
            {
                return 1;
            }
            if ("工料机分类汇总".Equals(fy.描述) || "材料设备分类汇总".Equals(fy.名称))
            {
                return 2;
            }
            if ("单位".Equals(fy.描述) || "单位".Equals(fy.名称))
            {
                return 3;
            }
            if ("专业划分".Equals(fy.描述) || "专业划分".Equals(fy.名称))
            {
                return 4;
            }
            if ("类型划分".Equals(fy.描述) || "类型划分".Equals(fy.名称))
            {
                return 5;
            }
            if ("分部分项工程和单价措施费".Equals(fy.描述) || "分部分项费".Equals(fy.名称))
            {
                return 6;
            }
            if ("安全文明施工措施费".Equals(fy.描述) || "安全、文明施工措施费".Equals(fy.名称))
            {
                return 7;
            }

            // Anything unmatched falls to 8, the catch-all category.
            return 8;
        }

        /// <summary>
        /// 单位部分专用
        /// </summary>
        void ZbInitFyTable(XElement tb, FyTable fy)
        {
            // A null table or fee table ends the method with nothing written, rather than
            // throwing.
            if (tb==null)
            {
                return;
            }

            if (fy==null)
            {
                return;
            }

            int count = 0;
            foreach (FyItem item in fy.Items)
            {
                // The counter is incremented before use, so the first item is numbered 1, the
                // second 2, and so on.
                count++;
                // The element for each item is looked up by the path 总表/单项 under tb, then filled
                // with that item's number and fields.
                XElement ele = GetElement(tb, "总表/单项");
                ZbXmXuHao(ele, item, count);
            }
        }

         void ZbXmXuHao(XElement a, FyItem fy, int count)
        {
            try
            {
                // The 序号 value comes from the caller's running count, not from the item itself.
                SetText(a, "序号", count.ToString());
                SetText(a, "名称", fy.名称);
                SetText(a, "工程", fy.工程);
                SetDouble(a, "数量", fy.数量);
                SetText(a, "型号", fy.规格型号);
            }
            catch (System.Exception ex)
            {
                // Wrapping keeps the original exception's text in the message, but it replaces the
                // exception type with a plain Exception.
                throw new System.Exception("导出:总造价计划导出计价表ZbXmXuHao时发生异常:" + ex);
            }
        }

        /// <summary>
        /// 导出 单位、专业、类型
        /// </summary>
        /// <param name="e"></param>
        /// <param name="fy"></param>
        void ZbDwInfo(XElement e, ClHzItem fy)
        {
            try
            {
                SetText(e, "序号", fy.序号);
                SetText(e, "名称", fy.单项);
                SetText(e, "类型", fy.类型);
                SetText(e, "工程", fy.工程);
                // The stored VAT rate is passed through RoundValue before it is written.
                SetDouble(e, "增值税税率", RoundValue(fy.增值税));
                // When IsZb is set, 造价 is written as 0 instead of the item's total.
                SetDouble(e, "造价", IsZb ? 0 : fy.合计);
                // Otherwise the tax is the rate times the total before rounding; for example, 0.09
                // × 1000 gives 90 before RoundValue.
                SetDouble(e, "税额", IsZb ? 0 : RoundValue(fy.增值税 * fy.合计));
                // 金额 is passed through ParseValue before it is written, unlike the numeric fields
                // above.
                SetValue(e, "金额", ParseValue(fy.金额));
                SetText(e, "型号", fy.规格型号);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("导出:总造价计划导出计价表ZbDetailInfo时发生异常:" + ex);
            }
        }

        /// <summary>
        /// 导出分部分项费 措施费
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        void ZbWjInfo(XElement a, FyItem b)
        {
            try
            {
                // The item's Id is written under 索引 and its 编号 under 序号, so this element carries
                // both.
                SetDouble(a, "索引", b.Id);
                SetText(a, "序号", b.编号);
                SetText(a, "名称", b.名称);
                SetText(a, "单位", b.单位);
                SetDouble(a, "数量", b.数量);
                SetText(a, "型号", b.规格型号);
                SetValue(a, "含税金额", b.含税合计);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("导出:总造价计划导出计价表ZbWjInfo时发生异常:" + ex);
            }
        }

        /// <summary>
        /// 导出工料机
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        void ZbGljInfo(XElement a, FyItem b)
        {
            try
            {
                // The item's Id is stored under the 系数 field.
                SetDouble(a, "系数", b.Id);
                SetText(a, "序号", b.编号);
                SetText(a, "名称", b.名称);

                // When IsZb is set, the three price fields are written as empty text rather than
                // left out.
                if (IsZb)
                {
                    SetText(a, "含税单价", "");
                    SetText(a, "建议价", "");
                    SetText(a, "税额", "");
                }
                else
                {
                    SetText(a, "含税单价", b.含税单价);
                    // 建议价 defaults to 100 only when both it and 数量 are zero. With 建议价 = 0 and 数量 =
                    // 0 it writes 100; with 建议价 = 0 and 数量 = 5 it writes 0.
                    SetDouble(a, "建议价", b.建议价.IsZero() && b.数量.IsZero() ? 100 : b.建议价);
                    // The 税额 field receives 工程量, not a computed tax.
                    SetDouble(a, "税额", b.工程量);
                }

                // 合价 comes from GetFyTotal, while 含税金额 below uses the item's stored 含税合计.
                SetValue(a, "合价", GetFyTotal(b));
                SetText(a, "型号", b.规格型号);
                SetValue(a, "含税金额", b.含税合计);
                SetDouble(a, "市场价", b.市场价);
                SetText(a, "单位", b.计量单位);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("导出:总造价计划导出计价表ZbGljInfo时发生异常:" + ex);
            }
        }

        /// <summary>
        /// 导出工程项目
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="index"></param>
        void ZbGcInfo(XElement a, XmItem b, int index)
        {
            try
            {
                // The Id goes to 行号, while 序号 takes the index supplied by the caller.
                SetDouble(a, "行号", b.Id);
                SetValue(a, "序号", index);
                SetText(a, "名称", b.名称);
                // The project's 编号 is written under 工程, and below, its 专业 is written under 型号.
                SetText(a, "工程", b.编号);
                SetDouble(a, "造价", b.合计);

                if (IsZb)
                {
                    SetText(a, "含税综合单价", "");
                    SetText(a, "税额", "");
                }
                else
                {
                    SetDouble(a, "含税综合单价", b.含税综合单价);
                    SetDouble(a, "税额", b.税额);
                }

                // 金额 comes from GetXmTotal, separate from the 合计 written as 造价 above.
                SetValue(a, "金额", GetXmTotal(b));
                SetText(a, "型号", b.专业);
                SetValue(a, "含税金额", b.含税合计);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("导出:总造价计划导出计价表ZbGcInfo时发生异常:" + ex);
            }
        }

        /// <summary>
        /// 导出分部分项项 措施费项
        /// </summary>
        /// <param name="e"></param>
        /// <param name="fy"></param>
        void ZbFbfxInfo(XElement e, FyItem fy)
        {
            try
            {
                // Unlike ZbWjInfo, this writer has no 索引 field and takes 数量 from 工程量 instead of
                // 数量.
                SetText(e, "序号", fy.编号);
                SetText(e, "名称", fy.名称);
                SetText(e, "单位", fy.单位);
                SetDouble(e, "数量", fy.工程量);
                SetText(e, "型号", fy.规格型号);
                SetValue(e, "含税金额", fy.含税合计);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("导出:总造价计划导出计价表ZbFbfxInfo时发生异常:" + ex);
            }
        }
    }
}
