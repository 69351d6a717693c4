/*
 * Copies the HJ value of a fee summary line into one of the class's rate properties, choosing the
 * property by the line's Name code. The code is lower-cased before matching, so input in any case
 * matches the lower-case literals. A name that matches no case changes nothing. A later line with
 * the same code overwrites the value set by an earlier one.
 */
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.CheckElementBusiness;
using RaldaZa.Qsxm.Dzb;
using System;
using RaldaZa.QD2013.QDBusiness.BLL;
using RaldaZa.QD2013.QDBusiness.Interface.电子标;
using RaldaZa.QD2013.QDBusiness.QdCompute;
//汇总表
using 基本信息类 = RaldaZa.Qsxm.Dzb.FJ_基本信息_2021;
using 分部分项甲 = RaldaZa.Qsxm.Dzb.FJ_分部分项_2021;
using 措施项目 = RaldaZa.Qsxm.Dzb.FJ_措施项目_2021;
using 其他项目 = RaldaZa.Qsxm.Dzb.FJ_其它项目_2021;
using 施工机械配合用工表 = RaldaZa.Qsxm.Dzb.FJ_机械配合用工_2021;
using 单位工程费汇总表 = RaldaZa.Qsxm.Dzb.FJ_单位工程费汇总_2021;
using 投标报价汇总表 = RaldaZa.Qsxm.Dzb.FJ_建设项目报价汇总_2021;
using 人材机汇总 = RaldaZa.Qsxm.Dzb.FJ_人材机汇总_2021;
namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    /// <summary>
    /// 云南电子标
    /// </summary>
    public partial class 云南_电子标_2021
    {
        #region 费用汇总
        private void fillFyInfo(FyItem vFyItem)
        {
            // Lines with no name carry no code, so they are skipped rather than lower-cased.
            if (string.IsNullOrEmpty(vFyItem.Name))
            {
                return;
            }
            switch (vFyItem.Name.ToLower())
            {
                //管理费率
                case "-a_zh-jjglf*":
                    ProfitRate = vFyItem.HJ;
                    break;
                //风险费用,
                case "-a_zh-jjfxf*":
                    RiskRate = vFyItem.HJ;
                    break;
                //规费1.1 --安全文明施工费
                case "-a_zh-jjaqwmsgf*":
                    LaborRate = vFyItem.HJ;
                    break;
                //规费1.2 --社会保险费与住房公积金
                case "-a_zh-jjsbf*":
                // Both codes fall through to the same assignment, so whichever of the two lines is
                // processed last decides MaterialRate.
                case "-a_zh-jjjsyryf*":
                    MaterialRate = vFyItem.HJ;
                    break;
                //规费1.3 --农民工工资保障保证保险费
                case "-a_zh-jgznprwsrk*":
                    MachineRate = vFyItem.HJ;
                    break;
                //规费1.4 --长江河道砂石资源费
                case "-a_zh-jjgbf*":
                    OverheadRate = vFyItem.HJ;
                    break;
                //规费1.5 --高速公路安全交通常规保障系统费
                case "-a_zh-sgfysghjxbjje*":
                    RegulateRate = vFyItem.HJ;
                    break;
                case "-gcfwf-gcbzbxf*":
                // As with MaterialRate, two codes share FixtureRate and the last one processed
                // wins.
                case "-a_zh-jjjsx_zgjhcje*":
                    FixtureRate = vFyItem.HJ;
                    break;
                //企业利润
                case "-a_zh-jjqylrf*":
                    // NormLaborRate is the last property set here; any code after this point
                    // leaves the stored rates as they were.
                    NormLaborRate = vFyItem.HJ;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
