/*
 * Writes one project item's cost data into an XML element for the Yunnan guideline export. The
 * method first scans the item's calculated info items and keeps twelve numeric values keyed by
 * property type. It then sets totals, a scale text, the main fee attributes, a calculation program
 * key and a standards year on the element. In 招标清单 download mode the fee attributes are written as
 * zero and child compositions are skipped. Otherwise each child is passed to prjComToXml. In both
 * modes a summary fee table is appended when one can be obtained.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.IO;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 云南供电工程计价导则格式导出
    /// </summary>
    public partial class 云南导则导出
    {
        /// <summary>
        /// Fills xmItemEl in place. Besides its arguments it reads the instance fields JjGfDate and
        /// IsExportYnDz and the global download type from QDApiManager, which is queried twice:
        /// once for the fee attributes and once for the child compositions.
        /// </summary>
        private void xmItemToXml(XElement xmItemEl, XmItem xmItem)
        {
            // Any exception from the body is replaced by a new Exception with a fixed message, and
            // the original is not attached as an inner exception, so callers see only that
            // message.
            try
            {
            #region ==取造价计算等本地信息==

            //计量标准
            double jl_rgz = 0;
            // Each captured value starts at 0, so a property type absent from CalcedInfo is
            // exported as zero rather than omitted.
            double jl_jxz = 0;
            double jl_jlf = 0;
            double jl_dgz = 0;
            double jl_zcz = 0;
            double jl_glfxj = 0;
            double jl_qtfy = 0;
            double jl_jszc = 0;
            double jl_rgzf = 0;
            double jl_zcjx = 0;
            double jl_gcfylRgzf = 0;
            double gclJl_zcjx = 0;

            //计价主数据
            if (xmItem.CalcedInfo != null)
            {
                // When several info items share a property type, the later one overwrites the
                // earlier value.
                foreach (var ci in xmItem.CalcedInfo.GetInfoItems())
                {
                    string propType = ci.GetAttribValue(TzInfoItems.InfoPropType);
                    if (string.IsNullOrEmpty(propType))
                        continue;
                    // Types are trimmed before matching, so a type stored with surrounding spaces
                    // still hits its constant; null or empty types were already skipped above.
                    string prop = propType.Trim();
                    switch (prop)
                    {
                        case TzInfoItems.JsJtyRgz: jl_rgz = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsJssj: jl_jxz = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsXmJsf: jl_jlf = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsDgz: jl_dgz = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsZcz: jl_zcz = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsGlfxj: jl_glfxj = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsJtyQtsssf: jl_qtfy = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsJtyQtglsssf: jl_jszc = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsJtyRgzf: jl_rgzf = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsZcjx: jl_zcjx = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsGcfylRgzfj: jl_gcfylRgzf = ci.GetItemValue<double>(); break;
                        case TzInfoItems.JsJtyZcjx: gclJl_zcjx = ci.GetItemValue<double>(); break;
                        default: break;
                    }
                }
            }

            //取项目配置（附录费取费基数）
            xmItemEl.SetAttribValue(TzInfoItems.PrjClrFlag, 0);
            // The "F2" format with the invariant culture gives two decimals and no group separators,
            // so 12345.678 becomes "12345.68".
            xmItemEl.SetAttribValue(TzInfoItems.PrjProspcMny, xmItem.GetTotalFee().ToString("F2", CultureInfo.InvariantCulture));
            xmItemEl.SetAttribValue(TzInfoItems.PrjProspcEntandMny, xmItem.GetEntandFee().ToString("F2", CultureInfo.InvariantCulture));
            // Government-order projects take the scale text directly from the project. Otherwise
            // each XmTz item adds "Name(Count):", so items A with count 2 and B with count 1 give
            // "A(2):B(1):".
            string xmjlcc = "";
            if (xmItem.GetTheProject().IsGovermentOrder())
                xmjlcc = xmItem.GetTheProject().GovermentOrder_xmjlcc();
            else
            {
                var xmTzList = ((XmTz)xmItem.GetTheProject()).XmTzItems;
                foreach (var xmTzItem in xmTzList)
                {
                    string szcc = $"{xmTzItem.XmTzCCName}({xmTzItem.XmTzCount})";
                    if (string.IsNullOrEmpty(szcc))
                        continue;
                    xmjlcc = $"{xmjlcc}{szcc}:";
                }
                if (xmjlcc.Contains(';'))
                    xmjlcc = xmjlcc.TrimEnd(';');
            }
            // The same scale string is written to both the overall and the current scale
            // attributes.
            xmItemEl.SetAttribValue(TzInfoItems.PrjGmCC, xmjlcc);
            xmItemEl.SetAttribValue(TzInfoItems.PrjCurGmCC, xmjlcc);
            xmItemEl.SetAttribValue(TzInfoItems.PrjSourceType, (int)xmItem.GetZjfsType());
            // In 招标清单 mode every main fee attribute, including the rate, is set to 0, so no
            // calculated amounts leave the export.
            if (QDApiManager.GetUseFjDownType() == FjDzType.招标清单)
            {
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainMny, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainLabFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainMatFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainCmMchnFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainRuleFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainFarmFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainOthFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainAuxFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMfpfAuxFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainZcfAjCshFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMfpfZcfAjCshFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainRgzCshFee, 0);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainHuaLiRate, 0);
            }
            else
            {
                // Otherwise the total and the rate come from the item itself, and the other
                // attributes take the values captured from CalcedInfo.
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainMny, xmItem.GetLjFee());
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainLabFee, jl_rgz);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainMatFee, jl_jxz);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainCmMchnFee, jl_jlf);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainRuleFee, jl_dgz);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainFarmFee, jl_zcz);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainOthFee, jl_glfxj);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainAuxFee, jl_qtfy);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMfpfAuxFee, jl_jszc);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainZcfAjCshFee, jl_rgzf);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMfpfZcfAjCshFee, jl_zcjx);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainRgzCshFee, jl_gcfylRgzf);
                xmItemEl.SetAttribValue(TzInfoItems.PrjMainHuaLiRate, xmItem.GetLnfMainHuaLiRate());
            }
            #region 计算程序
            var calcProgIndex = "";
            // Only the three pricing types listed below map to an index; any other type leaves it
            // empty.
            switch (xmItem.GetZjfsType())
            {
                case XmZjfs.DjFs: calcProgIndex = TzInfoItems.PrjCalcProgLibFarme; break;
                case XmZjfs.HjFs: calcProgIndex = TzInfoItems.PrjCalcProgFinalCost; break;
                case XmZjfs.YjFs: calcProgIndex = TzInfoItems.PrjCalcProgPreCost; break;
                default: break;
            }
            // The key has the form "<PrjCalcProg>_<index>_<PrjCalcRule>". With an unmapped pricing
            // type the index is empty, which yields two adjacent underscores.
            string CalcProg = $"{TzInfoItems.PrjCalcProg}_{calcProgIndex}";
            CalcProg += $"_{xmItem.PrjCalcRule}";
            xmItemEl.SetAttribValue(TzInfoItems.PrjCalcProg, CalcProg);
            #endregion
            xmItemEl.SetAttribValue(TzInfoItems.PrjStdFeesYear, xmItem.JjGfDate);

            //专业代码
            xmItemEl.AddAttribIfNone(TzInfoItems.PrjRiskRate, false);
            // AddAttribIfNone creates the flag as false only when it is missing, so the read
            // returns true only if a true value was already on the element; in that case the
            // specialty is reset to 0.
            if (xmItemEl.AttribAs<bool>(TzInfoItems.PrjRiskRate, false))
                xmItemEl.SetAttribValue(TzInfoItems.PrjRiskSpecialty, 0);

            //云南导则标准为2013标准时导出
            if (JjGfDate == 2013 && IsExportYnDz)
            {
                // Applies only when the instance standard year is 2013 and the guideline export
                // flag is set; both attributes receive the same captured value.
                xmItemEl.SetAttribValue(TzInfoItems.JsJtyRgzf, gclJl_zcjx);
                xmItemEl.SetAttribValue(TzInfoItems.JsJtyQtglsssf, gclJl_zcjx);
            }

            //项目组成
            var prjComsEl = xmItemEl.AddChild(TzInfoItems.PrjVecSjzhs);
            // The PrjVecSjzhs container has already been added unconditionally, so in 招标清单 mode it
            // is exported with no children.
            if (QDApiManager.GetUseFjDownType() != FjDzType.招标清单)
            {
                foreach (var child in xmItem.GetChildrenList<XmItem>())
                {
                    var prjComEl = prjComsEl.AddChild(TzInfoItems.PrjVecSjzh);
                    // Each child XmItem gets its own PrjVecSjzh element, in the order
                    // GetChildrenList returns them.
                    prjComToXml(prjComEl, child);
                }
            }

            //费用表
            var sjCollectTable = (FyTable)xmItem.GetTheProject().GetSjSum_CollectTable(xmItem);
            // The project's stored summary table is used unless it is null or IsValueEquat(0)
            // reports it as zero; in that case Calctor computes a fresh one from the item.
            if (sjCollectTable == null || sjCollectTable.IsValueEquat(0))
                sjCollectTable = (FyTable)Calctor.GetSjSum_CollectTable(xmItem);
            // If both sources give null, no fee table child is added and the element has no fee
            // list.
            if (sjCollectTable != null)
                xmItemEl.AddChild((FyList)sjCollectTable.GetValue());
            #endregion
            }
            catch
            {
                throw new Exception("导则格式项目数据导出失败");
            }
        }
    }
}
